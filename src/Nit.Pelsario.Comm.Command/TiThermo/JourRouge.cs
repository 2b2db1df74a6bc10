using System;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    /// <summary>
    /// JourRouge "FT_AskJourRouge : ba" : "FT_ResponseJourRouge : ba:5:100 : E Zone_id SSS....SS"<br/>
    /// "Command" The settings are usefull only when sent by an admin tool". Do not need to be implemented elsewhere"<br/>
    /// <br/>
    /// E   = Enable or not JourRouge<br/>
    /// SSS = Z1 to Z5 Given to the zone tables for command 10 characters max<br/>
    /// Each zone has its own timing<br/>
    /// <br/>
    /// </summary>
    public class JourRouge : Message, IMessage
    {
        private byte enabled;
        public JourRouge()
        {
        }
        /// <summary>
        /// String representation of this message.
        /// </summary>
        /// <returns>String.</returns>
        public new string ToString()
        {
            return "JourRouge";
        }
        /// <summary>
        /// Clone this message.
        /// </summary>
        /// <returns>Message.</returns>
        public IMessage Clone()
        {
            // PD and INFO are copied element by element, and a null array stays null. FT is copied
            // by value, FC is shared by reference, and Enabled is copied.
            JourRouge jourR = new JourRouge();
            byte[] pd = null;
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
            jourR.FieldFT = FieldFT;
            jourR.FieldFC = FieldFC;
            jourR.Enabled = Enabled;

            return jourR;
        }

        /// <summary>
        /// The setter is internal, so only this assembly can change Enabled. This class never
        /// derives it from FieldINFO.
        /// </summary>
        public byte Enabled { get => enabled; internal set => enabled = value; }
    }
}
