/*
 * Response form of the condition-name message: FT_RESPONSE, function code 0xd8 and PD 05 00 1d.
 * The constructor with arguments lets ConditionName.Init store the number and name. Init then
 * rebuilds INFO as the number byte followed by the name in two-byte big-endian characters.
 */
using System;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("4BE71353-2B94-495d-9D15-0BC7DCC49CB8")]
    public class ResponseConditionName : ConditionName, IMessage
    {
        #region Constructors
        public ResponseConditionName()
        {
            this.FieldFT = Const.FT_RESPONSE;
            this.FieldFC = new byte[] { 0xd8 };
            this.FieldPD = new byte[] { 0x05, 0x00, 0x1d };
        }

        public ResponseConditionName(int conditionNum, string name)
        {
            FieldFT = Const.FT_RESPONSE;
            FieldFC = new byte[] { 0xd8 };
            FieldPD = new byte[] { 0x05, 0x00, 0x1d };
            // After this call, PD's third byte holds the actual INFO length, for example 3 for a
            // one-character name.
            base.Init(conditionNum, name);
        }

        private ResponseConditionName(ConditionName sn)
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
            // Re-created from ConditionNum and Name rather than from the stored bytes.
            return new ResponseConditionName(this.ConditionNum, this.Name);
        }

        /// <summary>
        /// String representation of this message.
        /// </summary>
        /// <returns>String.</returns>
        [System.Runtime.InteropServices.DispId(51)]
        new public string ToString()
        {
            return "ResponseConditionName";
        }
    }
}
