/*
 * Adds nothing to StringDictionary and only gives that dictionary its own type name.
 */
namespace DordaTro.SqlScript
{
	public class Defines : DordaTro.Common.StringDictionary
	{
	}
}
