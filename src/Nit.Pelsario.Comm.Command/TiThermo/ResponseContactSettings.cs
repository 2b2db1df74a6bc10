/*
 * Response form of the 0xDC contact-settings message. It sets FieldFT to FT_RESPONSE and a
 * one-byte PD of 0x03, and then the inherited Init writes the three settings as three information
 * bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    /// <summary>
    /// response contacts command
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("BA4A1D97-FDAB-45f0-BE9F-24E722855235")]
    public class ResponseContactSettings : ContactSettings, IMessage, IParse
    {
        /// <summary>
        /// constructor
        /// </summary>
        public ResponseContactSettings()
        {
            // Without a call to Init, this constructor builds no information bytes; assigning
            // FieldINFO or calling Init does that.
            base.FieldFT = Const.FT_RESPONSE;
            base.FieldFC = new byte[] { 0xDC };
            base.FieldPD = new byte[] { 0x03 };
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="enabled">enabled</param>
        /// <param name="reactionTime">reaction time</param>
        /// <param name="reactivationTime">reactivation time</param>
        public ResponseContactSettings(bool enabled, int reactionTime, int reactivationTime)
        {
            base.FieldFT = Const.FT_RESPONSE;
            base.FieldFC = new byte[] { 0xDC };
            base.FieldPD = new byte[] { 0x03 };
            // FieldFT is already the response type here, so the rebuild writes the three-byte
            // layout instead of clearing the bytes.
            Init(enabled, reactionTime, reactivationTime);
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="sn"></param>
        private ResponseContactSettings(ContactSettings sn)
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
            // Builds a new message from Enabled, ReactionTime and ReactivationTime, so the clone's
            // bytes and CalculateFCS run are its own, not shared with this one.
            return new ResponseContactSettings(Enabled, ReactionTime, ReactivationTime);
        }

        /// <summary>
        /// reture message ToString
        /// </summary>
        /// <returns></returns>
        [DispId(51)]
        public new string ToString()
        {
            return "ResponseContactSettings";
        }
    }
}
