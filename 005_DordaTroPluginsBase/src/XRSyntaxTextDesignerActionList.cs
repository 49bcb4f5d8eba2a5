using DevExpress.XtraReports.Design;

namespace DordaTro.Plugins.Base
	{
	/// <summary>
	/// Default actions for syntax text box
	/// </summary>
	internal class XRSyntaxTextDesignerActionList:XRControlTextDesignerActionList
		{
		/// <summary>
		/// Creates actions to design syntax text box
		/// </summary>
		public XRSyntaxTextDesignerActionList(XRControlDesigner designer): base(designer)
			{
			}

		/// <summary>
		/// Do not show format of text
		/// </summary>
		protected override bool ShowFormatStringInNotInplaceMode
		    {
			// The format string entry is hidden outside in-place mode, since the text is shown as
			// highlighted source.
			get { return false; }
			}
		}
	}
