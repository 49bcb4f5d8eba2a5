/*
 * Has the same members and values as the directive-script ConditionOperator, plus Expression added
 * last with value 17.
 */
namespace DordaTro.SqlScript.Parsers.PythiaScript
{
	public enum ConditionOperator
	{
		Unknown,
		Equal,
		NotEqual,
		Less,
		Greater,
		LessOrEqual,
		GreaterOrEqual,
		Between,
		NotBetween,
		Contains,
		NotContains,
		Starts,
		NotStarts,
		Ends,
		NotEnds,
		Matches,
		NotMatches,
		Expression,
	}
}
