/*
 * Comparison operators with Unknown as 0; from Between onward, each operator is followed by its
 * Not form.
 */
namespace DordaTro.SqlScript.Parsers.DirectiveScript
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
	}
}
