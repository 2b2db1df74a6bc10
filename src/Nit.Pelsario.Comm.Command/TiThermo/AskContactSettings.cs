/*
 * Builds the ask form of the 0xDC contact-settings message, with frame type FT_ASK and PD byte
 * 0x00. It carries no information bytes, because the inherited UpdateFieldINFO sets FieldINFO to
 * null for ask frames.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    /// <summary>
    /// ask contacts command
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("0D413E18-C0C9-49e8-AEBF-15E96E988DD2")]
    public class AskContactSettings : ContactSettings, IMessage, IParse
    {
        /// <summary>
        /// constructor
        /// </summary>
        public AskContactSettings()
        {
            base.FieldFT = Const.FT_ASK;
            base.FieldFC = new byte[] { 0xDC };
            base.FieldPD = new byte[] { 0x00 };
            // FieldFT is set before InitAsk, so the rebuild takes the ask branch and leaves
            // FieldINFO null.
            InitAsk();
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="sn"></param>
        private AskContactSettings(ContactSettings sn)
            : base(sn)
        {
        }

        /// <summary>
        /// clone
        /// </summary>
        /// <returns></returns>
        [DispId(50)]
        public new IMessage Clone()
        {
            // An ask holds no settings, so a fresh instance serves as an equal clone.
            return new AskContactSettings();
        }

        /// <summary>
        /// reture message ToString
        /// </summary>
        /// <returns></returns>
        [DispId(51)]
        public new string ToString()
        {
            return "AskContactSettings";
        }
    }
}
