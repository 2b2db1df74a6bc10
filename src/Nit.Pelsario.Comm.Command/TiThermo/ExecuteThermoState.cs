/*
 * Execute form of the thermostat-state message: FT_EXECUTE, function code 0xd7 and PD 05 00 06.
 * ThermoState.Init stores the six values. Since FT is not FT_ASK, it packs them in order into a
 * six-byte INFO before recalculating the checksum.
 */
using System;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("F69C7A25-D5DE-4fe4-B013-32539E6D9F37")]
    public class ExecuteThermoState : ThermoState, IMessage
    {
        #region Constructors
        public ExecuteThermoState()
            : base()
        {
            this.FieldFT = Const.FT_EXECUTE;
            this.FieldFC = new byte[] { 0xd7 };
            // The trailing 6 matches the six-byte INFO this type builds.
            this.FieldPD = new byte[] { 0x05, 0x00, 0x06 };
        }

        public ExecuteThermoState(int stateNum, int sensorType, int zone, int n, int input, int threshold)
        {
            FieldFT = Const.FT_EXECUTE;
            FieldFC = new byte[] { 0xd7 };
            FieldPD = new byte[] { 0x05, 0x00, 0x06 };
            // Each value is cast to a byte, so a threshold of 300, for example, is sent as 44.
            base.Init(stateNum, sensorType, zone, n, input, threshold);
        }

        private ExecuteThermoState(ThermoState sn)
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
            // Rebuilt from the six public fields, not from the stored INFO bytes.
            return new ExecuteThermoState(this.StateNum, this.SensorType, this.Zone, this.N, this.Input, this.Threshold);
        }
        /// <summary>
        /// String representation of this message.
        /// </summary>
        /// <returns>String.</returns>
        [System.Runtime.InteropServices.DispId(51)]
        new public string ToString()
        {
            return "ExecuteThermoState";
        }
    }
}
