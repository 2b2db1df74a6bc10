/*
 * Holds a season, a zone, an actuator type and a list of actuator numbers on the MessageSoft base,
 * and rebuilds the information bytes from them. The Init methods and the FieldINFO setter each end
 * in UpdateFieldINFO, which chooses the layout from FieldFT and then calls CalculateFCS. Unlike
 * the PD-writing variants, nothing here writes FieldPD. Whatever PD a constructor or caller sets
 * therefore survives every rebuild, and the PD never tracks the list length.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    /// <summary>
    /// actuator
    /// </summary>
    [Guid("D5CB61C5-F337-4757-93E6-82ECABB5665B")]
    public class sfActuator : MessageSoft, IMessageSoft, IMessage, IParse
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
        /// actuator type
        /// </summary>
        [DispId(60)]
        public ActuatorTypeEnum ActuatorType = ActuatorTypeEnum.None;

        /// <summary>
        /// actuators, 0 ~ not using
        /// </summary>
        [DispId(61)]
        public int[] Actuators = null;
        
        /// <summary>
        /// constructor
        /// </summary>
        public sfActuator()
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="sn"></param>
        protected sfActuator(sfActuator sn)
        {
            // FieldFT comes first so that the FieldINFO assignment below rebuilds in the source's
            // layout.
            FieldFT = sn.FieldFT;
            FieldFC = sn.FieldFC;
            // Since UpdateFieldINFO here never writes FieldPD, the copy keeps exactly this PD
            // value.
            FieldPD = sn.FieldPD;
            // Passes through this class's setter, which parses the bytes into fields and stores a
            // newly built array.
            FieldINFO = sn.FieldINFO;
            // Set after the rebuild, which has already called CalculateFCS.
            FieldFCS = sn.FieldFCS;
        }

        /// <summary>
        /// initialize
        /// </summary>
        /// <param name="season">season</param>
        /// <param name="zone">zone</param>
        /// <param name="actuatorType">actuator type</param>
        /// <param name="actuators">actuators</param>
        [DispId(52)]
        public void Init(SeasonEnum season, int zone, ActuatorTypeEnum actuatorType, ref int[] actuators)
        {
            Season = season;
            Zone = zone;
            ActuatorType = actuatorType;
            // The array reference is kept, not copied; edits through it change Actuators, but
            // FieldINFO follows only on the next rebuild.
            Actuators = actuators;
            UpdateFieldINFO();
        }

        /// <summary>
        /// initialize
        /// </summary>
        /// <param name="season">season</param>
        /// <param name="zone">zone</param>
        /// <param name="actuatorType">actuator type</param>
        [DispId(53)]
        public void Init2(SeasonEnum season, int zone, ActuatorTypeEnum actuatorType)
        {
            Season = season;
            Zone = zone;
            ActuatorType = actuatorType;
            // A null list gives a non-ask frame two information bytes, season and zone.
            Actuators = null;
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
            // Clearing type and list keeps the bytes at season and zone whatever the frame type.
            ActuatorType = ActuatorTypeEnum.None;
            Actuators = null;
            UpdateFieldINFO();
        }

        /// <summary>
        /// clone
        /// </summary>
        /// <returns></returns>
        [DispId(55)]
        public IMessageSoft Clone()
        {
            // The copy constructor makes a plain sfActuator, returned as IMessageSoft.
            return new sfActuator(this);
        }

        /// <summary>
        /// reture message ToString
        /// </summary>
        /// <returns></returns>
        [DispId(56)]
        public new string ToString()
        {
            // Hides object.ToString through new, so it is not the method called through an object
            // reference.
            return "sfActuator";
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
                // Replaced by the rebuilt array when UpdateFieldINFO runs below.
                base.FieldINFO = value;
                // Null or under two bytes changes no field.
                if (value != null && value.Length >= 2)
                {
                    Season = (SeasonEnum)value[0];
                    Zone = value[1];

                    // Two bytes keep the previous type and list. With three or more, {2, 5, 1, 9}
                    // gives Zone 5, ActuatorType cast from 1 and Actuators {9}, and exactly three
                    // bytes give an empty list.
                    if (value.Length >= 3)
                    {
                        ActuatorType = (ActuatorTypeEnum)value[2];

                        Actuators = new int[value.Length - 3];
                        int index = 3;
                        for (int i = 0; i < Actuators.Length; i++)
                        {
                            Actuators[i] = value[index];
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
            // Ask frames send season and zone only.
            if (base.FieldFT == Const.FT_ASK)
            {
                base.FieldINFO = new byte[2];
                base.FieldINFO[0] = (byte)Season;
                base.FieldINFO[1] = (byte)Zone;
            }
            else
            {
                // An empty array takes this branch and produces three bytes; only null takes the
                // two-byte branch.
                if (Actuators != null)
                {
                    // season, zone, actuator type, actuator*
                    int uxFieldLen = 3 + Actuators.Length;
                    // Capped at 12 bytes, so at most nine actuators are written; 11 actuators give
                    // length 14, cut to 12.
                    if (uxFieldLen > 12)
                    {
                        uxFieldLen = 12;
                    }
                    
                    base.FieldINFO = new byte[uxFieldLen];

                    // The (byte) casts keep the low eight bits in an unchecked context, so 260
                    // becomes 4.
                    base.FieldINFO[0] = (byte)Season;
                    base.FieldINFO[1] = (byte)Zone;
                    base.FieldINFO[2] = (byte)ActuatorType;

                    int index = 3;
                    // The i < 9 limit keeps index within the 12-byte array.
                    for (int i = 0; i < Actuators.Length && i < 9; i++)
                    {
                        base.FieldINFO[index] = (byte)Actuators[i];
                        index++;
                    }
                }
                else
                {
                    //season, zone
                    int uxFieldLen = 2;
                    
                    base.FieldINFO = new byte[uxFieldLen];
                    
                    base.FieldINFO[0] = (byte)Season;
                    base.FieldINFO[1] = (byte)Zone;
                }
            }
            // Runs after either branch, over the final FieldINFO.
            base.CalculateFCS();
        }
    }
}
