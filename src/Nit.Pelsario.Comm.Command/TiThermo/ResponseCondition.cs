/*
 * Builds the response form of the condition message, with FieldFC 217 and FieldPD {5, 0, 101}. The
 * second constructor hands the condition number, season, two states with their tests, and the
 * operator to Condition.Init.
 */
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo;

[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("3EADB42E-BC5A-4d06-B4E5-81DFD1A83636")]
public class ResponseCondition : Condition, IMessage, IParse
{
	public ResponseCondition()
	{
		FieldFT = Const.FT_RESPONSE;
		FieldFC = new byte[] {217};
		FieldPD = new byte[] {5, 0, 101};
	}

	public ResponseCondition(int conditionNum, ConditionSeasonEnum season, int state1,
		ConditionTestEnum test1, ConditionOperatorEnum oper, int state2, ConditionTestEnum test2)
	{
		FieldFT = Const.FT_RESPONSE;
		FieldFC = new byte[] {217};
		FieldPD = new byte[] {5, 0, 101};
		Init(conditionNum, season, state1, test1, oper, state2, test2);
	}

	private ResponseCondition(Condition sn)
		: base(sn)
	{
	}

	[DispId(50)]
	public IMessage Clone()
	{
		// Rebuilds through the full constructor from the current properties, so Init encodes the
		// clone afresh rather than copying bytes.
		return new ResponseCondition(ConditionNum, Season, State1, Test1, Oper, State2, Test2);
	}

	[DispId(51)]
	public new string ToString()
	{
		return "ResponseCondition";
	}
}
