/*
 * Opens a modal filter dialog from the property grid for an ItemDataTemplate's Filter. EditValue
 * resolves the template, its schema and the table named by TableName. It hands that table and the
 * current filter to the dialog, and writes the result back only when the dialog closes with OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace DordaTro.Plugins.Base
{
	/// <summary>
	/// Modal editor for the filter of an ItemDataTemplate.
	/// </summary>
	public class FilterEditor : UITypeEditor
	{
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// Each guard below returns the incoming value untouched, so a missing context,
			// service, template, schema or table leaves the filter as it was.
			if (context == null)
				return value;
			if (context.Instance == null)
				return value;
			if (provider == null)
				return value;

			IWindowsFormsEditorService formsEditorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			if (formsEditorService == null)
				return value;

			ItemDataTemplate itemDataTemplate = context.Instance as ItemDataTemplate;
			if (itemDataTemplate == null)
				return value;

			DataSet dataSet = (DataSet)itemDataTemplate.GetDataSetSchema();
			if (dataSet == null || string.IsNullOrEmpty(itemDataTemplate.TableName))
				return value;

			DataTable dataTable = dataSet.Tables[itemDataTemplate.TableName];
			if (dataTable == null)
				return value;

      using (Forms.FilterEditor fsForm = new Forms.FilterEditor(dataTable))
			{
        fsForm.FilterString = itemDataTemplate.Filter;
        if (ShowDialog(fsForm, provider) == System.Windows.Forms.DialogResult.OK)
        {
          // The setter turns null into an empty string, so the returned value is read back from
          // the property, not taken from the dialog.
          itemDataTemplate.Filter = fsForm.FilterString;
          return itemDataTemplate.Filter;
        }

			}
			// Reached on Cancel or any other result, leaving the filter unchanged.
			return value;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
      if (context != null && context.Instance != null)
				return UITypeEditorEditStyle.Modal;

			return base.GetEditStyle(context);
		}

		static System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.Form form, IServiceProvider provider)
		{
			// The grid's editor service is preferred; without it the form shows itself modally.
			IWindowsFormsEditorService edSvc = 
				provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService)) as System.Windows.Forms.Design.IWindowsFormsEditorService;
			if (edSvc != null)
				return edSvc.ShowDialog(form);
			return form.ShowDialog();
		}
	}
}
