/*
 * Named type for a dictionary from strings to strings; it adds no members to the generic
 * Dictionary.
 */
using System.Collections.Generic;

namespace DordaTro.Common
{
	public class StringDictionary : Dictionary<string, string>
	{
	}
}
