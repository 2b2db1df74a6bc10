/*
 * Ask form of the zone-name message: FT_ASK, function code 0xd0 and PD 0x01, with a one-byte INFO
 * holding the zone number once ZoneName.InitAsk runs.
 */
using System;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    [System.Runtime.InteropServices.Guid("9631E918-4B68-45a4-994A-30ECB293DDEE")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class AskZoneName : ZoneName, IMessage
    {
        #region Constructors
        public AskZoneName()
        {
            this.FieldFT = Const.FT_ASK;
            this.FieldFC = new byte[] { 0xd0 };
            this.FieldPD = new byte[] { 0x01 };
        }

        public AskZoneName(int zone)
        {
            FieldFT = Const.FT_ASK;
            FieldFC = new byte[] { 0xd0 };
            FieldPD = new byte[] { 0x01 };
            // Called after FT is set, so ZoneName.UpdateFieldINFO takes the ask branch and never
            // writes FieldPD[2], which does not exist in this one-byte PD.
            base.InitAsk(zone);
        }

        private AskZoneName(ZoneName sn)
            : base(sn)
        {
        }
        #endregion
        /// <summary>
        /// Clone this message.
        /// </summary>
        /// <returns>Message.</returns>
        [System.Runtime.InteropServices.DispId(50)]
        new public IMessage Clone()
        {
            // Goes through the ZoneName copy constructor, which re-parses the copied INFO. A
            // one-byte INFO yields Zone and an empty Name, and is then rebuilt as one byte.
            return new AskZoneName(this);
        }
        /// <summary>
        /// String representation of this message.
        /// </summary>
        /// <returns>String.</returns>
        [System.Runtime.InteropServices.DispId(51)]
        new public string ToString()
        {
            return "AskZoneName";
        }
    }
}
