/*
 * Builds the ask form of the condition-name message: frame type FT_ASK, function code 0xd8 and PD
 * 0x01, with a one-byte INFO that ConditionName.InitAsk fills with the condition number before
 * recalculating the checksum.
 */
using System;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    [System.Runtime.InteropServices.Guid("5A276F08-4899-435a-A25A-87A5DB976C95")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class AskConditionName : ConditionName, IMessage
    {
        #region Constructors
        public AskConditionName()
        {
            this.FieldFT = Const.FT_ASK;
            this.FieldFC = new byte[] { 0xd8 };
            this.FieldPD = new byte[] { 0x01 };
        }

        public AskConditionName(int conditionNum)
        {
            FieldFT = Const.FT_ASK;
            FieldFC = new byte[] { 0xd8 };
            FieldPD = new byte[] { 0x01 };
            // Runs after FT is set because ConditionName.UpdateFieldINFO picks the one-byte ask
            // layout from FT. With any other FT it would take the named branch and write
            // FieldPD[2], past the end of this one-byte PD.
            base.InitAsk(conditionNum);
        }

        private AskConditionName(ConditionName sn)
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
            // Rebuilt from ConditionNum alone, so the clone gets a freshly built one-byte INFO and
            // checksum rather than the stored arrays.
            return new AskConditionName(this.ConditionNum);
        }
        /// <summary>
        /// String representation of this message.
        /// </summary>
        /// <returns>String.</returns>
        [System.Runtime.InteropServices.DispId(51)]
        new public string ToString()
        {
            return "AskConditionName";
        }
    }
}
