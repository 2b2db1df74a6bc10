/*
 * Holds a state number and a name of at most 14 characters. Outside the ask type, FieldINFO is the
 * state byte followed by the name in UTF-16 with each byte pair swapped to big-endian order, and
 * FieldPD[2] gets that length. The ask type sends the state byte alone. The FieldINFO setter
 * undoes the swap, decodes, and then rebuilds.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Nit.Pelsario.Comm.Command.TiThermo;

[Guid("02E0F722-14C7-403b-B214-BA6ABF1BD5D5")]
public class ThermoStateName : Message, IMessage, IParse
{
	[DispId(46)]
	public int StateNum;

	[DispId(47)]
	public string Name;

	public ThermoStateName()
	{
	}

	protected ThermoStateName(ThermoStateName sn)
	{
		FieldFT = sn.FieldFT;
		FieldFC = sn.FieldFC;
		FieldPD = sn.FieldPD;
		FieldINFO = sn.FieldINFO;
		FieldFCS = sn.FieldFCS;
	}

	[DispId(40)]
	public void Init(int stateNum, string name)
	{
		StateNum = stateNum;
		Name = name;
		UpdateFieldINFO();
	}

	[DispId(41)]
	public void InitAsk(int stateNum)
	{
		StateNum = stateNum;
		Name = string.Empty;
		UpdateFieldINFO();
	}

	[DispId(43)]
	public IMessage Clone()
	{
		return new ThermoStateName(this);
	}

	[DispId(44)]
	public new string ToString()
	{
		return "ThermoStateName";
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
				byte[] data = new byte[value.Length];
				Array.Copy(value, data, value.Length);
				StateNum = data[0];

				if (data.Length > 1)
				{
					// Swaps each pair back to little-endian so Encoding.Unicode can decode from
					// byte 1.
					for (int i = 1; i < data.Length; i += 2)
					{
						byte bkp = data[i];
						data[i] = data[i + 1];
						data[i + 1] = bkp;
					}

					Name = Encoding.Unicode.GetString(data, 1, data.Length - 1);
				}
			}

			UpdateFieldINFO();
		}
	}

	protected void UpdateFieldINFO()
	{
		if (FieldFT == Const.FT_ASK)
		{
			base.FieldINFO = new byte[1];
			base.FieldINFO[0] = (byte) StateNum;
		}
		else
		{
			int l = 1;

			if (Name != null)
			{
				if (Name.Length > 14)
				{
					Name = Name.Substring(0, 14);
				}

				// "AB" gives l = 1 + 2 * 2 = 5 and FieldINFO {state, 0x00, 0x41, 0x00, 0x42}; the
				// 14-character cap keeps l at most 29.
				l += Name.Length * 2;
			}

			// Requires a FieldPD of at least three bytes, as the execute and response constructors
			// supply.
			base.FieldPD[2] = (byte) l;
			base.FieldINFO = new byte[l];
			base.FieldINFO[0] = (byte) StateNum;

			if (Name != null)
			{
				Encoding.Unicode.GetBytes(Name, 0, Name.Length, base.FieldINFO, 1);

				for (int i = 1; i < base.FieldINFO.Length; i += 2)
				{
					byte bkp = base.FieldINFO[i];
					base.FieldINFO[i] = base.FieldINFO[i + 1];
					base.FieldINFO[i + 1] = bkp;
				}
			}
		}

		CalculateFCS();
	}
}
