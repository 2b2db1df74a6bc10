using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    /// <summary>
    /// execute pump command
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("A07A7A7C-8A23-4ddc-B651-4C03C7CAD14C")]
    public class ExecutePump : Pump, IMessage, IParse
    {
        /// <summary>
        /// constructor
        /// </summary>
        public ExecutePump()
        {
            // Frame type, function code 0xB6 and PD are set here and again in the parameterised
            // constructor. A change to either value must be made in both places.
            base.FieldFT = Const.FT_EXECUTE;
            base.FieldFC = new byte[] { 0xB6 };
            base.FieldPD = new byte[] { 0x05, 0x00, 0x0C };
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="season">season</param>
        /// <param name="zone">zone</param>
        /// <param name="delay">delay</param>
        /// <param name="pumps">pumps</param>
        public ExecutePump(SeasonEnum season, int zone, int delay, int[] pumps)
        {
            base.FieldFT = Const.FT_EXECUTE;
            base.FieldFC = new byte[] { 0xB6 };
            base.FieldPD = new byte[] { 0x05, 0x00, 0x0C };
            // The fields are set before Init, so Init runs with the execute frame type already in
            // place.
            Init(season, zone, delay, ref pumps);
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="sn"></param>
        private ExecutePump(Pump sn)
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
            // Clone rebuilds the copy from Season, Zone, Delay and Pumps through the public
            // constructor. It does not copy the raw fields.
            return new ExecutePump(Season, Zone, Delay, Pumps);
        }

        /// <summary>
        /// reture message ToString
        /// </summary>
        /// <returns></returns>
        [DispId(51)]
        public new string ToString()
        {
            return "ExecutePump";
        }
    }
}
