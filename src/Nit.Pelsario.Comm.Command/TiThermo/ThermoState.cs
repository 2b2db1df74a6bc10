using System;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    /// <summary>
    /// ThermoState "FT_AskThermoState : d7 : ?" : "FT_ResponseThermoState : d7 : size/6 : StateX Y Zone N Input Threshold"<br/>
    /// "X = Number of the state to assign from 0 to 31"<br/>
    /// "Y = Sensors Type  18 to keep unchanged"<br/>
    /// "Zone From 0 to 5 and 18 to keep unchanged"<br/>
    /// "N is T The thermostats number from the list above from 0 to 31 and 18 to keep unchanged"<br/>
    /// "E = 2 for Analog Input 1 to 4"<br/>                 
    /// "E = 0 for Probe external 1 to 4"<br/>    
    /// "E = 1 for NTC External 1 to 4"<br/>                
    /// "Input = The entry from 0 to 5 and 18 for Input keep unchanged"<br/>
    /// "Threshold is a word to give options in F and in C."<br/>
    /// </summary>
    [System.Runtime.InteropServices.Guid("509FA09A-B4E2-4a9b-9BB7-C8C230E1BA49")]
    public class ThermoState : Message, IMessage
    {
        #region Properties
        /// <summary>
        /// 0-31.
        /// </summary>
        [System.Runtime.InteropServices.DispId(46)]
        public int StateNum;
        /// <summary>
        /// 0:Ext,1:NTC,2:AnalogIn,18:unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispId(47)]
        public int SensorType;
        /// <summary>
        /// 0-5,18(unchanged).
        /// </summary>
        [System.Runtime.InteropServices.DispId(48)]
        public int Zone;
        /// <summary>
        /// 0-31,18(unchanged).
        /// </summary>
        [System.Runtime.InteropServices.DispId(49)]
        public int N;
        /// <summary>
        /// 0-5,18(unchanged).
        /// </summary>
        [System.Runtime.InteropServices.DispId(30)]
        public int Input;
        /// <summary>
        /// Sent as one byte. The unchecked byte cast in UpdateFieldINFO keeps only the low 8 bits,
        /// so 300 goes out as 44.
        /// </summary>
        [System.Runtime.InteropServices.DispId(31)]
        public int Threshold;
        #endregion

        #region Constructors
        public ThermoState()
            : base()
        {
        }

        protected ThermoState(ThermoState sn)
        {
            // FieldFT is copied before FieldINFO so the setter rebuilds in the source's layout: 1
            // byte for FT_ASK, otherwise 6.
            this.FieldFT = sn.FieldFT;
            this.FieldFC = sn.FieldFC;
            this.FieldPD = sn.FieldPD;
            this.FieldINFO = sn.FieldINFO;
            // Assigned last, replacing any value set while the FieldINFO setter ran.
            this.FieldFCS = sn.FieldFCS;
        }
        #endregion
        /// <summary>
        /// Initialize this message.
        /// </summary>
        [System.Runtime.InteropServices.DispId(40)]
        public void Init(int stateNum, int sensorType, int zone, int n, int input, int threshold)
        {
            this.StateNum = stateNum;
            this.SensorType = sensorType;
            this.Zone = zone;
            this.N = n;
            this.Input = input;
            this.Threshold = threshold;

            // Encodes with the layout the current FieldFT selects, so FieldFT has to be set before
            // Init is called.
            this.UpdateFieldINFO();
        }

        [System.Runtime.InteropServices.DispId(41)]
        public void InitAsk(int stateNum)
        {
            this.StateNum = stateNum;
            // Only StateNum is sent in the ask layout. The other fields are zeroed so a later full
            // layout carries no stale values.
            this.SensorType = 0;
            this.Zone = 0;
            this.N = 0;
            this.Input = 0;
            this.Threshold = 0;

            this.UpdateFieldINFO();
        }
        /// <summary>
        /// Clone this message.
        /// </summary>
        /// <returns>Message.</returns>
        [System.Runtime.InteropServices.DispId(43)]
        public IMessage Clone()
        {
            // Called through a ThermoState reference, this returns a plain ThermoState even for a
            // subclass instance, because subclasses hide Clone with new.
            return new ThermoState(this);
        }

        /// <summary>
        /// String representation of this message.
        /// </summary>
        /// <returns>String.</returns>
        [System.Runtime.InteropServices.DispId(44)]
        public override string ToString()
        {
            // Overridden rather than hidden, so this is also what an object reference returns.
            return "State";
        }

        /// <summary>
        /// Hides the base property, so only assignments through a ThermoState reference parse the
        /// bytes.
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
                // Six or more bytes fill all fields in order, and extra bytes are ignored.
                if (value != null && value.Length >= 6)
                {
                    this.StateNum = value[0];
                    this.SensorType = value[1];
                    this.Zone = value[2];
                    this.N = value[3];
                    this.Input = value[4];
                    this.Threshold = value[5];
                }
                else if (value != null && value.Length == 1)
                {
                    // A one-byte ask payload sets only StateNum, and the other fields keep their
                    // values.
                    this.StateNum = value[0];
                }
                // Always rebuilds from the fields, so the stored array is 1 or 6 bytes depending
                // on FieldFT. Null or other lengths leave the fields unchanged but still produce a
                // fresh array.
                this.UpdateFieldINFO();
            }
        }

        protected void UpdateFieldINFO()
        {
            // FT_ASK selects the one-byte layout, and any other FieldFT gets all six bytes.
            if (this.FieldFT == Const.FT_ASK)
            {
                base.FieldINFO = new byte[1];
                this.FieldINFO[0] = (byte)this.StateNum;
            }
            else
            {
                base.FieldINFO = new byte[6];

                // Each int is cast to byte, so values above 255 keep only their low 8 bits.
                this.FieldINFO[0] = (byte)this.StateNum;
                this.FieldINFO[1] = (byte)this.SensorType;
                this.FieldINFO[2] = (byte)this.Zone;
                this.FieldINFO[3] = (byte)this.N;
                this.FieldINFO[4] = (byte)this.Input;
                this.FieldINFO[5] = (byte)this.Threshold;

            }
            // Called after every rebuild so CalculateFCS always sees the current FieldINFO.
            base.CalculateFCS();
        }
    }
}
