/*
 * Builds the ask form of the contrast message for COM callers, with fixed dispatch ids for Clone
 * and ToString.
 */
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo;

[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("815A38CC-E5BC-41d8-B124-61353064F031")]
public class AskContrast : Contrast, IMessage, IParse
{
	public AskContrast()
	{
		FieldFT = Const.FT_ASK;
		FieldFC = new byte[] {222};
		FieldPD = new byte[] {0};
		// FieldFT must be the ask type before this call, so Contrast clears FieldINFO instead of
		// encoding Value.
		InitAsk();
	}

	private AskContrast(Contrast sn)
		: base(sn)
	{
	}

	[DispId(50)]
	public IMessage Clone()
	{
		return new AskContrast();
	}

	[DispId(51)]
	public new string ToString()
	{
		return "AskContrast";
	}
}
