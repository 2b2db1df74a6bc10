/*
 * Builds the ask form of the state-name message, with FieldFC 214 and FieldPD {1}; the state
 * number to ask about goes through ThermoStateName.InitAsk.
 */
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo;

[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("B9AFF732-EAC3-407b-9500-E705455F2EB2")]
public class AskThermoStateName : ThermoStateName, IMessage, IParse
{
	public AskThermoStateName()
	{
		FieldFT = Const.FT_ASK;
		FieldFC = new byte[] {214};
		FieldPD = new byte[] {1};
	}

	public AskThermoStateName(int stateNum)
	{
		FieldFT = Const.FT_ASK;
		FieldFC = new byte[] {214};
		FieldPD = new byte[] {1};
		// In the ask branch only the state number is encoded, as one byte: state 3 gives FieldINFO
		// {3}.
		InitAsk(stateNum);
	}

	private AskThermoStateName(ThermoStateName sn)
		: base(sn)
	{
	}

	[DispId(50)]
	public IMessage Clone()
	{
		return new AskThermoStateName(this);
	}

	[DispId(51)]
	public new string ToString()
	{
		return "AskThermoStateName";
	}
}
