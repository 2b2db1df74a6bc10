/*
 * Builds the response form of the user-code message: FieldFC 210 and FieldPD {6, 0, 6}, whose
 * trailing 6 matches the six-byte FieldINFO that UserCode builds.
 */
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo;

[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("7C140B4E-4575-4ecd-988A-02716B23639C")]
public class ResponseUserCode : UserCode, IMessage, IParse
{
	public ResponseUserCode()
	{
		FieldFT = Const.FT_RESPONSE;
		FieldFC = new byte[] {210};
		FieldPD = new byte[] {6, 0, 6};
	}

	public ResponseUserCode(bool enabled, string code)
	{
		FieldFT = Const.FT_RESPONSE;
		FieldFC = new byte[] {210};
		FieldPD = new byte[] {6, 0, 6};
		Init(enabled, code);
	}

	private ResponseUserCode(UserCode sn)
		: base(sn)
	{
	}

	[DispId(50)]
	public IMessage Clone()
	{
		// Rebuilds from Enabled and Code, which are already padded to five characters.
		return new ResponseUserCode(Enabled, Code);
	}

	[DispId(51)]
	public new string ToString()
	{
		return "ResponseUserCode";
	}
}
