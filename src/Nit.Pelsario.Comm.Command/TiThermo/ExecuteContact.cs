/*
 * Builds the execute form of the contact message; the trailing 99 in FieldPD matches the 99-byte
 * FieldINFO that Contact builds.
 */
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo;

[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("095F6BAA-55D7-464f-8EE9-2DB27D837B89")]
public class ExecuteContact : Contact, IMessage, IParse
{
	public ExecuteContact()
	{
		FieldFT = Const.FT_EXECUTE;
		FieldFC = new byte[] { 219 };
		FieldPD = new byte[] { 5, 0, 99 };
	}

	public ExecuteContact(int[] Contacts)
	{
		FieldFT = Const.FT_EXECUTE;
		FieldFC = new byte[] { 219 };
		FieldPD = new byte[] { 5, 0, 99 };
		// FieldFT is already execute, so Init fills the 99-byte FieldINFO from the given array.
		Init(ref Contacts);
	}

	private ExecuteContact(Contact sn)
		: base(sn)
	{
	}

	[DispId(50)]
	public IMessage Clone()
	{
		return new ExecuteContact(Contacts);
	}

	[DispId(51)]
	public new string ToString()
	{
		return "ExecuteContact";
	}
}
