/*
 * Builds the ask form of the contact message for COM callers; Clone copies it through Contact's
 * protected constructor.
 */
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo;

[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("DB5FE797-BD2F-4505-9566-440E36D77856")]
public class AskContact : Contact, IMessage, IParse
{
	public AskContact()
	{
		FieldFT = Const.FT_ASK;
		FieldFC = new byte[] {219};
		FieldPD = new byte[] {0};
		// FieldFT is already the ask type here, so Contact's rebuild leaves FieldINFO null.
		InitAsk();
	}

	private AskContact(Contact sn)
		: base(sn)
	{
	}

	[DispId(50)]
	public IMessage Clone()
	{
		return new AskContact(this);
	}

	[DispId(51)]
	public new string ToString()
	{
		return "AskContact";
	}
}
