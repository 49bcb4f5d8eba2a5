using Alsing.Windows.Forms.SyntaxBox;
using Alsing.Windows.Forms.CoreLib;
using ScrollBars.Vertical;
using SyntaxEditing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DordaTro.Dialogs
{
	public class EditorControl : Alsing.Windows.Forms.SyntaxBoxControl
	{		
		/// <summary>
		/// Each split view gets an EditorView bound to this control instead of the default view.
		/// </summary>
		protected override SplitViewChildControl GetNewView ()
		{		
		    return new EditorView(this);
		}			
		
		/// <summary>
		/// Removes the keyboard action from the Keyboard action list.
		/// </summary>
		/// <param name="key">Key.</param>
		/// <param name="shift">If set to <c>true</c> shift.</param>
		/// <param name="control">If set to <c>true</c> control.</param>
		/// <param name="alt">If set to <c>true</c> alt.</param>
		public void RemoveKeyboardAction(Keys key, bool shift, bool control, bool alt)
		{
			// Walking from the end means a removal never shifts an entry not yet checked. Every
			// binding that matches all four fields is removed, not just the first. If none match,
			// the list is left as it was.
			for (int i = KeyboardActions.Count - 1; i >= 0; i--)
			{
				KeyboardAction a = KeyboardActions [i];

				if (a.Key == key)
				if (a.Alt == alt)
				if (a.Shift == shift)
				if (a.Control == control)
				{
					KeyboardActions.Remove(a);
				}
			}	
		}
		
		public EditorControl ()
		{
		}
	}
	
}
