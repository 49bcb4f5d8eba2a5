/*
 * Wraps the DevExpress horizontal scroll bar so it can be handed out as an IScrollBar. Each
 * interface member is implemented explicitly and forwards to the matching base member. The four
 * integer members are setters that assign the base LargeChange, Maximum, Minimum and Value. The
 * Scroll event's add and remove subscribe and unsubscribe on the base Scroll event.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Alsing.Windows.Forms.CoreLib;
using ScrollBars.Horizontal;

namespace ScrollBars.Horizontal
{
    internal partial class HorizontalScrollBarAdapter : DevExpress.XtraEditors.HScrollBar, IScrollBar
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HorizontalScrollBarAdapter()
        {
        }

        /// <summary>
        /// These explicit setters are reachable only through an IScrollBar reference; code holding
        /// the concrete type sets the base properties directly.
        /// </summary>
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
                base.Scroll -= value;
            }
        }
    }
}
