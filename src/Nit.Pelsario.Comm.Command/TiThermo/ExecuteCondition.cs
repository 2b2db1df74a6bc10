/*
 * Builds the execute form of the condition message, with FieldFC 217 and FieldPD {5, 0, 1}. The
 * second constructor hands the condition number, season, two states with their tests, and the
 * operator to Condition.Init.
 */
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.TiThermo;

[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("A477D4D0-50A8-4421-A028-AAF3C94B7132")]
public class ExecuteCondition : Condition, IMessage, IParse
{
	public ExecuteCondition()
	{
		FieldFT = Const.FT_EXECUTE;
		FieldFC = new byte[] {217};
		FieldPD = new byte[] {5, 0, 1};
	}

	public ExecuteCondition(int conditionNum, ConditionSeasonEnum season, int state1,
		ConditionTestEnum test1, ConditionOperatorEnum oper, int state2, ConditionTestEnum test2)
	{
		FieldFT = Const.FT_EXECUTE;
		FieldFC = new byte[] {217};
		FieldPD = new byte[] {5, 0, 1};
		Init(conditionNum, season, state1, test1, oper, state2, test2);
	}

	private ExecuteCondition(Condition sn)
		: base(sn)
	{
	}

	[DispId(50)]
	public IMessage Clone()
	{
		// Rebuilds through the full constructor from the current properties, so Init encodes the
		// clone afresh rather than copying bytes.
		return new ExecuteCondition(ConditionNum, Season, State1, Test1, Oper, State2, Test2);
	}

	[DispId(51)]
	public new string ToString()
	{
		return "ExecuteCondition";
	}
}
