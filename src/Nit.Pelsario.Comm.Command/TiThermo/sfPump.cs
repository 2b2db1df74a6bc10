/*
 * Holds a season, a zone, a delay and a list of pump numbers on the MessageSoft base. The Init
 * methods and the FieldINFO setter each end in UpdateFieldINFO, which rebuilds the information
 * bytes from FieldFT and the fields and then calls CalculateFCS. FieldPD is never written, so it
 * stays as set. When the list is null, response frames differ from other non-ask frames: they
 * still carry the delay as a third byte.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    /// <summary>
    /// pump
    /// </summary>
    [Guid("9B4F788F-9004-44a9-A818-0B25BB62761C")]
    public class sfPump : MessageSoft, IMessageSoft, IMessage, IParse
    {
        /// <summary>
        /// season
        /// </summary>
        [DispId(58)]
        public SeasonEnum Season = SeasonEnum.AlllYearRound;

        /// <summary>
        /// zone, 0 ~
        /// </summary>
        [DispId(59)]
        public int Zone = 0;

        /// <summary>
        /// delay
        /// </summary>
        [DispId(60)]
        public int Delay = 0;

        /// <summary>
        /// pumps, 0 ~ not using
        /// </summary>
        [DispId(61)]
        public int[] Pumps = null;
        
        /// <summary>
        /// constructor
        /// </summary>
        public sfPump()
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="sn"></param>
        protected sfPump(sfPump sn)
        {
            // FieldFT is copied before FieldINFO because the rebuild in the setter depends on it.
            FieldFT = sn.FieldFT;
            FieldFC = sn.FieldFC;
            // Kept as copied, since nothing in this class writes FieldPD.
            FieldPD = sn.FieldPD;
            // Uses this class's setter, so the copy parses the bytes and gets a new array.
            FieldINFO = sn.FieldINFO;
            // Assigned once the rebuild has already run CalculateFCS.
            FieldFCS = sn.FieldFCS;
        }

        /// <summary>
        /// initialize
        /// </summary>
        /// <param name="season">season</param>
        /// <param name="zone">zone</param>
        /// <param name="delay">delay</param>
        /// <param name="pumps">pumps</param>
        [DispId(52)]
        public void Init(SeasonEnum season, int zone, int delay, ref int[] pumps)
        {
            Season = season;
            Zone = zone;
            Delay = delay;
            // Kept by reference; changes through the caller's array reach Pumps but not FieldINFO
            // until the next rebuild.
            Pumps = pumps;
            UpdateFieldINFO();
        }

        /// <summary>
        /// initialize
        /// </summary>
        /// <param name="season">season</param>
        /// <param name="zone">zone</param>
        /// <param name="delay">delay</param>
        [DispId(53)]
        public void Init2(SeasonEnum season, int zone, int delay)
        {
            Season = season;
            Zone = zone;
            Delay = delay;
            // With Pumps null, a response frame still writes Delay as a third byte, while other
            // non-ask frames write season and zone only.
            Pumps = null;
            UpdateFieldINFO();
        }

        /// <summary>
        /// initialize for asking
        /// </summary>
        /// <param name="season">season</param>
        /// <param name="zone">zone</param>
        [DispId(54)]
        public void InitAsk(SeasonEnum season, int zone)
        {
            Season = season;
            Zone = zone;
            Delay = 0;
            // Response frames built this way get {season, zone, 0}; other non-ask frames get two
            // bytes.
            Pumps = null;
            UpdateFieldINFO();
        }

        /// <summary>
        /// clone
        /// </summary>
        /// <returns></returns>
        [DispId(55)]
        public IMessage Clone()
        {
            // Builds a plain sfPump through the copy constructor.
            return new sfPump(this);
        }

        /// <summary>
        /// reture message ToString
        /// </summary>
        /// <returns></returns>
        [DispId(56)]
        public new string ToString()
        {
            // Hides object.ToString with new; calls through an object reference use the inherited
            // method.
            return "sfPump";
        }

        /// <summary>
        /// information field
        /// </summary>
        [DispId(57)]
        public new byte[] FieldINFO
        {
            get
            {
                return base.FieldINFO;
            }
            set
            {
                // Held only until UpdateFieldINFO below replaces it.
                base.FieldINFO = value;
                // Null or fewer than two bytes leaves the fields unchanged.
                if (value != null && value.Length >= 2)
                {
                    Season = (SeasonEnum)value[0];
                    Zone = value[1];
                    // Exactly three bytes give Delay and an empty, non-null Pumps, so the rebuild
                    // takes the list branch and writes three bytes whatever the frame type.
                    if (value.Length == 3)
                    {
                        Delay = value[2];
                        Pumps = new int[0];
                    }
                    // Four or more bytes: everything after Delay becomes the list, e.g. {0, 1, 5,
                    // 2, 3} gives Zone 1, Delay 5 and Pumps {2, 3}.
                    if (value.Length > 3)
                    {
                        Delay = value[2];

                        Pumps = new int[value.Length - 3];
                        int index = 3;
                        for (int i = 0; i < Pumps.Length; i++)
                        {
                            Pumps[i] = value[index];
                            index++;
                        }
                    }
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
                base.FieldINFO = new byte[2];
                base.FieldINFO[0] = (byte)Season;
                base.FieldINFO[1] = (byte)Zone;
            }
            else
            {
                // An empty array counts as a list here and gives three bytes.
                if (Pumps != null)
                {
                    // season, zone, delay, pump*
                    int uxFieldLen = 3 + Pumps.Length;
                    // At most 12 bytes, so nine pumps; 10 pumps give length 13, cut to 12, and the
                    // loop stops at nine.
                    if (uxFieldLen > 12)
                    {
                        uxFieldLen = 12;
                    }
                    
                    base.FieldINFO = new byte[uxFieldLen];

                    base.FieldINFO[0] = (byte)Season;
                    base.FieldINFO[1] = (byte)Zone;
                    // Casts keep the low eight bits in an unchecked context, so Delay 258 becomes
                    // 2.
                    base.FieldINFO[2] = (byte)Delay;

                    int index = 3;
                    for (int i = 0; i < Pumps.Length && i < 9; i++)
                    {
                        base.FieldINFO[index] = (byte)Pumps[i];
                        index++;
                    }
                }
                else
                {
                    //season, zone
                    int uxFieldLen = 0;
                    // Only a response frame adds Delay when no list is set; Init2(season, zone, 7)
                    // on a response gives {season, zone, 7}, while on an execute frame it gives
                    // two bytes.
                    if (base.FieldFT == Const.FT_RESPONSE)
                    {
                        uxFieldLen = 3;
                    }
                    else
                    {
                        uxFieldLen = 2;
                    }
                    base.FieldINFO = new byte[uxFieldLen];

                    base.FieldINFO[0] = (byte)Season;
                    base.FieldINFO[1] = (byte)Zone;
                    if (uxFieldLen == 3)
                    {
                        base.FieldINFO[2] = (byte)Delay;
                    }
                }
            }
            // Runs after every branch, over the final bytes.
            base.CalculateFCS();
        }
    }
}
