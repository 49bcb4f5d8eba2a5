/*
 * Lets a property grid edit a string in a modal MemoEditor dialog. The dialog is captioned with
 * the property's display name, and the edited text comes back only when the dialog closes with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DordaTro.Dialogs
{
    /// <summary>Property-grid editor that edits a string in a MemoEditor; OK returns the new text.</summary>
    public class MemoTypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService service = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            using (MemoEditor editor = new MemoEditor())
            {
                editor.MemoText = value as string;
                if (context != null && context.PropertyDescriptor != null)
                    editor.Caption = context.PropertyDescriptor.DisplayName;
                // The dialog goes through the grid's editor service when there is one; otherwise
                // it is shown as a plain modal form.
                DialogResult result = service != null ? service.ShowDialog(editor) : editor.ShowDialog();
                // Any result but OK returns the original value unchanged, whatever its type.
                return result == DialogResult.OK ? editor.MemoText : value;
            }
        }
    }
}
