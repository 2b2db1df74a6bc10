/*
 * Ask form of the thermostat-state message: FT_ASK, function code 0xd7 and PD 0x01. The state
 * number goes through ThermoState.InitAsk, which zeroes the other five fields. Because FT is
 * already FT_ASK, it then builds a one-byte INFO holding just the state number and recalculates
 * the checksum.
 */
using System;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("CC9E0B88-E3D3-4864-AF93-125EBE9D49A2")]
    public class AskThermoState : ThermoState, IMessage
    {
        #region Constructors
        public AskThermoState()
            : base()
        {
            this.FieldFT = Const.FT_ASK;
            this.FieldFC = new byte[] { 0xd7 };
            this.FieldPD = new byte[] { 0x01 };
        }

        public AskThermoState(int stateNum)
        {
            FieldFT = Const.FT_ASK;
            FieldFC = new byte[] { 0xd7 };
            FieldPD = new byte[] { 0x01 };
            // Must follow the FT assignment, because with any other FT the same call would emit
            // the six-byte layout.
            base.InitAsk(stateNum);
        }

        private AskThermoState(ThermoState sn)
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
            // Rebuilt from StateNum only, so the other field values are not carried over.
            return new AskThermoState(this.StateNum);
        }
        /// <summary>
        /// String representation of this message.
        /// </summary>
        /// <returns>String.</returns>
        [System.Runtime.InteropServices.DispId(51)]
        new public string ToString()
        {
            return "AskThermoState";
        }
    }
}
