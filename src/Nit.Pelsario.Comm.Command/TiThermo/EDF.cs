/*
 * Defines the EDF counter settings messages, all with FieldFC 184: a base holding Enabled and
 * Address bytes, plus ask, execute and response forms. The execute and response forms carry
 * FieldPD {2} and a two-byte FieldINFO of enable flag then address. Their Init builds that
 * FieldINFO and also sets the two properties. The ask form gets a single zero FieldPD byte and no
 * FieldINFO from its constructor. Each Clone starts from a new instance of its own class and
 * copies FieldPD and FieldINFO element by element into fresh arrays.
 */
namespace Nit.Pelsario.Comm.Command.TiThermo;

public class EDFCounterSettings : Message, IMessage, IParse
{
	private byte _enabled;

	private byte _addr;

	public EDFCounterSettings()
	{
	}

	public byte Enabled
	{
		get => _enabled;
		// Setters are internal; the derived Init methods and Clone fill them.
		internal set => _enabled = value;
	}

	public byte Address
	{
		get => _addr;
		internal set => _addr = value;
	}

	public new IMessage Clone()
	{
		// Copying into new arrays means later edits to the clone's FieldPD or FieldINFO bytes do
		// not reach this message; a null array stays null.
		EDFCounterSettings mr = new EDFCounterSettings();

		byte[] arr = null;

		if (FieldPD != null)
		{
			arr = new byte[FieldPD.Length];
			for (int i = 0; i < FieldPD.Length; i++)
			{
				arr[i] = FieldPD[i];
			}
		}

		mr.FieldPD = arr;
		arr = null;

		if (FieldINFO != null)
		{
			arr = new byte[FieldINFO.Length];
			for (int i = 0; i < FieldINFO.Length; i++)
			{
				arr[i] = FieldINFO[i];
			}
		}

		mr.FieldINFO = arr;
		mr.FieldFT = FieldFT;
		mr.FieldFC = FieldFC;
		mr.Enabled = Enabled;
		mr.Address = Address;
		return mr;
	}

	public new string ToString()
	{
		return "EDFCounterSettings";
	}
}

public class AskEDFCounterSettings : EDFCounterSettings, IMessage, IParse
{
	public AskEDFCounterSettings()
	{
		FieldFT = Const.FT_ASK;
		FieldFC = new byte[1] { 184 };
		// A one-byte array whose only byte is zero.
		FieldPD = new byte[1];
	}

	public new IMessage Clone()
	{
		// The new instance already has FieldFT and FieldFC from its constructor, so only FieldPD
		// and FieldINFO are copied.
		AskEDFCounterSettings mr = new AskEDFCounterSettings();

		byte[] arr = null;

		if (FieldPD != null)
		{
			arr = new byte[FieldPD.Length];
			for (int i = 0; i < FieldPD.Length; i++)
			{
				arr[i] = FieldPD[i];
			}
		}

		mr.FieldPD = arr;
		arr = null;

		if (FieldINFO != null)
		{
			arr = new byte[FieldINFO.Length];
			for (int i = 0; i < FieldINFO.Length; i++)
			{
				arr[i] = FieldINFO[i];
			}
		}

		mr.FieldINFO = arr;
		return mr;
	}

	public new string ToString()
	{
		return "AskEDFCounterSettings";
	}
}

public class ResponseEDFCounterSettings : EDFCounterSettings, IMessage, IParse
{
	public ResponseEDFCounterSettings()
	{
		FieldFT = Const.FT_RESPONSE;
		FieldFC = new byte[1] { 184 };
		FieldPD = new byte[1] { 2 };
		// Both bytes start at zero until Init replaces them.
		FieldINFO = new byte[] { 0, 0 };
	}

	public ResponseEDFCounterSettings(byte EndableDisable, byte Address)
		: this()
	{
		Init(EndableDisable, Address);
	}

	/// <summary>
	/// Init(1, 12) gives FieldINFO {1, 12}, Enabled 1 and Address 12, so the bytes and the
	/// properties agree.
	/// </summary>
	public void Init(byte EnableDisable, byte Addres)
	{
		byte[] data = new byte[2];

		data[0] = EnableDisable;
		data[1] = Addres;

		FieldINFO = data;

		Enabled = EnableDisable;
		Address = Addres;
	}

	public new string ToString()
	{
		return "ResponseEDFCounterSettings";
	}

	public new IMessage Clone()
	{
		// Starts from the default constructor's values, then overwrites FieldPD and FieldINFO with
		// copies and carries over both properties.
		ResponseEDFCounterSettings mr = new ResponseEDFCounterSettings();

		byte[] arr = null;

		if (FieldPD != null)
		{
			arr = new byte[FieldPD.Length];
			for (int i = 0; i < FieldPD.Length; i++)
			{
				arr[i] = FieldPD[i];
			}
		}

		mr.FieldPD = arr;
		arr = null;

		if (FieldINFO != null)
		{
			arr = new byte[FieldINFO.Length];
			for (int i = 0; i < FieldINFO.Length; i++)
			{
				arr[i] = FieldINFO[i];
			}
		}

		mr.FieldINFO = arr;
		mr.Enabled = Enabled;
		mr.Address = Address;
		return mr;
	}
}

public class ExecuteEDFCounterSettings : EDFCounterSettings, IMessage, IParse
{
	public ExecuteEDFCounterSettings()
	{
		FieldFT = Const.FT_EXECUTE;
		FieldFC = new byte[1] { 184 };
		FieldPD = new byte[1] { 2 };
		FieldINFO = new byte[] { 0, 0 };
	}

	public ExecuteEDFCounterSettings(byte EndableDisable, byte Address)
		: this()
	{
		Init(EndableDisable, Address);
	}

	public void Init(byte EnableDisable, byte Addres)
	{
		byte[] data = new byte[2];

		data[0] = EnableDisable;
		data[1] = Addres;

		FieldINFO = data;

		Enabled = EnableDisable;
		Address = Addres;
	}

	public new string ToString()
	{
		return "ExecuteEDFCounterSettings";
	}

	public new IMessage Clone()
	{
		// Same copy scheme as the response form: defaults first, then FieldPD, FieldINFO and both
		// properties.
		ExecuteEDFCounterSettings mr = new ExecuteEDFCounterSettings();

		byte[] arr = null;

		if (FieldPD != null)
		{
			arr = new byte[FieldPD.Length];
			for (int i = 0; i < FieldPD.Length; i++)
			{
				arr[i] = FieldPD[i];
			}
		}

		mr.FieldPD = arr;
		arr = null;

		if (FieldINFO != null)
		{
			arr = new byte[FieldINFO.Length];
			for (int i = 0; i < FieldINFO.Length; i++)
			{
				arr[i] = FieldINFO[i];
			}
		}

		mr.FieldINFO = arr;
		mr.Enabled = Enabled;
		mr.Address = Address;
		return mr;
	}
}
