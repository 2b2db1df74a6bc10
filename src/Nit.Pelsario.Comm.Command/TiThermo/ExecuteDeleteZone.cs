/*
 * Builds an execute-type frame with function code 0x20 and a single PD byte; the zone number goes
 * to the inherited DeleteZone Init.
 */
using System;
using System.Runtime.InteropServices;
using Nit.Pelsario.Comm.Command;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("44E9C6E3-E85C-4c57-9027-144D7372E05D")]
    public class ExecuteDeleteZone : DeleteZone, IMessage, IParse
    {
        /// <summary>
        /// Init is not called here, so no zone is passed in.
        /// </summary>
        public ExecuteDeleteZone()
        {
            FieldFT  = Const.FT_EXECUTE;
            FieldFC  = new byte[] {0x20}; //32
            FieldPD  = new byte[] {0x01};
        }

        public ExecuteDeleteZone(int zone)
        {
            FieldFT  = Const.FT_EXECUTE;
            FieldFC  = new byte[] {0x20}; //32
            FieldPD  = new byte[] {0x01};
            Init(zone);
        }

        private ExecuteDeleteZone(DeleteZone sn) : base(sn)
        {
        }

        [DispId(50)]
        public new IMessage Clone()
        {
            // Rebuilds through the int constructor, so only Zone carries over and the header
            // fields come from that constructor, not from this instance.
            return new ExecuteDeleteZone(this.Zone);
        }

        [DispId(51)]
        public new string ToString()
        {
            return "ExecuteDeleteZone";
        }
    }
}
