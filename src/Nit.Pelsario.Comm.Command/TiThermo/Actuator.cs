/*
 * Holds a season, a zone, an actuator type and a list of actuator numbers, and keeps the message's
 * information bytes in step with those fields. For non-ask frames it also keeps the PD bytes in
 * step. Init, Init2, InitAsk and the FieldINFO setter each change the fields and then call
 * UpdateFieldINFO. That method rebuilds the bytes from the fields in a layout chosen by FieldFT
 * and ends with CalculateFCS. Assigned bytes therefore go bytes to fields to bytes, so FieldFT
 * must be set before any fields or bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    /// <summary>
    /// actuator
    /// </summary>
    [Guid("9B823477-7E21-4f00-A899-68245626D0E0")]
    public class Actuator : Message, IMessage, IParse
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
        /// actuator type
        /// </summary>
        [DispId(48)]
        public ActuatorTypeEnum ActuatorType = ActuatorTypeEnum.None;

        /// <summary>
        /// actuators, 0 ~ not using 
        /// </summary>
        [DispId(49)]
        public int[] Actuators = null;

        /// <summary>
        /// constructor
        /// </summary>
        public Actuator()
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="sn"></param>
        protected Actuator(Actuator sn)
        {
            // FieldFT is copied first because the FieldINFO assignment below ends in
            // UpdateFieldINFO, which picks the layout from the frame type; the FieldPD copied next
            // may then be replaced by that rebuild.
            FieldFT = sn.FieldFT;
            FieldFC = sn.FieldFC;
            FieldPD = sn.FieldPD;
            // Goes through this class's FieldINFO setter, so the source bytes are parsed into
            // Season, Zone, ActuatorType and Actuators and a fresh array is built; the copy does
            // not keep the source's array.
            FieldINFO = sn.FieldINFO;
            // Assigned last, after the rebuild above has already run CalculateFCS.
            FieldFCS = sn.FieldFCS;
        }

        /// <summary>
        /// initialize
        /// </summary>
        /// <param name="season">season</param>
        /// <param name="zone">zone</param>
        /// <param name="actuatorType">actuator type</param>
        /// <param name="actuators">actuators</param>
        [DispId(40)]
        public void Init(SeasonEnum season, int zone, ActuatorTypeEnum actuatorType, ref int[] actuators)
        {
            // The array is stored by reference, not copied: later writes through the caller's
            // array show up in Actuators, but FieldINFO reflects them only after UpdateFieldINFO
            // runs again.
            Season = season;
            Zone = zone;
            ActuatorType = actuatorType;
            Actuators = actuators;
            UpdateFieldINFO();
        }

        /// <summary>
        /// initialize
        /// </summary>
        /// <param name="season">season</param>
        /// <param name="zone">zone</param>
        /// <param name="actuatorType">actuator type</param>
        [DispId(41)]
        public void Init2(SeasonEnum season, int zone, ActuatorTypeEnum actuatorType)
        {
            // A null list makes a non-ask frame fall back to the two-byte season and zone layout
            // with PD 0x02.
            Season = season;
            Zone = zone;
            ActuatorType = actuatorType;
            Actuators = null;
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
            // Clearing type and list means that, on a frame whose FieldFT is not the ask type, the
            // bytes still shrink to season and zone only.
            Season = season;
            Zone = zone;
            ActuatorType = ActuatorTypeEnum.None;
            Actuators = null;
            UpdateFieldINFO();
        }

        /// <summary>
        /// clone
        /// </summary>
        /// <returns></returns>
        [DispId(43)]
        public IMessage Clone()
        {
            // Uses the copy constructor, so the clone is a plain Actuator even when called on a
            // subclass, with this message's frame type, function code and PD and re-parsed
            // information bytes.
            return new Actuator(this);
        }

        /// <summary>
        /// reture message ToString
        /// </summary>
        /// <returns></returns>
        [DispId(44)]
        public new string ToString()
        {
            // Declared with new, so it hides object.ToString instead of overriding it; a call
            // through an object reference still runs the inherited method.
            return "Actuator";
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
                // The incoming array is stored first and then replaced by UpdateFieldINFO below,
                // so what is kept is the rebuilt array, not the caller's.
                base.FieldINFO = value;

                // Null or shorter than two bytes changes no field; the bytes are then rebuilt from
                // the current fields.
                if (value != null && value.Length >= 2)
                {
                    Season = (SeasonEnum)value[0];
                    Zone = value[1];

                    // A two-byte value leaves ActuatorType and Actuators as they were. From three
                    // bytes on, everything after the type byte becomes the list: {1, 2, 3, 7, 8}
                    // gives Zone 2, ActuatorType cast from 3 and Actuators {7, 8}, and exactly
                    // three bytes give an empty, non-null list.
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
            // Ask frames carry only season and zone, and this branch leaves FieldPD as the
            // subclass constructor set it.
            if (base.FieldFT == Const.FT_ASK)
            {
                base.FieldINFO = new byte[2];
                base.FieldINFO[0] = (byte)Season;
                base.FieldINFO[1] = (byte)Zone;
            }
            else
            {
                // Null and empty differ here: null takes the two-byte branch, while an empty array
                // gives three bytes with PD {0x05, 0x00, 0x03}.
                if (Actuators != null)
                {
                    // season, zone, actuator type, actuator*
                    int uxFieldLen = 3 + Actuators.Length;
                    // The cap of 12 leaves room for nine list entries and drops the rest; with 12
                    // actuators the length 15 becomes 12 and the loop below writes nine.
                    if (uxFieldLen > 12)
                    {
                        uxFieldLen = 12;
                    }

                    // Exactly one actuator selects the one-byte PD 0x04; any other count, zero
                    // included, uses the three-byte PD whose last byte is the information length,
                    // e.g. two actuators give {0x05, 0x00, 0x05}.
                    if (Actuators.Length == 1)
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

                    // The byte casts keep only the low eight bits in an unchecked context, so a
                    // Zone of 300 is written as 44.
                    base.FieldINFO[0] = (byte)Season;
                    base.FieldINFO[1] = (byte)Zone;
                    base.FieldINFO[2] = (byte)ActuatorType;

                    int index = 3;
                    // The i < 9 bound matches the 12-byte cap and keeps index inside the array.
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

                    base.FieldPD = new byte[] { 0x02 };
                    
                    base.FieldINFO = new byte[uxFieldLen];
                    
                    base.FieldINFO[0] = (byte)Season;
                    base.FieldINFO[1] = (byte)Zone;
                }
            }
            // Runs after every branch, so it sees the final FieldINFO and FieldPD.
            base.CalculateFCS();
        }
    }
}
