/*
 * Builds the response form of the contact message; the trailing 99 in FieldPD matches the 99-byte
 * FieldINFO that Contact builds.
 */
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo;

[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("7CF97FF5-86F0-439d-8AF6-30C2BFD2F750")]
public class ResponseContact : Contact, IMessage, IParse
{
	public ResponseContact()
	{
		FieldFT = Const.FT_RESPONSE;
		FieldFC = new byte[] {219};
		FieldPD = new byte[] {5, 0, 99};
	}

	public ResponseContact(int[] Contacts)
	{
		FieldFT = Const.FT_RESPONSE;
		FieldFC = new byte[] {219};
		FieldPD = new byte[] {5, 0, 99};
		// FieldFT is already the response type, so Init fills the 99-byte FieldINFO from the given
		// array.
		Init(ref Contacts);
	}

	private ResponseContact(Contact sn)
		: base(sn)
	{
	}

	[DispId(50)]
	public IMessage Clone()
	{
		return new ResponseContact(Contacts);
	}

	[DispId(51)]
	public new string ToString()
	{
		return "ResponseContact";
	}
}
