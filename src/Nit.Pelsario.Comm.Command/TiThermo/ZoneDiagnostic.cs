/*
 * Holds one zone's diagnostic (a zone number and six fault flags) and keeps the public fields and
 * the INFO bytes in step. Init, InitAsk and the FieldINFO setter all end in UpdateFieldINFO, which
 * re-encodes INFO from the fields and recomputes the checksum. The frame type chooses between a
 * one-byte ask layout holding only the zone and a seven-byte layout with one byte per flag.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
	[GuidAttribute("BA7E3D14-785F-4b72-8CB5-2A42B943F26C")]
  public class ZoneDiagnostic : Message, IMessage
	{
		[DispId(46)]
		public int Zone;
		[DispId(47)]
		public bool ActuatorKO;
		[DispId(48)]
		public bool SlaveKO;
		[DispId(49)]
		public bool TempKO;

		[DispId(30)]
		public bool EEpromKO;
		[DispId(31)]
		public bool PumpKO;
		[DispId(32)]
		public bool SondaNR;

    public ZoneDiagnostic()
    {
    }

		[DispId(40)]
		public void Init(
			int zone,
			bool actuatorKO,
			bool slaveKO,
			bool tempKO,
			bool eepromKO,
			bool pumpKO,
			bool sondaNR)
		{
			this.Zone = zone;
			this.ActuatorKO = actuatorKO;
			this.SlaveKO = slaveKO;
			this.TempKO = tempKO;
			this.EEpromKO = eepromKO;
			this.PumpKO = pumpKO;
			this.SondaNR = sondaNR;
			UpdateFieldINFO();
		}

		[DispId(41)]
		public void InitAsk(int zone)
		{
			// Only the zone changes. The flags keep their previous values, and the ask layout does
			// not encode them.
			this.Zone = zone;
			UpdateFieldINFO();
		}

    [DispId(43)]
    public new IMessage Clone()
    {
			return new ZoneDiagnostic(this);
    }

    [DispId(44)]
    public new String ToString()
    {
      return "ZoneDiagnostic";
    }

    [DispId(45)]
    public new byte[] FieldINFO
    {
      get
      {
        return base.FieldINFO;
      }
      set
      {
        base.FieldINFO = value;
				// Null or empty input leaves the fields unchanged, and a single byte sets only
				// Zone. Longer values read offsets 1 to 6 as flags, where any nonzero byte counts
				// as true.
				if (value != null)
				{
					if (value.Length >= 1)
					{
						this.Zone = value[0];
						if (value.Length > 1)
						{
							this.ActuatorKO = (value[1] == 0x00 ? false : true);
							this.SlaveKO = (value[2] == 0x00 ? false : true);
							this.TempKO = (value[3] == 0x00 ? false : true);
							this.EEpromKO = (value[4] == 0x00 ? false : true);
							this.PumpKO = (value[5] == 0x00 ? false : true);
							this.SondaNR = (value[6] == 0x00 ? false : true);
						}
					}
				}
        // INFO is re-encoded from the fields, so flag bytes are normalised. In a non-ask frame,
        // assigning { 3, 0x05, 0, 0, 0, 0, 0 } sets Zone 3 and ActuatorKO, and INFO becomes { 3,
        // 0x01, 0, 0, 0, 0, 0 }.
        UpdateFieldINFO();
      }
    }

    protected ZoneDiagnostic(ZoneDiagnostic sn)
    {
      // FieldFT is copied first, so the FieldINFO assignment re-encodes with the source's layout.
      // FieldFCS is assigned afterwards and replaces the checksum computed during that assignment.
      this.FieldFT = sn.FieldFT;
      this.FieldFC = sn.FieldFC;
      this.FieldPD = sn.FieldPD;
      this.FieldINFO = sn.FieldINFO;
      this.FieldFCS = sn.FieldFCS;
    }

    protected void UpdateFieldINFO()
    {
      if (base.FieldFT == Const.FT_ASK)
      {
        base.FieldINFO = new byte[1] { 0x00 };

				// The byte cast keeps only the low eight bits of Zone, e.g. 260 is sent as 4.
				base.FieldINFO[0] = (byte)this.Zone;
			}
			else
			{
				base.FieldINFO = new byte[7] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

				base.FieldINFO[0] = (byte)this.Zone;
				base.FieldINFO[1] = (byte)(this.ActuatorKO ? 0x01 : 0x00);
				base.FieldINFO[2] = (byte)(this.SlaveKO ? 0x01 : 0x00);
				base.FieldINFO[3] = (byte)(this.TempKO ? 0x01 : 0x00);
				base.FieldINFO[4] = (byte)(this.EEpromKO ? 0x01 : 0x00);
				base.FieldINFO[5] = (byte)(this.PumpKO ? 0x01 : 0x00);
				base.FieldINFO[6] = (byte)(this.SondaNR ? 0x01 : 0x00);
      }
      base.CalculateFCS();
    }

  }
}
