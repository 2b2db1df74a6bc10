/*
 * Request message for one scenario. Both constructors set the ask frame type, function code and
 * one-byte PD. The valued constructor then calls InitAsk, which clears Temperatures and encodes
 * season and number as a two-byte INFO.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
  [GuidAttribute("1ED0708A-4F1C-42b6-8E8B-F812CB0B22A7"),
  ClassInterface(ClassInterfaceType.AutoDual)]
  public class AskScenario : Scenario, IMessage
  {
    public AskScenario()
    {
      FieldFT = Const.FT_ASK;
      FieldFC = new byte[1] { 0xB3 };
      FieldPD = new byte[1] { 0x02 };
    }

    public AskScenario(
      SeasonEnum season,
      int scenarioNum)
    {
      FieldFT = Const.FT_ASK;
      FieldFC = new byte[1] { 0xB3 };
      FieldPD = new byte[1] { 0x02 };
      InitAsk(season, scenarioNum);
    }

    [DispId(50)]
    public new IMessage Clone()
    {
      // Passing only season and number reproduces the whole ask INFO, since those are its only two
      // bytes.
      return new AskScenario(this.Season, this.ScenarioNum);
    }

    [DispId(51)]
    public new String ToString()
    {
      return "AskScenario";
    }

    private AskScenario(Scenario sn)
      : base(sn)
    {
    }

  }
}
