/*
 * Same zone-and-name layout as ZoneName, for soft messages. UpdateFieldINFO writes one zone byte
 * in ask frames; otherwise it writes the zone byte plus up to 14 big-endian two-byte characters.
 * It then recalculates the checksum. Unlike ZoneName, it never writes the INFO length into PD.
 * Init, InitAsk and INFO assignment all end in that rebuild, so FT must be set first.
 */
using System;
using System.Text;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    /// <summary>
    /// sfZoneName "FT_sfResponseZoneName : d0 : Z Zone_name"<br/>
    /// "Zone number followed by the zone name, limited to 14 characters"<br/>
    /// </summary>
    [System.Runtime.InteropServices.Guid("DA271B63-5440-412c-A78B-A6197D4F968F")]
    public class sfZoneName : MessageSoft, IMessageSoft
    {
        #region Properties
        /// <summary>
        /// Stored as one byte, so only values 0 to 255 pass through unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispId(57)]
        public int Zone;

        /// <summary>
        /// Truncated in place to 14 characters when INFO is rebuilt outside ask frames.
        /// </summary>
        [System.Runtime.InteropServices.DispId(58)]
        public string Name;
        #endregion

        #region Constructors
        public sfZoneName()
            : base()
        {
        }

        protected sfZoneName(sfZoneName sn)
        {
            // FT is copied before INFO because the setter's rebuild chooses its layout from FT.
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
        /// <param name="name">14</param>
        [System.Runtime.InteropServices.DispId(52)]
        public void Init(int zone, string name)
        {
            this.Zone = zone;
            this.Name = name;
            this.UpdateFieldINFO();
        }

        [System.Runtime.InteropServices.DispId(53)]
        public void InitAsk(int zone)
        {
            this.Zone = zone;
            // In a non-ask frame, an empty name yields just the zone byte.
            this.Name = string.Empty;

            this.UpdateFieldINFO();
        }

        /// <summary>
        /// Clone this message.
        /// </summary>
        /// <returns>Message.</returns>
        [System.Runtime.InteropServices.DispId(54)]
        public IMessage Clone()
        {
            return new sfZoneName(this);
        }

        /// <summary>
        /// String representation of this message.
        /// </summary>
        /// <returns>String.</returns>
        [System.Runtime.InteropServices.DispId(55)]
        public override string ToString()
        {
            return "sfZoneName";
        }

        [System.Runtime.InteropServices.DispId(56)]
        new public byte[] FieldINFO
        {
            get
            {
                return base.FieldINFO;
            }
            set
            {
                base.FieldINFO = value;
                if (value != null && value.Length >= 1)
                {
                    // A copy is swapped so the caller's array keeps its byte order.
                    byte[] info = new byte[value.Length];
                    System.Array.Copy(value, info, value.Length);
                    this.Zone = info[0];
                    // Requires an odd length. Each big-endian pair becomes little-endian for
                    // Encoding.Unicode, so 00 41 becomes 41 00.
                    for (int i = 1; i < info.Length; i += 2)
                    {
                        byte tmp = info[i];
                        info[i] = info[i + 1];
                        info[i + 1] = tmp;
                    }
                    // A one-byte INFO gives an empty name, since the count passed is zero.
                    this.Name = System.Text.Encoding.Unicode.GetString(info, 1, info.Length - 1);
                }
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
                    // Each UTF-16 character takes two bytes, so a 14-character name gives 29 bytes
                    // once the zone byte is added.
                    info_len += this.Name.Length * 2;
                }
                base.FieldINFO = new byte[info_len];

                this.FieldINFO[0] = (byte)this.Zone;

                if (this.Name != null)
                {
                    System.Text.Encoding.Unicode.GetBytes(this.Name, 0, this.Name.Length, this.FieldINFO, 1);

                    // Turns the little-endian output of GetBytes into wire order.
                    for (int i = 1; i < this.FieldINFO.Length; i += 2)
                    {
                        byte tmp = this.FieldINFO[i];
                        this.FieldINFO[i] = this.FieldINFO[i + 1];
                        this.FieldINFO[i + 1] = tmp;
                    }
                }
            }
            // Computed after INFO is final so the checksum matches it.
            base.CalculateFCS();
        }
    }
}
