/*
 * Builds an ask-type 0xD3 frame of the MaintCode family; because FieldFT is set to ask before
 * InitAsk runs, the shared MaintCode logic leaves INFO null and only recalculates the checksum.
 */
using System;
using System.Runtime.InteropServices;
using Nit.Pelsario.Comm.Command;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    [Guid("02D97E25-DADF-4118-B004-2177DDC80346")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class AskMaintCode : MaintCode, IMessage, IParse
    {
        public AskMaintCode()
        {
            FieldFT = Const.FT_ASK;
            FieldFC = new byte[] { 0XD3 };
            FieldPD = new byte[] { 0x00 };
            // InitAsk must follow the FieldFT assignment, because UpdateFieldINFO reads the frame
            // type.
            InitAsk();
        }

        private AskMaintCode(MaintCode sn)
            : base(sn)
        {
        }

        [DispId(50)]
        public new IMessage Clone()
        {
            return new AskMaintCode();
        }

        [DispId(51)]
        public new string ToString()
        {
            return "AskMaintCode";
        }
    }
}
