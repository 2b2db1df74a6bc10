/*
 * Response form of the thermostat-state message: FT_RESPONSE, function code 0xd7 and PD 05 00 06.
 * Given values, ThermoState.Init stores them and builds a six-byte INFO (state, sensor type, zone,
 * N, input and threshold, one byte each), then recalculates the checksum.
 */
using System;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("F22ED990-48AE-4482-9EEA-FBE52D410C52")]
    public class ResponseThermoState : ThermoState, IMessage
    {
        #region Constructors
        public ResponseThermoState()
            : base()
        {
            this.FieldFT = Const.FT_RESPONSE;
            this.FieldFC = new byte[] { 0xd7 };
            // This parameterless form builds no INFO; assigning FieldINFO later parses it and
            // rebuilds it.
            this.FieldPD = new byte[] { 0x05, 0x00, 0x06 };
        }

        public ResponseThermoState(int stateNum, int sensorType, int zone, int n, int input, int threshold)
        {
            FieldFT = Const.FT_RESPONSE;
            FieldFC = new byte[] { 0xd7 };
            FieldPD = new byte[] { 0x05, 0x00, 0x06 };
            base.Init(stateNum, sensorType, zone, n, input, threshold);
        }

        private ResponseThermoState(ThermoState sn)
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
            // The int fields keep the original values even where INFO truncated them. The clone
            // therefore repeats the same truncation when it rebuilds.
            return new ResponseThermoState(this.StateNum, this.SensorType, this.Zone, this.N, this.Input, this.Threshold);
        }
        /// <summary>
        /// String representation of this message.
        /// </summary>
        /// <returns>String.</returns>
        [System.Runtime.InteropServices.DispId(51)]
        new public string ToString()
        {
            return "ResponseThermoState";
        }
    }
}
