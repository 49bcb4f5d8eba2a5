/*
 * Adapts the DevExpress vertical scroll bar to IScrollBar in the same way as the horizontal
 * adapter: explicit setters forward to the base LargeChange, Maximum, Minimum and Value, and
 * Scroll subscriptions go to the base event. Unsubscribing differs, because it is routed through a
 * static helper.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Alsing.Windows.Forms.CoreLib;
using ScrollBars.Vertical;

namespace ScrollBars.Vertical
{
	internal class VerticalScrollBarAdapter : DevExpress.XtraEditors.VScrollBar, IScrollBar
	{
		public VerticalScrollBarAdapter()
		{
		}

		int IScrollBar.LargeChange
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.LargeChange = value;
			}
		}

		int IScrollBar.Maximum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Maximum = value;
			}
		}

		int IScrollBar.Minimum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Minimum = value;
			}
		}

		int IScrollBar.Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Value = value;
			}
		}

		event ScrollEventHandler IScrollBar.Scroll
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				base.Scroll += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
                RemoveScrollHandler(this, value);
			}
		}

		/// <summary>
		/// Casts e to ScrollBarBase and o to ScrollEventHandler before removing the handler, so an
		/// argument of any other type throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveScrollHandler(object e, object o)
		{
			((DevExpress.XtraEditors.ScrollBarBase) e).Scroll -= (ScrollEventHandler) o;
		}
	}
}
