/*
 * A two-value choice, with Prolog as 0 and Epilog as 1.
 */
namespace DordaTro.SqlScript.Parsers.PythiaScript
{
	public enum ExecuteOrder
	{
		Prolog,
		Epilog,
	}
}
