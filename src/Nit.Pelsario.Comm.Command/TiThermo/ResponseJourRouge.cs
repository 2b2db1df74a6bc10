/*
 * Response form of the JourRouge message: FT_RESPONSE, function code 0xba and PD 05 00 64. INFO is
 * 100 bytes: the enable flag at index 0 and 99 settings bytes after it. Init also records the flag
 * in Enabled, and Clone copies PD and INFO into new arrays.
 */
using System;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    public class ResponseJourRouge : JourRouge, IMessage
    {
        #region Constructors
        public ResponseJourRouge()
        {
            this.FieldFT = Const.FT_RESPONSE;
            this.FieldFC = new byte[] { 0xba };
            this.FieldPD = new byte[] { 0x05, 0x00, 0x64 };
            // Starts as 100 zero bytes, matching the 0x64 length in PD, until Init supplies the
            // real data.
            this.FieldINFO = new byte[100];
        }
        /// <summary>
        /// this() runs first, so the frame fields exist before Init overwrites INFO.
        /// </summary>
        public ResponseJourRouge(byte enabled, byte[] zonejourrougeSettings) : this()
        {
            Init(enabled, zonejourrougeSettings);
        }
        #endregion
        /// <summary>
        /// Initialize this message.
        /// </summary>
        /// <param name="enabled">Enable flag.</param>
        /// <param name="zonejourrougeSettings">99 bytes.</param>
        public void Init(byte enabled, byte[] zonejourrougeSettings)
        {
            byte[] info = new byte[100];
            info[0] = enabled;
            // Copies exactly 99 bytes from index 0. A null source, or one under 99 bytes, throws
            // from Array.Copy, and any extra bytes are ignored.
            System.Array.Copy(zonejourrougeSettings, 0, info, 1, 99);
            this.FieldINFO = info;
            Enabled = enabled;
        }

        /// <summary>
        /// String representation of this message.
        /// </summary>
        /// <returns>String.</returns>
        public new string ToString()
        {
            return "ResponseJourRouge";
        }
        /// <summary>
        /// Clone this message.
        /// </summary>
        /// <returns>Message.</returns>
        public new IMessage Clone()
        {
            ResponseJourRouge jourR = new ResponseJourRouge();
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
            // Copied by hand because the new instance starts with Enabled at zero.
            jourR.Enabled = Enabled;

            return jourR;
        }
    }
}
