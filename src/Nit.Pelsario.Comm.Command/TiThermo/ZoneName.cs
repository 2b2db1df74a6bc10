/*
 * Keeps a zone number and a name in step with the INFO bytes. Init, InitAsk and INFO assignment
 * set Zone and Name, then UpdateFieldINFO rebuilds INFO and recalculates the checksum. Ask frames
 * get just the zone byte. Other frames get the zone byte, then the name as big-endian two-byte
 * characters cut to 14, and the INFO length goes into FieldPD[2]. Callers must set FT, FC and PD
 * first, since the rebuild reads them.
 */
using System;
using System.Text;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    /// <summary>
    /// ZoneName "FT_AskZoneName : d0 : ?" : "FT_ResponseZoneName : d0 : A : A0 Zone0_name A1 Zone1_name A2 Zone2_name A3 Zone3_name A4 Zone4_name A5 Zone5_name "<br/>
    /// "d0 02 03 X Y T1 ..... TX" "X = number of zone(s) to ask"<br/>
    /// Zoning name for the zone 0 to 5<br/>
    /// "Y = # The zone number in binary"<br/>
    /// "The new characters with Size N"<br/>
    /// </summary>
    [System.Runtime.InteropServices.Guid("13057946-78AB-4604-8206-3D7C6AFAAD94")]
    public class ZoneName : Message, IMessage
    {
        #region Properties
        /// <summary>
        /// Written as one byte, so only the low eight bits are sent.
        /// </summary>
        [System.Runtime.InteropServices.DispId(46)]
        public int Zone;

        [System.Runtime.InteropServices.DispId(47)]
        public string Name;
        #endregion

        #region Constructors
        public ZoneName()
            : base()
        {
        }

        protected ZoneName(ZoneName sn)
        {
            this.FieldFT = sn.FieldFT;
            this.FieldFC = sn.FieldFC;
            // PD and FT are copied before INFO because the FieldINFO setter rebuilds INFO and,
            // outside ask frames, writes FieldPD[2].
            this.FieldPD = sn.FieldPD;
            this.FieldINFO = sn.FieldINFO;
            this.FieldFCS = sn.FieldFCS;
        }
        #endregion

        /// <summary>
        /// Initialize this message.
        /// </summary>
        /// <param name="zone">0-5.</param>
        /// <param name="name">14</param>
        [System.Runtime.InteropServices.DispId(40)]
        public void Init(int zone, string name)
        {
            this.Zone = zone;
            this.Name = name;
            this.UpdateFieldINFO();
        }

        [System.Runtime.InteropServices.DispId(41)]
        public void InitAsk(int zone)
        {
            this.Zone = zone;
            this.Name = string.Empty;
            this.UpdateFieldINFO();
        }

        /// <summary>
        /// Clone this message.
        /// </summary>
        /// <returns>Message.</returns>
        [System.Runtime.InteropServices.DispId(43)]
        public IMessage Clone()
        {
            return new ZoneName(this);
        }

        /// <summary>
        /// String representation of this message.
        /// </summary>
        /// <returns>String.</returns>
        [System.Runtime.InteropServices.DispId(44)]
        public override string ToString()
        {
            return "ZoneName";
        }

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
                // Null or empty input leaves Zone and Name unchanged but still triggers the
                // rebuild.
                if (value != null && value.Length >= 1)
                {
                    // Swapped on a copy so the caller's array keeps its wire byte order.
                    byte[] info = new byte[value.Length];
                    System.Array.Copy(value, info, value.Length);
                    this.Zone = info[0];
                    
                    // Expects an odd length: the zone byte plus whole two-byte characters. Each
                    // pair is swapped from big-endian to the little-endian order Encoding.Unicode
                    // reads, so 00 41 becomes 41 00, the letter A.
                    for (int i = 1; i < info.Length; i += 2)
                    {
                        byte tmp = info[i];
                        info[i] = info[i + 1];
                        info[i + 1] = tmp;
                    }
                    this.Name = System.Text.Encoding.Unicode.GetString(info, 1, info.Length - 1);
                }
                // Replaces INFO with a rebuilt array, which cuts an over-long name to 14
                // characters and refreshes the PD length byte.
                this.UpdateFieldINFO();
            }

        }

        protected void UpdateFieldINFO()
        {
            if (this.FieldFT == Const.FT_ASK)
            {
                base.FieldINFO = new byte[1];
                this.FieldINFO[0] = (byte)this.Zone;
            }
            else
            {
                int info_len = 1;
                if (this.Name != null)
                {
                    if (this.Name.Length > 14) this.Name = this.Name.Substring(0, 14);
                    info_len += this.Name.Length * 2;
                }
                // Needs a PD of at least three bytes here. The largest value written is 29, for 14
                // characters.
                this.FieldPD[2] = (byte)info_len;
                base.FieldINFO = new byte[info_len];

                this.FieldINFO[0] = (byte)this.Zone;

                if (this.Name != null)
                {
                    System.Text.Encoding.Unicode.GetBytes(this.Name, 0, this.Name.Length, this.FieldINFO, 1);

                    // Encoding.Unicode wrote little-endian pairs, and swapping restores wire
                    // order: "Ab" becomes 00 41 00 62 after the zone byte.
                    for (int i = 1; i < this.FieldINFO.Length; i += 2)
                    {
                        byte tmp = this.FieldINFO[i];
                        this.FieldINFO[i] = this.FieldINFO[i + 1];
                        this.FieldINFO[i + 1] = tmp;
                    }
                }
            }
            base.CalculateFCS();
        }
    }
}
