/*
 * Request message for one stored condition. Both constructors set the ask frame type, function
 * code and one-byte PD. The numbered constructor then calls InitAsk, which in the ask branch
 * encodes only the condition number as a one-byte INFO.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo
{
	[ClassInterface(ClassInterfaceType.AutoDual),
	GuidAttribute("BCEBE8A0-6FD0-45eb-810A-D995C1AB20B6")]
	public class AskCondition : Condition, IMessage
  {
		public AskCondition()
    {
      FieldFT = Const.FT_ASK;
			FieldFC = new byte[1] { 0xD9 };
			FieldPD = new byte[1] { 0x01 };
    }

		public AskCondition(int conditionNum)
    {
      FieldFT = Const.FT_ASK;
			FieldFC = new byte[1] { 0xD9 };
      FieldPD = new byte[1] { 0x01 };
			InitAsk(conditionNum);
    }

    [DispId(50)]
    public new IMessage Clone()
    {
			// Rebuilding from ConditionNum alone is enough, because the ask encoding carries
			// nothing else.
			return new AskCondition(this.ConditionNum);
    }

    [DispId(51)]
    public new String ToString()
    {
			return "AskCondition";
    }

		private AskCondition(Condition sn)
      : base(sn)
    {
    }
  }
}
