/*
 * Bit flags over uint, so kinds combine: Table | View is 3, and None is 0.
 */
using System;

namespace DordaTro.SqlScript
{
	[Flags]
	public enum SchemaObjectType : uint
	{
		None = 0,
		Table = 1,
		View = 2,
		StoredProcedure = 4,
		Function = 8,
	}
}
