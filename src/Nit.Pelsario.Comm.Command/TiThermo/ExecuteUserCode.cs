/*
 * Builds the execute form of the user-code message: FieldFC 210 and FieldPD {6, 0, 6}, whose
 * trailing 6 matches the six-byte FieldINFO that UserCode builds.
 */
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo;

[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("92DD5C85-ECA8-47a0-87CA-5195FB5EC825")]
public class ExecuteUserCode : UserCode, IMessage, IParse
{
	public ExecuteUserCode()
	{
		FieldFT = Const.FT_EXECUTE;
		FieldFC = new byte[] {210};
		FieldPD = new byte[] {6, 0, 6};
	}

	public ExecuteUserCode(bool enabled, string code)
	{
		FieldFT = Const.FT_EXECUTE;
		FieldFC = new byte[] {210};
		FieldPD = new byte[] {6, 0, 6};
		// Init pads or cuts the code to five characters, so Code may differ from the argument.
		Init(enabled, code);
	}

	private ExecuteUserCode(UserCode sn)
		: base(sn)
	{
	}

	[DispId(50)]
	public IMessage Clone()
	{
		return new ExecuteUserCode(Enabled, Code);
	}

	[DispId(51)]
	public new string ToString()
	{
		return "ExecuteUserCode";
	}
}
