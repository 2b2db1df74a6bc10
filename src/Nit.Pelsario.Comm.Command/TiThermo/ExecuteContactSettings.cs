/*
 * Execute form of the 0xDC contact-settings message. It sets FieldFT to FT_EXECUTE and a one-byte
 * PD of 0x03, and then the inherited Init writes the three settings into three information bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    /// <summary>
    /// execute contacts command
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("5449FB4E-F9FD-4d56-B84E-F6A730D8E1A8")]
    public class ExecuteContactSettings : ContactSettings, IMessage, IParse
    {
        /// <summary>
        /// constructor
        /// </summary>
        public ExecuteContactSettings()
        {
            // This constructor does not call Init, so no information bytes are built until Init
            // runs or FieldINFO is assigned.
            base.FieldFT = Const.FT_EXECUTE;
            base.FieldFC = new byte[] { 0xDC };
            base.FieldPD = new byte[] { 0x03 };
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="enabled">enabled</param>
        /// <param name="reactionTime">reaction time</param>
        /// <param name="reactivationTime">reactivation time</param>
        public ExecuteContactSettings(bool enabled, int reactionTime, int reactivationTime)
        {
            base.FieldFT = Const.FT_EXECUTE;
            base.FieldFC = new byte[] { 0xDC };
            base.FieldPD = new byte[] { 0x03 };
            // Init comes after FieldFT, so UpdateFieldINFO takes the non-ask branch and writes the
            // three-byte layout.
            Init(enabled, reactionTime, reactivationTime);
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="sn"></param>
        private ExecuteContactSettings(ContactSettings sn)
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
            // The clone is rebuilt from the three field values, so it gets newly built information
            // bytes and a fresh CalculateFCS run instead of this message's arrays.
            return new ExecuteContactSettings(Enabled, ReactionTime, ReactivationTime);
        }

        /// <summary>
        /// reture message ToString
        /// </summary>
        /// <returns></returns>
        [DispId(51)]
        public new string ToString()
        {
            return "ExecuteContactSettings";
        }
    }
}
