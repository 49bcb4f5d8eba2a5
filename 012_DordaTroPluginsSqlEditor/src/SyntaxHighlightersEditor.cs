using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DordaTro.Plugins.SqlEditor.Forms;

namespace DordaTro.Plugins.SqlEditor
{
	/// <summary>
	/// Opens the syntax colours form for the highlighter list of the SQL script settings; the
	/// form writes the edited styles back into the list on OK.
	/// </summary>
	public class SyntaxHighlightersEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			SyntaxList list = value as SyntaxList;
			IWindowsFormsEditorService service = provider != null ? (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService)) : null;
			if (list == null || service == null)
				return value;

			using (SyntaxParametersForm form = new SyntaxParametersForm())
			{
				form.Initialize(list);
				service.ShowDialog(form);
			}
			return value;
		}
	}
}
