/*
 * Ask form of the JourRouge message: FT_ASK, function code 0xba and PD 0x00, with no INFO set by
 * the constructor. Clone builds new PD and INFO arrays element by element instead of reusing this
 * instance's arrays.
 */
using System;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    public class AskJourRouge : JourRouge, IMessage
    {
        #region Constructors
        public AskJourRouge()
        {
            this.FieldFT = Const.FT_ASK;
            this.FieldFC = new byte[] { 0xba };
            this.FieldPD = new byte[] { 0x00 };
        }
        #endregion
        /// <summary>
        /// String representation of this message.
        /// </summary>
        /// <returns>String.</returns>
        public new string ToString()
        {
            return "AskJourRouge";
        }
        /// <summary>
        /// Clone this message.
        /// </summary>
        /// <returns>Message.</returns>
        public new IMessage Clone()
        {
            // FT and FC come from this constructor, and only PD and INFO are copied below.
            AskJourRouge jourR = new AskJourRouge();
            byte[] pd = null;
            // A null PD or INFO stays null in the copy.
            if (FieldPD != null)
            {
                pd = new byte[FieldPD.Length];
                for (int i = 0; i < FieldPD.Length; i++)
                {
                    pd[i] = FieldPD[i];
                }
            }
            jourR.FieldPD = pd;

            byte[] info = null;
            if (FieldINFO != null)
            {
                info = new byte[FieldINFO.Length];
                for (int i = 0; i < FieldINFO.Length; i++)
                {
                    info[i] = FieldINFO[i];
                }

            }
            jourR.FieldINFO = info;

            return jourR;
        }
    }
}
