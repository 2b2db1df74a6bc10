/*
 * Holds one condition (a number, a season, and two state/test pairs joined by an operator) and
 * keeps the public fields and the INFO bytes in step. Init and InitAsk set the fields and call
 * UpdateFieldINFO. The FieldINFO setter parses bytes into the fields and then calls
 * UpdateFieldINFO too, so INFO is re-encoded from the fields and the checksum recomputed. The
 * frame type must be set before either path runs, because it picks between the one-byte ask layout
 * and the longer layouts.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
	[GuidAttribute("809ED239-2F8B-4e03-9E34-28AFBAA79B43")]
  public class Condition : Message, IMessage
	{
		[DispId(46)]
		public int ConditionNum;
		[DispId(47)]
		public ConditionSeasonEnum Season;
		[DispId(48)]
		public int State1;
		[DispId(49)]
		public ConditionTestEnum Test1;

		[DispId(30)]
		public ConditionOperatorEnum Oper;
		[DispId(31)]
		public int State2;
		[DispId(32)]
		public ConditionTestEnum Test2;

    public Condition()
    {
    }

		[DispId(40)]
		public void Init(
			int conditionNum,
			ConditionSeasonEnum season,
			int state1,
			ConditionTestEnum test1,
			ConditionOperatorEnum oper,
			int state2,
			ConditionTestEnum test2)
		{
			this.ConditionNum = conditionNum;
			this.Season = season;
			this.State1 = state1;
			this.Test1 = test1;
			this.Oper = oper;
			this.State2 = state2;
			this.Test2 = test2;
			UpdateFieldINFO();
		}

		[DispId(41)]
		public void InitAsk(int conditionNum)
		{
			// The other fields are reset to fixed values. Only ConditionNum reaches the ask-layout
			// INFO.
			this.ConditionNum = conditionNum;
			this.Season = ConditionSeasonEnum.NotDefined;
			this.State1 = 0;
			this.Test1 = ConditionTestEnum.GreaterThan;
			this.Oper = ConditionOperatorEnum.AND;
			this.State2 = 0;
			this.Test2 = ConditionTestEnum.GreaterThan;
			UpdateFieldINFO();
		}

    [DispId(43)]
    public new IMessage Clone()
    {
			return new Condition(this);
    }

    [DispId(44)]
    public new String ToString()
    {
			return "Condition";
    }

    [DispId(45)]
    public new byte[] FieldINFO
    {
      get
      {
        return base.FieldINFO;
      }
      set
      {
        base.FieldINFO = value;
				// A null or empty value leaves the fields unchanged, and a one-byte value sets
				// only ConditionNum. Longer values are read at offsets 1 to 6, in the same order
				// UpdateFieldINFO writes them.
				if (value != null)
				{
					if (value.Length >= 1)
					{
						this.ConditionNum = value[0];
						if (value.Length > 1)
						{
							this.Season = (ConditionSeasonEnum)value[1];
							this.State1 = value[2];
							this.Test1 = (ConditionTestEnum)value[3];
							this.Oper = (ConditionOperatorEnum)value[4];
							this.State2 = value[5];
							this.Test2 = (ConditionTestEnum)value[6];
						}
					}
				}
        // Whatever was assigned, INFO is replaced by the encoding of the current fields. For
        // example, in a non-ask frame with State1 = 0, a seven-byte value comes back as one byte
        // holding ConditionNum.
        UpdateFieldINFO();
      }
    }

    protected Condition(Condition sn)
    {
      // FieldFT is copied before FieldINFO because the INFO setter re-encodes according to the
      // frame type. FieldFCS is assigned last, so the copy ends with the source's checksum rather
      // than the one recomputed during the INFO assignment.
      this.FieldFT = sn.FieldFT;
      this.FieldFC = sn.FieldFC;
      this.FieldPD = sn.FieldPD;
      this.FieldINFO = sn.FieldINFO;
      this.FieldFCS = sn.FieldFCS;
    }

    protected void UpdateFieldINFO()
    {
      if (base.FieldFT == Const.FT_ASK)
      {
        base.FieldINFO = new byte[1] { 0x00 };

				// The byte cast keeps only the low eight bits, e.g. ConditionNum 300 is sent as
				// 44.
				base.FieldINFO[0] = (byte)this.ConditionNum;
			}
			else
			{
				// In non-ask frames, a State1 of zero selects the one-byte form. Any other value
				// selects the seven-byte form and writes its length, 7, into the third PD byte.
				if (State1 != 0)
				{
					base.FieldPD[2] = 0x07;
					base.FieldINFO = new byte[7] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

					base.FieldINFO[0] = (byte)this.ConditionNum;
					base.FieldINFO[1] = (byte)this.Season;
					base.FieldINFO[2] = (byte)this.State1;
					base.FieldINFO[3] = (byte)this.Test1;
					base.FieldINFO[4] = (byte)this.Oper;
					base.FieldINFO[5] = (byte)this.State2;
					base.FieldINFO[6] = (byte)this.Test2;
				}
				else
				{
					base.FieldINFO = new byte[1] { 0x00 };

					base.FieldINFO[0] = (byte)this.ConditionNum;
				}
			}
      base.CalculateFCS();
    }

	}
}
