/*
 * Response form of the 0xB5 actuator message on the sfActuator base. Its constructors set frame
 * type and function code but no PD. Clone(byte[]) builds a response with a given PD and this
 * message's information bytes. IsValid checks a PD's first byte against 0x02, 0x04 and 0x05.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    /// <summary>
    /// response actuator command
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("EDEC842A-D331-4171-8631-E29504798D74")]
    public class sfResponseActuator : sfActuator, IMessageSoft, IMessage, IParse
    {
        /// <summary>
        /// constructor
        /// </summary>
        public sfResponseActuator()
        {
            base.FieldFT = Const.FT_RESPONSE;
            base.FieldFC = new byte[] { 0xB5 };
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="season">season</param>
        /// <param name="zone">zone</param>
        /// <param name="actuatorType">actuator type</param>
        /// <param name="actuators">actuators</param>
        public sfResponseActuator(SeasonEnum season, int zone, ActuatorTypeEnum actuatorType, int[] actuators)
        {
            base.FieldFT = Const.FT_RESPONSE;
            base.FieldFC = new byte[] { 0xB5 };
            // FieldFT is the response type before Init runs, so the non-ask layout is written.
            Init(season, zone, actuatorType, ref actuators);
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="sn"></param>
        private sfResponseActuator(sfActuator sn)
            : base(sn)
        {
        }

        /// <summary>
        /// clone
        /// </summary>
        /// <returns></returns>
        [DispId(62)]
        public new IMessageSoft Clone()
        {
            // The clone shares the Actuators array with this message, since Init keeps the
            // reference.
            return new sfResponseActuator(Season, Zone, ActuatorType, Actuators);
        }

        /// <summary>
        /// reture message ToString
        /// </summary>
        /// <returns></returns>
        [DispId(63)]
        public new string ToString()
        {
            return "sfResponseActuator";
        }

        /// <summary>
        /// create message by PD field
        /// </summary>
        /// <param name="pd"></param>
        /// <returns></returns>
        [DispId(64)]
        public new IMessage Clone(byte[] pd)
        {
            // The new instance already has FT_RESPONSE, so the FieldINFO assignment below parses
            // and rebuilds as a response.
            sfResponseActuator msn = new sfResponseActuator();
            // Stored as passed; the following rebuild does not write FieldPD, so this value stays.
            msn.FieldPD = pd;
            byte[] info = null;
            // A null FieldINFO leaves info null; the setter then parses nothing and rebuilds two
            // bytes from the default season and zone 0.
            if (FieldINFO != null)
            {
                // Copied element by element so the new message does not receive this message's
                // array.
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
        [DispId(65)]
        public bool IsValid(byte[] pd)
        {
            // Only the first byte is read; a null or empty pd throws. {0x04} is accepted, {0x03}
            // is rejected.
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
