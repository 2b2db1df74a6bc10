/*
 * Builds the ask form of the user-code message for COM callers, with FieldFC 210 and FieldPD {0}.
 */
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo;

[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("E8486C58-7ED0-4254-B602-AB1534B3DD5C")]
public class AskUserCode : UserCode, IMessage, IParse
{
	public AskUserCode()
	{
		FieldFT = Const.FT_ASK;
		FieldFC = new byte[] {210};
		FieldPD = new byte[] {0};
		// Runs after FieldFT is set, so UserCode leaves FieldINFO null.
		InitAsk();
	}

	private AskUserCode(UserCode sn)
		: base(sn)
	{
	}

	[DispId(50)]
	public IMessage Clone()
	{
		return new AskUserCode();
	}

	[DispId(51)]
	public new string ToString()
	{
		return "AskUserCode";
	}
}
