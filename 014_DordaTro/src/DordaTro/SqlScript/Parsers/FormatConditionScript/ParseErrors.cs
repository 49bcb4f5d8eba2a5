using System;
using System.Collections.Generic;

namespace DordaTro.SqlScript.Parsers.FormatConditionScript
{
	/// <summary>
	/// A typed collection of parse errors.
	/// </summary>
	[Serializable]
	public class ParseErrors : List<ParseError>
	{
	}
}
