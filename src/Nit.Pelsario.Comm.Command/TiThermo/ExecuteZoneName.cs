/*
 * Execute form of the zone-name message: FT_EXECUTE, function code 0xd0 and PD 05 00 01.
 * ZoneName.Init stores the zone and name and rebuilds INFO, overwriting PD's third byte with the
 * INFO length.
 */
using System;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    [System.Runtime.InteropServices.Guid("C7CC43A2-E21D-4a46-9637-E2752AB8070C")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class ExecuteZoneName : ZoneName, IMessage
    {
        #region Constructors
        public ExecuteZoneName()
        {
            this.FieldFT = Const.FT_EXECUTE;
            this.FieldFC = new byte[] { 0xd0 };
            // The third byte, 0x01, is the INFO length for a null name (just the zone byte). A
            // name such as "Pool" raises it to 9.
            this.FieldPD = new byte[] { 5, 0x00, 0x01 };
        }

        public ExecuteZoneName(int zone, string name)
        {
            FieldFT = Const.FT_EXECUTE;
            FieldFC = new byte[] { 0xd0 };
            FieldPD = new byte[] { 5, 0x00, 0x01 };
            base.Init(zone, name);
        }

        private ExecuteZoneName(ZoneName sn)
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
            // Rebuilds from Zone and Name, so INFO, the PD length byte and the checksum are all
            // recomputed.
            return new ExecuteZoneName(this.Zone, this.Name);
        }

        /// <summary>
        /// String representation of this message.
        /// </summary>
        /// <returns>String.</returns>
        [System.Runtime.InteropServices.DispId(51)]
        new public string ToString()
        {
            return "ExecuteZoneName";
        }
    }
}
