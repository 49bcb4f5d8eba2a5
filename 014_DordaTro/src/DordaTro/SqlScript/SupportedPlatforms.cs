/*
 * Bit flags: x86 | x64 is 3, with both bits set, and None is 0.
 */
using System;

namespace DordaTro.SqlScript
{
	[Flags]
	public enum SupportedPlatforms
	{
		None = 0,
		x86 = 1,
		x64 = 2,
	}
}
