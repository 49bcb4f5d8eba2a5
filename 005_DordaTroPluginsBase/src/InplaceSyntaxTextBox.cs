using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using DordaTro.Dialogs;

namespace DordaTro.Plugins.Base
	{
	/// <summary>
	/// Action for in-place edit
	/// </summary>
	public class InplaceSyntaxTextBox:InplaceTextBox
		{
		/// <summary>
		/// Creates in-place edit action
		/// </summary>
		public InplaceSyntaxTextBox(IDesignerHost designerHost, XRFieldEmbeddableControl control, string text, bool selectAll) : base(designerHost, control, text, selectAll)
			{
			}
		
		/// <summary>
		/// Commits changes from text box to the control with highlighting
		/// </summary>
		protected override void CommitChanges()
			{
			try {
				// Changing and changed notifications bracket the assignment so the designer
				// records it for undo and marks the report as modified. Any exception drops the
				// edit silently.
				XRControlDesignerBase.RaiseComponentChanging(ComponentChangeService, xrControl, "Text");
				((XRControl)xrControl).Text = textBoxBase.Text;
				XRControlDesignerBase.RaiseComponentChanged(ComponentChangeService, xrControl);
				}
			catch {}
			}
		}
	}
