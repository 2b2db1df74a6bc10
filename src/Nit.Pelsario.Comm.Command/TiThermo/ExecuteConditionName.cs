/*
 * Execute form of the condition-name message: FT_EXECUTE, function code 0xd8 and PD 05 00 1d.
 * ConditionName.Init stores the number and the name, and UpdateFieldINFO then writes the INFO
 * length into PD's third byte.
 */
using System;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    [System.Runtime.InteropServices.Guid("4D75C2AA-7E2E-4ba3-9A29-95D00F2A7803")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class ExecuteConditionName : ConditionName, IMessage
    {
        #region Constructors
        public ExecuteConditionName()
        {
            this.FieldFT = Const.FT_EXECUTE;
            this.FieldFC = new byte[] { 0xd8 };
            this.FieldPD = new byte[] { 0x05, 0x00, 0x1d };
        }

        public ExecuteConditionName(int conditionNum, string name)
        {
            FieldFT = Const.FT_EXECUTE;
            FieldFC = new byte[] { 0xd8 };
            // The third PD byte is only a default. UpdateFieldINFO replaces it with 1 + 2 × name
            // length: "Pump" gives 9, and a 14-character name gives 29 (0x1d).
            FieldPD = new byte[] { 0x05, 0x00, 0x1d };
            base.Init(conditionNum, name);
        }

        private ExecuteConditionName(ConditionName sn)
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
            // Rebuilt from the current fields, where Name has already been cut to 14 characters.
            return new ExecuteConditionName(this.ConditionNum, this.Name);
        }

        /// <summary>
        /// String representation of this message.
        /// </summary>
        /// <returns>String.</returns>
        [System.Runtime.InteropServices.DispId(51)]
        new public string ToString()
        {
            return "ExecuteConditionName";
        }
    }
}
