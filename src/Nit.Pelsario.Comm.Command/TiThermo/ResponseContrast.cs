/*
 * Builds the response form of the contrast message, with FieldFC 222 and FieldPD {1}, for COM
 * callers.
 */
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo;

[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("9D048633-18C3-4a39-87F0-2EC13FA9AED7")]
public class ResponseContrast : Contrast, IMessage, IParse
{
	public ResponseContrast()
	{
		FieldFT = Const.FT_RESPONSE;
		FieldFC = new byte[] {222};
		FieldPD = new byte[] {1};
	}

	public ResponseContrast(int val)
	{
		FieldFT = Const.FT_RESPONSE;
		FieldFC = new byte[] {222};
		FieldPD = new byte[] {1};
		Init(val);
	}

	private ResponseContrast(Contrast sn)
		: base(sn)
	{
	}

	[DispId(50)]
	public IMessage Clone()
	{
		// Goes through the value constructor, so the clone's single FieldINFO byte is encoded
		// again from Value.
		return new ResponseContrast(Value);
	}

	[DispId(51)]
	public new string ToString()
	{
		return "ResponseContrast";
	}
}
