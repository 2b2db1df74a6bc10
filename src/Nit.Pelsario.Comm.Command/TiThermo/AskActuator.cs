using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    /// <summary>
    /// ask actuator command
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("DB8CBE77-B226-47de-A0FE-2F40EA38AB62")]
    public class AskActuator : Actuator, IMessage, IParse
    {
        /// <summary>
        /// constructor
        /// </summary>
        public AskActuator()
        {
            // FT is set before anything else so every later INFO rebuild uses the ask layout.
            base.FieldFT = Const.FT_ASK;
            base.FieldFC = new byte[] { 0xB5 };
            // INFO stays null here until InitAsk runs or FieldINFO is set.
            base.FieldPD = new byte[] { 0x02 };
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="season">season</param>
        /// <param name="zone">zone</param>
        public AskActuator(SeasonEnum season, int zone)
        {
            base.FieldFT = Const.FT_ASK;
            base.FieldFC = new byte[] { 0xB5 };
            base.FieldPD = new byte[] { 0x02 };
            // Runs after FT is ask, so INFO becomes season and zone.
            InitAsk(season, zone);
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="sn"></param>
        private AskActuator(Actuator sn)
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
            // Only season and zone are carried over; InitAsk clears any received type and actuator
            // list.
            return new AskActuator(Season, Zone);
        }

        /// <summary>
        /// reture message ToString
        /// </summary>
        /// <returns></returns>
        [DispId(51)]
        public new string ToString()
        {
            return "AskActuator";
        }
    }
}
