/*
 * Response form of the soft zone-name message: FT_RESPONSE and function code 0xd0, with PD left to
 * the caller. Clone(pd) builds a copy with the given PD and a copied INFO. IsValid accepts a PD
 * only when its first byte is 0x03 or 0x05.
 */
using System;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("A2824C7E-8357-49c8-A610-E6E11AF12788")]
    public class sfResponseZoneName : sfZoneName, IMessageSoft
    {
        #region Constructors
        public sfResponseZoneName()
        {
            this.FieldFT = Const.FT_RESPONSE;
            this.FieldFC = new byte[] { 0xd0 };
        }

        public sfResponseZoneName(int zone, string name)
        {
            FieldFT = Const.FT_RESPONSE;
            FieldFC = new byte[] { 0xd0 };
            // sfZoneName.UpdateFieldINFO does not touch PD, so no PD is needed before Init.
            base.Init(zone, name);
        }

        private sfResponseZoneName(sfZoneName sn)
            : base(sn)
        {
        }
        #endregion
        /// <summary>
        /// Clone this message.
        /// </summary>
        /// <returns>Message.</returns>
        [System.Runtime.InteropServices.DispId(59)]
        new public IMessage Clone()
        {
            return new sfResponseZoneName(this.Zone, this.Name);
        }

        /// <summary>
        /// String representation of this message.
        /// </summary>
        /// <returns>String.</returns>
        [System.Runtime.InteropServices.DispId(60)]
        new public string ToString()
        {
            return "sfResponseZoneName";
        }

        #region IMessageSoft Members
        [System.Runtime.InteropServices.DispId(61)]
        public IMessage Clone(byte[] pd)
        {
            sfResponseZoneName msg = new sfResponseZoneName();
            // The supplied pd is assigned directly, with no copy made here. INFO, by contrast, is
            // copied into a new array below.
            msg.FieldPD = pd;

            byte[] info = null;
            if (this.FieldINFO != null)
            {
                info = new byte[this.FieldINFO.Length];
                for (int i = 0; i < this.FieldINFO.Length; i++)
                {
                    info[i] = this.FieldINFO[i];
                }
            }
            // Goes through the sfZoneName setter, so Zone and Name are parsed from the copy and
            // INFO is rebuilt.
            msg.FieldINFO = info;
            return msg;
        }

        [System.Runtime.InteropServices.DispId(62)]
        public bool IsValid(byte[] pd)
        {
            byte[] validPDs = new byte[] { 0x03, 0x05 };
            bool ret = false;
            for (int i = 0; i < validPDs.Length; i++)
            {
                // pd must be non-null and hold at least one byte, since only pd[0] is checked.
                if (validPDs[i] == pd[0])
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }
        #endregion
    }
}
