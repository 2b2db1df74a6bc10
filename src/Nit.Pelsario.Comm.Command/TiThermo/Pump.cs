/*
 * Holds a season, a zone, a delay and a list of pump numbers, and keeps the information bytes in
 * step with them. For non-ask frames it also keeps the PD bytes in step. The Init methods and the
 * FieldINFO setter update the fields and then call UpdateFieldINFO. That method rebuilds the bytes
 * in a layout chosen by FieldFT and then calls CalculateFCS. The frame type must therefore be in
 * place before fields or bytes are set.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    /// <summary>
    /// pum
    /// </summary>
    [Guid("CFDB27EB-058B-400e-9E87-6C56B4738925")]
    public class Pump : Message, IMessage, IParse
    {
        /// <summary>
        /// season
        /// </summary>
        [DispId(46)]
        public SeasonEnum Season = SeasonEnum.AlllYearRound;

        /// <summary>
        /// zone, 0 ~
        /// </summary>
        [DispId(47)]
        public int Zone = 0;

        /// <summary>
        /// delay
        /// </summary>
        [DispId(48)]
        public int Delay = 0;

        /// <summary>
        /// pumps, 0 ~ not using 
        /// </summary>
        [DispId(49)]
        public int[] Pumps = null;

        /// <summary>
        /// constructor
        /// </summary>
        public Pump()
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="sn"></param>
        protected Pump(Pump sn)
        {
            // Frame type is copied before FieldINFO because the setter's rebuild branches on it;
            // the FieldPD copied next can be overwritten by that rebuild for non-ask frames.
            FieldFT = sn.FieldFT;
            FieldFC = sn.FieldFC;
            FieldPD = sn.FieldPD;
            // Runs this class's setter, so the source bytes are parsed into the pump fields and a
            // new array is built for the copy.
            FieldINFO = sn.FieldINFO;
            // Assigned last, after CalculateFCS has run inside the rebuild above.
            FieldFCS = sn.FieldFCS;
        }

        /// <summary>
        /// initialize
        /// </summary>
        /// <param name="season">season</param>
        /// <param name="zone">zone</param>
        /// <param name="delay">delay</param>
        /// <param name="pumps">pumps</param>
        [DispId(40)]
        public void Init(SeasonEnum season, int zone, int delay, ref int[] pumps)
        {
            // Stores the pumps array by reference; changes made through the caller's array reach
            // Pumps but appear in FieldINFO only after the next rebuild.
            Season = season;
            Zone = zone;
            Delay = delay;
            Pumps = pumps;
            UpdateFieldINFO();
        }

        /// <summary>
        /// initialize
        /// </summary>
        /// <param name="season">season</param>
        /// <param name="zone">zone</param>
        /// <param name="delay">delay</param>
        [DispId(41)]
        public void Init2(SeasonEnum season, int zone, int delay)
        {
            Season = season;
            Zone = zone;
            Delay = delay;
            // With Pumps null, a non-ask frame drops the delay and sends season and zone only,
            // with PD 0x02.
            Pumps = null;
            UpdateFieldINFO();
        }

        /// <summary>
        /// initialize for asking
        /// </summary>
        /// <param name="season">season</param>
        /// <param name="zone">zone</param>
        [DispId(42)]
        public void InitAsk(SeasonEnum season, int zone)
        {
            Season = season;
            Zone = zone;
            // Resetting delay and list keeps non-ask frames at two bytes if this is called on one.
            Delay = 0;
            Pumps = null;
            UpdateFieldINFO();
        }

        /// <summary>
        /// clone
        /// </summary>
        /// <returns></returns>
        [DispId(43)]
        public IMessage Clone()
        {
            // Always yields a plain Pump through the copy constructor, even when this is a
            // subclass instance.
            return new Pump(this);
        }

        /// <summary>
        /// reture message ToString
        /// </summary>
        /// <returns></returns>
        [DispId(44)]
        public new string ToString()
        {
            // Hides object.ToString with new rather than overriding it, so calls through an object
            // reference do not reach it.
            return "Pump";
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
                // Kept only until UpdateFieldINFO below replaces it with the rebuilt array.
                base.FieldINFO = value;
                // Null or fewer than two bytes leaves every field unchanged before the rebuild.
                if (value != null && value.Length >= 2)
                {
                    Season = (SeasonEnum)value[0];
                    Zone = value[1];

                    // Two bytes keep the old Delay and Pumps. With three or more, {0, 4, 9, 1, 2}
                    // gives Zone 4, Delay 9 and Pumps {1, 2}, and exactly three bytes give an
                    // empty, non-null Pumps.
                    if (value.Length >= 3)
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
            // In ask frames only season and zone are sent and FieldPD is left as the subclass set
            // it.
            if (base.FieldFT == Const.FT_ASK)
            {
                base.FieldINFO = new byte[2];
                base.FieldINFO[0] = (byte)Season;
                base.FieldINFO[1] = (byte)Zone;
            }
            else
            {
                // An empty array is not null, so it still takes this branch and yields three bytes
                // with PD {0x05, 0x00, 0x03}.
                if (Pumps != null)
                {
                    // season, zone, delay, pump*
                    int uxFieldLen = 3 + Pumps.Length;
                    // The cap at 12 bytes allows nine pumps; a longer list is cut, so ten pumps
                    // give length 13, capped to 12, with nine written.
                    if (uxFieldLen > 12)
                    {
                        uxFieldLen = 12;
                    }

                    // One pump uses the one-byte PD 0x04; otherwise the PD's third byte carries
                    // the length, e.g. three pumps give {0x05, 0x00, 0x06}.
                    if (Pumps.Length == 1)
                    {
                        // short mode
                        base.FieldPD = new byte[] { 0x04 };
                    }
                    else
                    {
                        base.FieldPD = new byte[] { 0x05, 0x00, 0x0C };
                        base.FieldPD[2] = (byte)uxFieldLen;
                    }

                    base.FieldINFO = new byte[uxFieldLen];

                    base.FieldINFO[0] = (byte)Season;
                    base.FieldINFO[1] = (byte)Zone;
                    // Casting keeps the low eight bits in an unchecked context, so a Delay of 256
                    // is written as 0.
                    base.FieldINFO[2] = (byte)Delay;

                    int index = 3;
                    // Stops at nine entries to match the 12-byte cap.
                    for (int i = 0; i < Pumps.Length && i < 9; i++)
                    {
                        base.FieldINFO[index] = (byte)Pumps[i];
                        index++;
                    }
                }
                else
                {
                    //season, zone
                    int uxFieldLen = 2;

                    base.FieldPD = new byte[] { 0x02 };

                    base.FieldINFO = new byte[uxFieldLen];

                    base.FieldINFO[0] = (byte)Season;
                    base.FieldINFO[1] = (byte)Zone;
                }
            }
            // Called after whichever branch ran, so it works on the final bytes.
            base.CalculateFCS();
        }
    }
}
