using System;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    /// <summary>
    /// sfPump "12 5 X Y Z : E"<br/>
    /// Execute the pump settings manually.<br/>
    /// You must make sure to send "Soft =  12" for this!<br/>
    /// Send "Soft = 10" to return into software update mode.<br/>
    /// This new special command combines saison and delay by using the fields<br/>
    /// X Y Z E for each pump (filter, solar, heating).<br/>
    /// If Z == 6 then X and Y will give Schedule time frame settings instead of season and delay.<br/>
    /// Details :<br/>
    ///           X :                                  Y :     Season :             Delay (min) :<br/>
    ///          ZZ  XXXXXX                          ZZ  YY XXXXXX                  ZZ YYYYYY<br/>
    ///  bits  10   IIONNNOO BBFIIIAD               10   PP BMMPOOO CM               10   RRRRRR<br/>
    ///        11   RRRRRR                          11   PP AAAAAAA               11   YYYYYY<br/>
    /// BB = Filter Bit 1,2     O = Filter operation mode  01 = Winter, 10 = Summer, 00 = off        <br/>
    /// F  = Filter Bit 3       I = Insolation K2           000 = 12H-02H, 001 = 11H-01H, 010 = 10H-24H<br/>
    /// MM = Cooling Bit 2,1    N = Temperature U1                 011 = 09H-23H, 100 = 08H-22H, 101 = 07H-21H<br/>
    /// C  = Cooling Bit 3      P = Temperature U8                 110 = 07H-22H, 111 = 06H-23H<br/>
    /// AA = Filter max fan     R = Temperature U8                <br/>
    ///             speed 20-50%   A = Anti frost U10                                 110100 = a 52 minutes<br/>
    ///                            Q = Waterheater U9                                 111011 = a 59 minutes<br/>
    ///             RRRRRR = T0    0 = disable (waterheater)         RRRRRR = T0   000010 = a 2 minutes<br/>
    ///             YYYYYY = T1    1-16 = Temperature mode sfPump-SetTemperature 3  001010 = a 10 minutes<br/>
    ///                                   enabled=0 but has valid temp                        010100 = a 20 minutes<br/>
    ///                                   value in cur fanfilterspeed<br/>
    ///                            L = Waterheater is locked from<br/>
    ///                                relay switching<br/>
    ///                           0 = allow, 1 = forbidden <br/>
    /// Z = 3 for solar<br/>
    ///     2 for heaters   <br/>
    ///     1 for filter<br/>
    ///     6 for filter with schedule times<br/>
    ///     5 for water heater (X = Yin time in hours, Y = Yout time in hours   OR    X = thermostat temperature)<br/>
    /// E =  0 for manual <br/>
    ///     1 for auto (condition) <br/>
    ///     2 for schedule<br/>
    /// </summary>
    [System.Runtime.InteropServices.Guid("D65393B9-23AB-4ba9-9359-81BF55DEBD63")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class sfExecutePump : sfPump, IMessageSoft
    {
        #region Constructors
        public sfExecutePump()
        {
            // This uses the same function code 0xb6 as sfResponsePump; only the frame type tells
            // the two apart.
            this.FieldFT = Const.FT_EXECUTE;
            this.FieldFC = new byte[] { 0xb6 };
        }

        public sfExecutePump(SeasonEnum season, int zone, int delay, int[] pumps)
        {
            FieldFT = Const.FT_EXECUTE;
            FieldFC = new byte[] { 0xb6 };
            base.Init(season, zone, delay, ref pumps);
        }

        private sfExecutePump(sfPump sn)
            : base(sn)
        {
        }
        #endregion
        /// <summary>
        /// Clone this message.
        /// </summary>
        /// <returns>Message.</returns>
        [System.Runtime.InteropServices.DispId(66)]
        public IMessage Clone()
        {
            // The clone is built through the constructor, so INFO is rebuilt from Season, Zone,
            // Delay and Pumps rather than copied.
            return new sfExecutePump(this.Season, this.Zone, this.Delay, this.Pumps);
        }

        /// <summary>
        /// String representation of this message.
        /// </summary>
        /// <returns>String.</returns>
        [System.Runtime.InteropServices.DispId(67)]
        public new string ToString()
        {
            return "sfExecutePump";
        }

        #region IMessageSoft Members

        [System.Runtime.InteropServices.DispId(68)]
        public IMessage Clone(byte[] pd)
        {
            // PD is assigned before INFO. INFO is a fresh copy, so the new message does not hold
            // this message's array.
            sfExecutePump msg = new sfExecutePump();
            msg.FieldPD = pd;

            byte[] info = null;
            if (this.FieldINFO != null)
            {
                info = new byte[this.FieldINFO.Length];
                for (int i = 0; i < this.FieldINFO.Length; i++)
                {
                    info[i] = this.FieldINFO[i];
                }
            }
            msg.FieldINFO = info;
            return msg;
        }


        [System.Runtime.InteropServices.DispId(69)]
        public bool IsValid(byte[] pd)
        {
            // A PD is accepted if its first byte is 2 to 5. Unlike sfExecuteActuator, 3 is also
            // accepted. pd must hold at least one byte.
            byte[] validPDs = new byte[] { 0x02, 0x03, 0x04, 0x05 };
            bool ret = false;
            for (int i = 0; i < validPDs.Length; i++)
            {
                if (validPDs[i] == pd[0])
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }
        #endregion
    }
}
