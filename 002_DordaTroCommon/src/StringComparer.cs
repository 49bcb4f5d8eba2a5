/*
 * Orders strings by passing each pair to string.Compare with a settable comparison mode, which
 * starts as invariant-culture and case-insensitive.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace DordaTro.Common
{
	public class StringComparer : Comparer<string>
	{
		private StringComparison fComparison= System.StringComparison.InvariantCultureIgnoreCase ;
		//---------------------------------------------------------------------
		public StringComparison Comparison
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get 
			{ 
				return fComparison;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{ 
				fComparison= value; 
			}
		}
		//---------------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int Compare(string x, string y) 
		{
      // Null sorts before any string; changing Comparison after a sorted collection is filled can
      // leave that collection out of order.
      return string.Compare(x, y, fComparison);
		}
    //---------------------------------------------------------------------
	}
}
