/*
 * Execute form of the scenario message. Both constructors set the frame type, function code and a
 * three-byte PD whose last byte is the full INFO length, 2 + 3 * 33 = 101. The valued constructor
 * then encodes season, number and temperatures through Init.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
  [GuidAttribute("65334390-7A37-40bc-84EF-88EED6D05A63"),
  ClassInterface(ClassInterfaceType.AutoDual)]
  public class ExecuteScenario : Scenario, IMessage
  {
    public ExecuteScenario()
    {
			FieldFT = Const.FT_EXECUTE;
			FieldFC = new byte[1] { 0xB3 };
			FieldPD = new byte[3] { 0x05, 0x00, (byte)(2 + (3 * 33)) };
    }

		public ExecuteScenario(SeasonEnum season, int scenarioNum, Single[] temperatures)
    {
			FieldFT = Const.FT_EXECUTE;
			FieldFC = new byte[1] { 0xB3 };
			FieldPD = new byte[3] { 0x05, 0x00, (byte)(2 + (3 * 33)) };

			Init(season, scenarioNum, ref temperatures);
    }

    [DispId(50)]
    public new IMessage Clone()
    {
			// Init stores the given array as Temperatures, so the clone's Temperatures is the same
			// array object as this one's. Its INFO is encoded into a new array.
			return new ExecuteScenario(this.Season, this.ScenarioNum, this.Temperatures);
    }

    [DispId(51)]
    public new String ToString()
    {
      return "ExecuteScenario";
    }

    private ExecuteScenario(Scenario sn)
      : base(sn)
    {
    }

  }
}
