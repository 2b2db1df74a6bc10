/*
 * Response form of the zone diagnostic message. Both constructors set the response frame type,
 * function code and a three-byte PD whose last byte, 7, is the INFO length. The valued constructor
 * passes the zone and six flags to Init, which encodes them one byte each.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
	[GuidAttribute("0762631C-4992-4678-9C81-D5E3531BCA5D"),
	ClassInterface(ClassInterfaceType.AutoDual)]
	public class ResponseZoneDiagnostic : ZoneDiagnostic, IMessage
  {
    public ResponseZoneDiagnostic()
    {
      FieldFT = Const.FT_RESPONSE;
      FieldFC = new byte[1] { 0xDD };
      FieldPD = new byte[3] { 0x05, 0x00, 0x07 };
    }

    public ResponseZoneDiagnostic(int zone, bool actuatorKO, bool slaveKO, bool tempKO, bool eepromKO, bool pumpKO, bool sondaNR)
    {
      FieldFT = Const.FT_RESPONSE;
      FieldFC = new byte[1] { 0xDD };
			FieldPD = new byte[3] { 0x05, 0x00, 0x07 };
			Init(zone, actuatorKO, slaveKO, tempKO, eepromKO, pumpKO, sondaNR);
    }

		[DispId(50)]
		public new IMessage Clone()
		{
			// The clone is rebuilt from the public fields, so its INFO is re-encoded from them and
			// every flag byte comes out as 0 or 1.
			return new ResponseZoneDiagnostic(this.Zone, this.ActuatorKO, this.SlaveKO, this.TempKO, this.EEpromKO, this.PumpKO, this.SondaNR);
		}

		[DispId(51)]
		public new String ToString()
		{
			return "ResponseZoneDiagnostic";
		}

		private ResponseZoneDiagnostic(ZoneDiagnostic sn)
			: base(sn)
		{
		}
	}
}
