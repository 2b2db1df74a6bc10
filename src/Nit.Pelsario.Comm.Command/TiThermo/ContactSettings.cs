/*
 * Keeps an enabled flag and two time values in step with a three-byte information field. Init,
 * InitAsk and the FieldINFO setter each end in UpdateFieldINFO. That method writes the bytes from
 * the fields, or clears them for ask frames, and then calls CalculateFCS. FieldPD is never written
 * here, so subclasses set it themselves.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    /// <summary>
    /// contacts
    /// </summary>
    [Guid("10F37632-5E12-4b79-87D6-25971DAE7F9F")]
    public class ContactSettings : Message, IMessage, IParse
    {
        /// <summary>
        /// enabled
        /// </summary>
        [DispId(46)]
        public bool Enabled = false;

        /// <summary>
        /// reaction time
        /// </summary>
        [DispId(47)]
        public int ReactionTime = 0;

        /// <summary>
        /// reactivation time
        /// </summary>
        [DispId(48)]
        public int ReactivationTime = 0;

        /// <summary>
        /// constructor
        /// </summary>
        public ContactSettings()
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="sn"></param>
        protected ContactSettings(ContactSettings sn)
        {
            // FieldFT goes first so the FieldINFO assignment below rebuilds in the right mode; an
            // ask copy ends with null information bytes.
            FieldFT = sn.FieldFT;
            FieldFC = sn.FieldFC;
            FieldPD = sn.FieldPD;
            FieldINFO = sn.FieldINFO;
            // Assigned after the rebuild has already run CalculateFCS.
            FieldFCS = sn.FieldFCS;
        }

        /// <summary>
        /// initialize
        /// </summary>
        /// <param name="enabled">enabled</param>
        /// <param name="reactionTime">reaction time</param>
        /// <param name="reactivationTime">reactivation time</param>
        [DispId(40)]
        public void Init(bool enabled, int reactionTime, int reactivationTime)
        {
            Enabled = enabled;
            ReactionTime = reactionTime;
            ReactivationTime = reactivationTime;
            UpdateFieldINFO();
        }

        /// <summary>
        /// initialize for asking
        /// </summary>
        [DispId(41)]
        public void InitAsk()
        {
            // For an ask frame these zeros do not reach the bytes, which stay null; for any other
            // frame type they yield {0, 0, 0}.
            Enabled = false;
            ReactionTime = 0;
            ReactivationTime = 0;
            UpdateFieldINFO();
        }

        /// <summary>
        /// clone
        /// </summary>
        /// <returns></returns>
        [DispId(43)]
        public IMessage Clone()
        {
            // The result is a plain ContactSettings built by the copy constructor, whichever
            // subclass this is.
            return new ContactSettings(this);
        }

        /// <summary>
        /// reture message ToString
        /// </summary>
        /// <returns></returns>
        [DispId(44)]
        public new string ToString()
        {
            return "ContactSettings";
        }

        /// <summary>
        /// information field
        /// </summary>
        [DispId(45)]
        public new byte[] FieldINFO
        {
            get
            {
                return base.FieldINFO;
            }
            set
            {
                // Stored first, then replaced by the array UpdateFieldINFO builds.
                base.FieldINFO = value;
                // Needs at least three bytes; a null or shorter value keeps the current fields,
                // and bytes past the third are ignored. {5, 10, 20} gives Enabled true, since any
                // nonzero byte counts, ReactionTime 10 and ReactivationTime 20, and is rebuilt as
                // {1, 10, 20}.
                if (value != null && value.Length >= 3)
                {
                    Enabled = (value[0] != 0);
                    ReactionTime = value[1];
                    ReactivationTime = value[2];
                }
                UpdateFieldINFO();
            }
        }

        /// <summary>
        /// update FieldINFO
        /// </summary>
        protected void UpdateFieldINFO()
        {
            if (base.FieldFT == Const.FT_ASK)
            {
                base.FieldINFO = null;
            }
            else
            {
                base.FieldINFO = new byte[3];
                base.FieldINFO[0] = (byte)(Enabled ? 1 : 0);
                // Times above 255 keep only their low eight bits, so 300 is written as 44, and
                // parsing reads them back in the range 0 to 255.
                base.FieldINFO[1] = (byte)ReactionTime;
                base.FieldINFO[2] = (byte)ReactivationTime;
            }
            base.CalculateFCS();
        }
    }
}
