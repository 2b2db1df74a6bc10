/*
 * Response form of the scenario message. Both constructors set the response frame type, function
 * code and a three-byte PD whose last byte is the INFO length, 2 + 3 * 33 = 101. The valued
 * constructor then encodes season, number and temperatures through Init.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
	[ClassInterface(ClassInterfaceType.AutoDual),
	GuidAttribute("FD1D1966-11F1-4f72-9911-8364A9E9D672")]
  public class ResponseScenario : Scenario, IMessage
  {
		public ResponseScenario()
		{
			FieldFT = Const.FT_RESPONSE;
			FieldFC = new byte[1] { 0xB3 };
			FieldPD = new byte[3] { 0x05, 0x00, (byte)(2 + (3 * 33)) };
		}

		public ResponseScenario(SeasonEnum season, int scenarioNum, Single[] temperatures)
    {
			FieldFT = Const.FT_RESPONSE;
			FieldFC = new byte[1] { 0xB3 };
			FieldPD = new byte[3] { 0x05, 0x00, (byte)(2 + (3 * 33)) };

			Init(season, scenarioNum, ref temperatures);
    }

		[DispId(50)]
		public new IMessage Clone()
		{
			// The clone comes from the base copy constructor, which copies FT before INFO, so the
			// INFO setter decodes and re-encodes with the 101-byte layout.
			return new ResponseScenario(this);
		}

		[DispId(51)]
		public new String ToString()
		{
			return "ResponseScenario";
		}

		private ResponseScenario(Scenario sn)
			: base(sn)
    {
    }

  }
}
