using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;

namespace DordaTro.Plugins.Base
	{
	/// <summary>
	/// Designer for text box with highlighted syntax
	/// </summary>
	public class XRSyntaxTextDesigner:XRTextControlDesigner
		{
		/// <summary>
		/// XR label with highlighted text
		/// </summary>
		protected XRSyntaxText XRSyntaxText { get { return Component as XRSyntaxText; }}
		
		/// <summary>
		/// Designer for syntax highlighted text box
		/// </summary>
		public XRSyntaxTextDesigner()
			{
			}

		/// <summary>
		/// Initialize new component
		/// Sets text as name of component, if text is empty
		/// </summary>
		public override void InitializeNewComponent(IDictionary defaultValues)
			{
			base.InitializeNewComponent(defaultValues);
			// Only empty text is replaced; a control created with text keeps it.
			if (string.IsNullOrEmpty(XRSyntaxText.Text))
				XRSyntaxText.Text = Component.Site.Name;
			}
		
		/// <summary>
		/// Changes text together with the name, if text still equals the old name
		/// </summary>
		public override void OnComponentChanged(ComponentChangedEventArgs e)
			{
			// The base handler runs first so designer state is updated before the text is
			// adjusted.
			base.OnComponentChanged(e);
			try
				{
				if (e.Member != null)
					{
					if (e.Member.Name == "Name")
						{
						// The text follows a rename only while it still equals the old name, so
						// text the user has typed is kept. A null old value throws here and is
						// swallowed by the empty catch, leaving the text unchanged.
						if (e.OldValue.Equals(XRSyntaxText.Text))
							{
							XRSyntaxText.Text = (string)e.NewValue;
							}
						}
					}
				}
			catch {}
			}
		
		/// <summary>
		/// Returns action to edit text
		/// </summary>
		protected override InplaceEditorTextBase GetInplaceEditor(string text, bool selectAll)
			{
			// Returns the in-place editor that writes through the control's Text, so edits are
			// recoloured.
			return new InplaceSyntaxTextBox (fDesignerHost, XRSyntaxText, text, selectAll);
			}
		/// <summary>
		/// Registers Action lists for window
		/// </summary>
		protected override void RegisterActionLists(DesignerActionListCollection list)
			{
			// The order of addition is the order the action lists appear in.
			list.Add(new XRSyntaxTextDesignerActionList(this));
			list.Add(new XRControlAnchorVerticalDesignerActionList(this));
			list.Add(new XRFormattingControlDesignerActionList(this));
			}
		}
	internal class ResourceFinder
		{
		public ResourceFinder()
			{
			}
		}
	}
