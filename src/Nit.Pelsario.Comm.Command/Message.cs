using System;

namespace Nit.Pelsario.Comm.Command
{
    /// <summary>
    /// Message "FT FC PD INFO FCS"<br/>
    /// One frame. FCS is the XOR of FT and of every byte of FC, PD and INFO;<br/>
    /// each field's setter calculates it again.<br/>
    /// </summary>
    public class Message : IMessage
    {
        /// <summary>
        /// Kept private so every change goes through a setter that refreshes FieldFCS.
        /// </summary>
        private byte fieldFT;
        private byte[] fieldFC;
        private byte[] fieldPD;
        private byte[] fieldINFO;

        public byte FieldFT
        {
            get { return this.fieldFT; }
            set { this.fieldFT = value; this.CalculateFCS(); }
        }

        public byte[] FieldFC
        {
            get { return this.fieldFC; }
            set { this.fieldFC = value; this.CalculateFCS(); }
        }

        public byte[] FieldPD
        {
            get { return this.fieldPD; }
            set { this.fieldPD = value; this.CalculateFCS(); }
        }

        public virtual byte[] FieldINFO
        {
            get { return this.fieldINFO; }
            set { this.fieldINFO = value; this.CalculateFCS(); }
        }

        /// <summary>
        /// Setting this does not recalculate anything, and any later field set overwrites it.
        /// </summary>
        public byte FieldFCS { get; set; }

        /// <summary>
        /// Clone this message.
        /// </summary>
        /// <returns>A message of the same class, with a copy of its fields.</returns>
        public virtual IMessage Clone()
        {
            // MemberwiseClone keeps the runtime class; the arrays are copied next so the clone
            // shares no buffer.
            Message msg = (Message)this.MemberwiseClone();
            msg.fieldFC = (byte[])this.fieldFC?.Clone();
            msg.fieldPD = (byte[])this.fieldPD?.Clone();
            msg.fieldINFO = (byte[])this.fieldINFO?.Clone();
            return msg;
        }

        public override string ToString()
        {
            return "Message";
        }

        protected void CalculateFCS()
        {
            // Example: FT 0x7E, FC {0xB5}, PD {0x02}, no INFO gives 0x7E ^ 0xB5 ^ 0x02 = 0xC9.
            byte fcs = this.fieldFT;
            foreach (byte[] field in new byte[][] { this.fieldFC, this.fieldPD, this.fieldINFO })
            {
                // A null field counts as empty, so a message with only FT has an FCS equal to FT.
                if (field != null)
                {
                    foreach (byte b in field)
                    {
                        fcs ^= b;
                    }
                }
            }
            this.FieldFCS = fcs;
        }
    }
}
