/*
 * Holds an enabled flag and a five-character code. Outside the ask type they are sent as a
 * six-byte FieldINFO: a flag byte (1 or 0), then five ASCII bytes. The FieldINFO setter parses six
 * or more bytes back into Enabled and Code, then rebuilds. The ask type carries no FieldINFO.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Nit.Pelsario.Comm.Command.TiThermo;

[Guid("F79B09A0-FA7A-4173-BBB4-E3EF0AB311AF")]
public class UserCode : Message, IMessage, IParse
{
	[DispId(46)]
	public bool Enabled;

	[DispId(47)]
	public string Code;

	public UserCode()
	{
	}

	protected UserCode(UserCode sn)
	{
		FieldFT = sn.FieldFT;
		FieldFC = sn.FieldFC;
		FieldPD = sn.FieldPD;
		FieldINFO = sn.FieldINFO;
		FieldFCS = sn.FieldFCS;
	}

	[DispId(40)]
	public void Init(bool enabled, string code)
	{
		Enabled = enabled;
		Code = code;
		UpdateFieldINFO();
	}

	[DispId(41)]
	public void InitAsk()
	{
		Enabled = false;
		Code = string.Empty;
		UpdateFieldINFO();
	}

	[DispId(43)]
	public IMessage Clone()
	{
		return new UserCode(this);
	}

	[DispId(44)]
	public new string ToString()
	{
		return "UserCode";
	}

	[DispId(45)]
	public new byte[] FieldINFO
	{
		get => base.FieldINFO;
		set
		{
			base.FieldINFO = value;

			if ((value != null) && (value.Length >= 6))
			{
				Enabled = value[0] != 0;
				Code = Encoding.ASCII.GetString(value, 1, 5);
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
			base.FieldINFO = new byte[6];
			base.FieldINFO[0] = Enabled ? (byte) 1 : (byte) 0;

			// Code itself is rewritten: null becomes "00000", longer codes are cut to five, and
			// shorter ones are padded, so "12" becomes "12000".
			if (Code == null)
			{
				Code = "00000";
			}

			if (Code.Length > 5)
			{
				Code = Code.Substring(0, 5);
			}

			Code = Code.PadRight(5, '0');
			Encoding.ASCII.GetBytes(Code, 0, 5, base.FieldINFO, 1);
		}

		CalculateFCS();
	}
}
