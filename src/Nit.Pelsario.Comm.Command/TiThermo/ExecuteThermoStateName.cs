/*
 * Builds the execute form of the state-name message with FieldFC 214 and FieldPD {5, 0, 1};
 * ThermoStateName overwrites that last byte with the encoded FieldINFO length.
 */
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo;

[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("D952A685-9419-4109-96DD-308B0FCF5B5A")]
public class ExecuteThermoStateName : ThermoStateName, IMessage, IParse
{
	public ExecuteThermoStateName()
	{
		FieldFT = Const.FT_EXECUTE;
		FieldFC = new byte[] {214};
		FieldPD = new byte[] {5, 0, 1};
	}

	public ExecuteThermoStateName(int stateNum, string name)
	{
		FieldFT = Const.FT_EXECUTE;
		FieldFC = new byte[] {214};
		FieldPD = new byte[] {5, 0, 1};
		// Names longer than 14 characters are cut to 14 here.
		Init(stateNum, name);
	}

	private ExecuteThermoStateName(ThermoStateName sn)
		: base(sn)
	{
	}

	[DispId(50)]
	public IMessage Clone()
	{
		return new ExecuteThermoStateName(StateNum, Name);
	}

	[DispId(51)]
	public new string ToString()
	{
		return "ExecuteThermoStateName";
	}
}
