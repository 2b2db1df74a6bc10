/*
 * Builds the execute form of the contrast message, with FieldFC 222 and FieldPD {1}, for COM
 * callers.
 */
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo;

[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("D7BEDADD-B22A-43b2-90C4-33EE10409C47")]
public class ExecuteContrast : Contrast, IMessage, IParse
{
	public ExecuteContrast()
	{
		FieldFT = Const.FT_EXECUTE;
		FieldFC = new byte[] {222};
		FieldPD = new byte[] {1};
	}

	public ExecuteContrast(int val)
	{
		FieldFT = Const.FT_EXECUTE;
		FieldFC = new byte[] {222};
		FieldPD = new byte[] {1};
		Init(val);
	}

	private ExecuteContrast(Contrast sn)
		: base(sn)
	{
	}

	[DispId(50)]
	public IMessage Clone()
	{
		// Goes through the value constructor, so the clone's single FieldINFO byte is encoded
		// again from Value.
		return new ExecuteContrast(Value);
	}

	[DispId(51)]
	public new string ToString()
	{
		return "ExecuteContrast";
	}
}
