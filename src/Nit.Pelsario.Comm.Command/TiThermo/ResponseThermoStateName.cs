/*
 * Builds the response form of the state-name message with FieldFC 214 and FieldPD {5, 0, 1};
 * ThermoStateName overwrites that last byte with the encoded FieldINFO length.
 */
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo;

[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("FE7AF1FE-CE5E-41e3-9A8B-E32A72411A59")]
public class ResponseThermoStateName : ThermoStateName, IMessage, IParse
{
	public ResponseThermoStateName()
	{
		FieldFT = Const.FT_RESPONSE;
		FieldFC = new byte[] {214};
		FieldPD = new byte[] {5, 0, 1};
	}

	public ResponseThermoStateName(int stateNum, string name)
	{
		FieldFT = Const.FT_RESPONSE;
		FieldFC = new byte[] {214};
		FieldPD = new byte[] {5, 0, 1};
		Init(stateNum, name);
	}

	private ResponseThermoStateName(ThermoStateName sn)
		: base(sn)
	{
	}

	[DispId(50)]
	public IMessage Clone()
	{
		// Rebuilds from StateNum and Name, so the name is encoded again and capped at 14
		// characters.
		return new ResponseThermoStateName(StateNum, Name);
	}

	[DispId(51)]
	public new string ToString()
	{
		return "ResponseThermoStateName";
	}
}
