/*
 * A SyntaxBox edit view that overrides the scroll bar factory methods to supply the horizontal and
 * vertical adapters from the ScrollBars namespace.
 */
using System.Windows.Forms;
using System.Drawing.Design;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
namespace SyntaxEditing
{
	internal class EditorView: Alsing.Windows.Forms.SyntaxBox.EditViewControl 
	{
		public EditorView(Alsing.Windows.Forms.SyntaxBoxControl parent) : base(parent)
		{
		}

        /// <summary>
        /// NoInlining keeps each factory override from being inlined by the JIT.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
		protected override Alsing.Windows.Forms.CoreLib.IScrollBar CreateHScrollBar ()
		{
			return new ScrollBars.Horizontal.HorizontalScrollBarAdapter();
		}
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
		protected override Alsing.Windows.Forms.CoreLib.IScrollBar CreateVScrollBar ()
		{
			return new ScrollBars.Vertical.VerticalScrollBarAdapter();
		}
	}
}
