/*
 * Execute form of the 0xB5 actuator message on the sfActuator base. Its constructors set frame
 * type and function code but never FieldPD. Clone(byte[]) makes a new instance with a given PD and
 * this message's information bytes. IsValid accepts a PD whose first byte is 0x02, 0x04 or 0x05.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    /// <summary>
    /// execute actuator command
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("2D2BAF9F-B2A5-459c-A2FA-C72E4F76B289")]
    public class sfExecuteActuator : sfActuator, IMessageSoft, IMessage, IParse
    {
        /// <summary>
        /// constructor
        /// </summary>
        public sfExecuteActuator()
        {
            base.FieldFT = Const.FT_EXECUTE;
            base.FieldFC = new byte[] { 0xB5 };
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="season">season</param>
        /// <param name="zone">zone</param>
        /// <param name="actuatorType">actuator type</param>
        /// <param name="actuators">actuators</param>
        public sfExecuteActuator(SeasonEnum season, int zone, ActuatorTypeEnum actuatorType, int[] actuators)
        {
            base.FieldFT = Const.FT_EXECUTE;
            base.FieldFC = new byte[] { 0xB5 };
            // FieldFT is set first so Init builds the execute layout.
            Init(season, zone, actuatorType, ref actuators);
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="sn"></param>
        private sfExecuteActuator(sfActuator sn)
            : base(sn)
        {
        }

        /// <summary>
        /// clone
        /// </summary>
        /// <returns></returns>
        [DispId(66)]
        public new IMessage Clone()
        {
            // The clone shares this message's Actuators array, since Init stores the reference
            // rather than copying it.
            return new sfExecuteActuator(Season, Zone, ActuatorType, Actuators);
        }

        /// <summary>
        /// reture message ToString
        /// </summary>
        /// <returns></returns>
        [DispId(67)]
        public new string ToString()
        {
            return "sfExecuteActuator";
        }

        /// <summary>
        /// create message by PD field
        /// </summary>
        /// <param name="pd"></param>
        /// <returns></returns>
        [DispId(68)]
        public new IMessage Clone(byte[] pd)
        {
            // The new instance already carries FT_EXECUTE, so the FieldINFO assignment below
            // parses and rebuilds in the execute layout.
            sfExecuteActuator msn = new sfExecuteActuator();
            // Stored as given, not copied; the rebuild that follows leaves it alone because
            // sfActuator.UpdateFieldINFO never writes FieldPD.
            msn.FieldPD = pd;
            byte[] info = null;
            // With a null FieldINFO, info stays null, nothing is parsed, and the new message is
            // rebuilt from its defaults: the default season and zone 0.
            if (FieldINFO != null)
            {
                // Copied element by element so the new message is not handed this message's array.
                info = new byte[FieldINFO.Length];
                for (int i = 0; i < FieldINFO.Length; i++)
                {
                    info[i] = FieldINFO[i];
                }
            }
            msn.FieldINFO = info;
            return msn;
        }

        /// <summary>
        /// PD is valid
        /// </summary>
        /// <param name="pd"></param>
        /// <returns></returns>
        [DispId(69)]
        public bool IsValid(byte[] pd)
        {
            // Only pd[0] is checked; a null or empty pd throws rather than returning false. {0x05,
            // 0x00, 0x05} passes, {0x03} does not.
            byte[] validValue = new byte[] { 0x02, 0x04, 0x05 };
            bool isValid = false;
            for (int i = 0; i < validValue.Length; i++)
            {
                if (validValue[i] == pd[0])
                {
                    isValid = true;
                    break;
                }
            }
            return isValid;
        }
    }
}
