/*
 * Holds a scenario (season, number and 3 * 33 temperatures) and keeps those fields and the INFO
 * bytes in step. Init, InitAsk and the FieldINFO setter all end in UpdateFieldINFO, which
 * re-encodes INFO from the fields and recomputes the checksum. The frame type, set by the subclass
 * constructor, chooses between the two-byte ask layout and the 101-byte layout. Each temperature
 * travels as one byte in half-unit steps.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
  [GuidAttribute("EE729F40-1588-40e2-AEC7-0504E0505F34")]
  public class Scenario : Message, IMessage
  {
    [DispId(46)]
    public SeasonEnum Season;
    [DispId(47)]
    public int ScenarioNum;
    [DispId(48)]
    public Single[] Temperatures;

    public Scenario()
    {
    }

    [DispId(40)]
    public void Init(
      SeasonEnum season,
      int scenarioNum,
      ref Single[] temperatures)
    {
      this.Season = season;
      this.ScenarioNum = scenarioNum;
      // The array is stored as given, so later changes to the caller's array show in Temperatures
      // but reach INFO only when UpdateFieldINFO runs again.
      this.Temperatures = temperatures;
      UpdateFieldINFO();
    }

    [DispId(41)]
    public void InitAsk(
      SeasonEnum season,
      int scenarioNum)
    {
      this.Season = season;
      this.ScenarioNum = scenarioNum;
      this.Temperatures = null;
      UpdateFieldINFO();
    }

    [DispId(43)]
    public new IMessage Clone()
    {
      return new Scenario(this);
    }

    [DispId(44)]
    public new String ToString()
    {
      return "Scenario";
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
        if (value != null)
        {
          // A value of 101 or more bytes sets all fields. A value of exactly 2 bytes sets season
          // and number and keeps Temperatures. Any other length, or null, leaves the fields as
          // they were.
          if (value.Length >= (2 + 3 * 33))
          {
            this.Season = (SeasonEnum)(value[0]);
            this.ScenarioNum = value[1];
            this.Temperatures = new Single[3 * 33];
            int loop = 2;
            for (int i = 0; i < this.Temperatures.Length; i++)
            {
              // Each byte is halved, e.g. 43 decodes to 21.5. Bytes after offset 100 are ignored.
              this.Temperatures[i] = (Single)(value[loop] / 2.0);
              loop++;
            }
          }
          else if (value.Length == 2)
          {
            this.Season = (SeasonEnum)(value[0]);
            this.ScenarioNum = value[1];
          }
        }
        // INFO is then re-encoded from the fields, so an assigned value whose length fits neither
        // case is replaced by the encoding of the previous fields.
        UpdateFieldINFO();
      }
    }

    protected Scenario(Scenario sn)
    {
      // FieldFT must be set before FieldINFO, because the INFO setter re-encodes according to the
      // frame type.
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
        base.FieldINFO = new byte[2] { 0x00, 0x00 };

        base.FieldINFO[0] = (byte)this.Season;
        base.FieldINFO[1] = (byte)this.ScenarioNum;
      }
      else
      {
        // The full layout is 101 bytes. With Temperatures null, the 99 temperature bytes stay
        // zero.
        base.FieldINFO = new byte[2 + 3 * 33];
        base.FieldINFO[0] = (byte)this.Season;
        base.FieldINFO[1] = (byte)this.ScenarioNum;
        if (this.Temperatures != null)
        {
          int loop = 2;
          for (int i = 0; i < this.Temperatures.Length; i++)
          {
            // Each temperature is doubled and truncated to a byte, e.g. 21.5 gives 43, while 21.3
            // gives 42, which decodes back as 21.0.
            base.FieldINFO[loop] = (byte)(this.Temperatures[i] * 2.0);
            loop++;
          }
        }
      }
      base.CalculateFCS();
    }
  }
}
