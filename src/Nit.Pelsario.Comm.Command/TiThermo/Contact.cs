/*
 * Holds up to 99 contact values in Contacts and mirrors them into a 99-byte FieldINFO. Init and
 * InitAsk set Contacts and rebuild FieldINFO. The FieldINFO setter parses bytes back into Contacts
 * and then rebuilds, so both views stay in step. Subclasses set FieldFT, FieldFC and FieldPD
 * before calling Init or InitAsk.
 */
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo;

[Guid("1CABDAD2-66A6-4400-99AC-7821A619A96F")]
public class Contact : Message, IMessage, IParse
{
	[DispId(46)]
	public int[] Contacts;

	public Contact()
	{
	}

	protected Contact(Contact sn)
	{
		FieldFT = sn.FieldFT;
		FieldFC = sn.FieldFC;
		FieldPD = sn.FieldPD;
		Contacts = sn.Contacts;
		FieldINFO = sn.FieldINFO;
		FieldFCS = sn.FieldFCS;
	}

	[DispId(40)]
	public void Init(ref int[] contacts)
	{
		Contacts = contacts;
		UpdateFieldINFO();
	}

	[DispId(41)]
	public void InitAsk()
	{
		Contacts = null;
		UpdateFieldINFO();
	}

	[DispId(43)]
	public IMessage Clone()
	{
		return new Contact(this);
	}

	[DispId(44)]
	public new string ToString()
	{
		return "Contact";
	}

	[DispId(45)]
	public new byte[] FieldINFO
	{
		get => base.FieldINFO;
		set
		{
			base.FieldINFO = value;

			// Input shorter than 99 bytes leaves Contacts unchanged, and bytes past 99 are
			// ignored.
			if ((value != null) && (value.Length >= 99))
			{
				Contacts = new int[99];
				int cont = 0;

				for (int i = 0; i < Contacts.Length; i++)
				{
					Contacts[i] = value[cont++];
				}
			}

			UpdateFieldINFO();
		}
	}

	protected void UpdateFieldINFO()
	{
		if (FieldFT == Const.FT_ASK)
		{
			base.FieldINFO = null;
		}
		else
		{
			// Slots without a contact stay 0xFF: Contacts {3, 7} gives 3, 7, then 97 bytes of
			// 0xFF.
			base.FieldINFO = new byte[99];

			for (int i = 0; i < base.FieldINFO.Length; i++)
			{
				base.FieldINFO[i] = 0xFF;
			}

			if (Contacts != null)
			{
				int cont = 0;

				for (int i = 0; (i < Contacts.Length) && (i < base.FieldINFO.Length); i++)
				{
					// The cast keeps the low 8 bits, so 300 becomes 44; entries past the 99th are
					// dropped.
					base.FieldINFO[cont++] = (byte) Contacts[i];
				}
			}
		}

		// Runs after every rebuild, including the ask case where FieldINFO is null.
		CalculateFCS();
	}
}
