/*
 * Equality comparer for strings whose case sensitivity is fixed when it is built: Equals uses
 * string.Compare with ignoreCase, and GetHashCode lower-cases first so that keys differing only in
 * case hash alike.
 */
namespace Comparers
{
	using System;
	using System.Collections.Generic;

	internal class CaseOptionStringComparer : EqualityComparer<string>
	{
		private bool caseSensitive;

		public CaseOptionStringComparer(bool caseSensitive)
		{
			this.caseSensitive = caseSensitive;
		}

		public override bool Equals(string o, string t)
		{
			return string.Compare(o, t, !caseSensitive) == 0;
		}

		public override int GetHashCode(string o)
		{
			if (o == null)
			{
				return 0;
			}
			if (caseSensitive)
			{
				return o.GetHashCode();
			}
			else
			{
				o = o.ToLower();
				return o.GetHashCode();
			}
		}
	}
}
