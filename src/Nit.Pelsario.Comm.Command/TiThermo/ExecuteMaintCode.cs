/*
 * Builds the execute-type 0xD3 frame that carries a code; the string constructor hands it to
 * MaintCode.Init, which fits it into five ASCII bytes of INFO and recalculates the checksum.
 */
using System;
using System.Runtime.InteropServices;
using Nit.Pelsario.Comm.Command;


namespace Nit.Pelsario.Comm.Command.TiThermo
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("5E1AAF62-D384-47a2-90AA-47E04DBF5723")]
    public class ExecuteMaintCode : MaintCode, IMessage, IParse
    {
        /// <summary>
        /// No Init call, so this class does not fill INFO or the checksum until Init or the
        /// FieldINFO setter runs.
        /// </summary>
        public ExecuteMaintCode()
        {
            FieldFT = Const.FT_EXECUTE;
            FieldFC = new byte[] { 0xd3 }; //211
            FieldPD = new byte[] { 0x05, 0x00, 0x05 };
        }

        public ExecuteMaintCode(string code)
        {
            FieldFT = Const.FT_EXECUTE;
            FieldFC = new byte[] { 0xd3 }; //211
            FieldPD = new byte[] { 0x05, 0x00, 0x05 };
            Init(code);
        }

        private ExecuteMaintCode(MaintCode sn)
            : base(sn)
        {
        }

        [DispId(50)]
        public new IMessage Clone()
        {
            // this binds to the private MaintCode constructor, so the header fields are copied and
            // INFO passes through the setter again.
            return new ExecuteMaintCode(this);
        }

        [DispId(51)]
        public new string ToString()
        {
            return "ExecuteMaintCode";
        }
    }
}
