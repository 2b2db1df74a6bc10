using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    /// <summary>
    /// execute actuator command
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("B5F21761-376B-4ab9-9521-C88FFB34D99C")]
    public class ExecuteActuator : Actuator, IMessage, IParse
    {
        /// <summary>
        /// constructor
        /// </summary>
        public ExecuteActuator()
        {
            base.FieldFT = Const.FT_EXECUTE;
            base.FieldFC = new byte[] { 0xB5 };
            base.FieldPD = new byte[] { 0x05, 0x00, 0x0C };
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="season">season</param>
        /// <param name="zone">zone</param>
        /// <param name="actuatorType">actuator type</param>
        /// <param name="actuators">actuators</param>
        public ExecuteActuator(SeasonEnum season, int zone, ActuatorTypeEnum actuatorType, int[] actuators)
        {
            // FT, FC and PD are set before Init so they are in place when Init builds the message.
            base.FieldFT = Const.FT_EXECUTE;
            base.FieldFC = new byte[] { 0xB5 };
            base.FieldPD = new byte[] { 0x05, 0x00, 0x0C };
            Init(season, zone, actuatorType, ref actuators);
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="sn"></param>
        private ExecuteActuator(Actuator sn)
            : base(sn)
        {
        }

        /// <summary>
        /// clone
        /// </summary>
        /// <returns></returns>
        [DispId(50)]
        public new IMessage Clone()
        {
            // Rebuilds through the public constructor from the current properties. The clone gets
            // the execute header, and INFO is produced again by Init instead of being copied.
            return new ExecuteActuator(Season, Zone, ActuatorType, Actuators);
        }

        /// <summary>
        /// reture message ToString
        /// </summary>
        /// <returns></returns>
        [DispId(51)]
        public new string ToString()
        {
            return "ExecuteActuator";
        }
    }
}
