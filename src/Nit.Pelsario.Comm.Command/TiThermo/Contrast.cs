/*
 * Holds a single contrast Value, carried as one FieldINFO byte outside the ask type. Init and
 * InitAsk set Value and rebuild; the FieldINFO setter reads byte 0 back into Value before
 * rebuilding.
 */
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo;

[Guid("6B7C1839-04F5-4f72-B9FB-F037F1334DA4")]
public class Contrast : Message, IMessage, IParse
{
	[DispId(46)]
	public int Value;

	public Contrast()
	{
	}

	protected Contrast(Contrast sn)
	{
		FieldFT = sn.FieldFT;
		FieldFC = sn.FieldFC;
		FieldPD = sn.FieldPD;
		FieldINFO = sn.FieldINFO;
		FieldFCS = sn.FieldFCS;
	}

	[DispId(40)]
	public void Init(int val)
	{
		Value = val;
		UpdateFieldINFO();
	}

	[DispId(41)]
	public void InitAsk()
	{
		Value = 0;
		UpdateFieldINFO();
	}

	[DispId(43)]
	public IMessage Clone()
	{
		return new Contrast(this);
	}

	[DispId(44)]
	public new string ToString()
	{
		return "Contrast";
	}

	[DispId(45)]
	public new byte[] FieldINFO
	{
		get => base.FieldINFO;
		set
		{
			base.FieldINFO = value;

			if ((value != null) && (value.Length >= 1))
			{
				Value = value[0];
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
			base.FieldINFO = new byte[1];
			// Keeps the low 8 bits, so 260 is sent as 4.
			base.FieldINFO[0] = (byte) Value;
		}

		CalculateFCS();
	}
}
