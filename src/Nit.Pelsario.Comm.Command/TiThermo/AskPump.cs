using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    /// <summary>
    /// ask pum command
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("998BD1A3-7245-4b02-80E4-D0570926E12A")]
    public class AskPump : Pump, IMessage, IParse
    {
        /// <summary>
        /// constructor
        /// </summary>
        public AskPump()
        {
            base.FieldFT = Const.FT_ASK;
            base.FieldFC = new byte[] { 0xB6 };
            // INFO stays null here until InitAsk runs or FieldINFO is set.
            base.FieldPD = new byte[] { 0x02 };
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="season">season</param>
        /// <param name="zone">zone</param>
        public AskPump(SeasonEnum season, int zone)
        {
            base.FieldFT = Const.FT_ASK;
            base.FieldFC = new byte[] { 0xB6 };
            base.FieldPD = new byte[] { 0x02 };
            // Runs after FT, FC and PD are set.
            InitAsk(season, zone);
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="sn"></param>
        private AskPump(Pump sn)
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
            // Only Season and Zone are passed on to the clone.
            return new AskPump(Season, Zone);
        }

        /// <summary>
        /// reture message ToString
        /// </summary>
        /// <returns></returns>
        [DispId(51)]
        public new string ToString()
        {
            return "AskPump";
        }
    }
}
