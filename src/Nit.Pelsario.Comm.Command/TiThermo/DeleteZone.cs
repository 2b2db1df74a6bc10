/*
 * Carries a single zone number in INFO. Init or an INFO assignment sets Zone, and UpdateFieldINFO
 * then rebuilds INFO from Zone and recalculates the checksum, so the field and the bytes stay in
 * step. The rebuilt INFO is empty (null) in ask frames and one byte otherwise.
 */
using System;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    /// <summary>
    /// DeleteZone "FT_SystemClearExecute : FF "<br/>
    /// b6 02 16  Delete all zone settings<br/>
    /// </summary>
    [System.Runtime.InteropServices.Guid("6AB6EA61-BBD7-40e4-90B8-40ED55BB98D0")]
    public class DeleteZone : Message, IMessage
    {
        #region Properties
        /// <summary>
        /// Written as one byte, so only the low eight bits reach INFO; for example, 258 is sent as
        /// 2.
        /// </summary>
        [System.Runtime.InteropServices.DispId(46)]
        public int Zone;
        #endregion

        #region Constructors
        public DeleteZone()
            : base()
        {
        }

        /// <summary>
        /// FT is copied before INFO because the FieldINFO setter rebuilds INFO according to FT.
        /// </summary>
        protected DeleteZone(DeleteZone sn)
        {
            this.FieldFT = sn.FieldFT;
            this.FieldFC = sn.FieldFC;
            this.FieldPD = sn.FieldPD;
            this.FieldINFO = sn.FieldINFO;
            this.FieldFCS = sn.FieldFCS;
        }
        #endregion
        /// <summary>
        /// Initialize this message.
        /// </summary>
        /// <param name="zone">0-5.</param>
        [System.Runtime.InteropServices.DispId(40)]
        public void Init(int zone)
        {
            this.Zone = zone;
            this.UpdateFieldINFO();
        }

        /// <summary>
        /// Clone this message.
        /// </summary>
        /// <returns>Message.</returns>
        [System.Runtime.InteropServices.DispId(43)]
        public IMessage Clone()
        {
            return new DeleteZone(this);
        }

        /// <summary>
        /// String representation of this message.
        /// </summary>
        /// <returns>String.</returns>
        [System.Runtime.InteropServices.DispId(44)]
        public override string ToString()
        {
            return "DeleteZone";
        }

        /// <summary>
        /// Hides the base property, so reads and writes through a Message-typed reference skip the
        /// parsing below.
        /// </summary>
        [System.Runtime.InteropServices.DispId(45)]
        new public byte[] FieldINFO
        {
            get
            {
                return base.FieldINFO;
            }
            set
            {
                base.FieldINFO = value;
                // A null or empty value leaves Zone unchanged, but the rebuild still replaces
                // whatever was just stored.
                if (value != null && value.Length >= 1)
                {
                    this.Zone = value[0];
                }
                this.UpdateFieldINFO();
            }
        }

        protected void UpdateFieldINFO()
        {
            if (this.FieldFT == Const.FT_ASK)
            {
                base.FieldINFO = null;
            }
            else
            {
                base.FieldINFO = new byte[1];

                this.FieldINFO[0] = (byte)this.Zone;
            }
            // Computed last so the checksum covers the INFO just built.
            base.CalculateFCS();
        }
    }
}
