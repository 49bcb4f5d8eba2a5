/*
 * Gives the property grid a modal dialog button for an item template's tasks, offered only when
 * the template has a file. EditValue opens the tasks dialog for that file through the grid's
 * editor service and always returns the incoming value, so the grid keeps the same collection
 * object that the dialog changed.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DordaTro.Plugins.Base.Forms
{
    /// <summary>
    /// Property grid editor for ItemTemplate.Tasks: opens the TasksEditor dialog for the template's
    /// file. The dialog writes the tasks back into the same collection.
    /// </summary>
    public class TasksTypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if (context != null && context.Instance is ItemTemplate && ((ItemTemplate)context.Instance).File != null)
                return UITypeEditorEditStyle.Modal;
            // Without a template that has a file, the base style applies and no dialog button is
            // shown.
            return base.GetEditStyle(context);
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            ItemTemplate template = context != null ? context.Instance as ItemTemplate : null;
            // A missing template, file or service provider leaves the value untouched and shows
            // nothing.
            if (template == null || template.File == null || provider == null)
                return value;

            IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (service == null)
                return value;

            using (TasksEditor editor = new TasksEditor(template.File))
                service.ShowDialog(editor);
            return value;
        }
    }
}
