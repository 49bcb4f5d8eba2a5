/*
 * Lets a property grid edit a string through a modal form whose type is set in the static
 * EditorFormType. EditValue creates the form and loads the current value into it, through MemoText
 * when the form is an IMemoHolder and through Text otherwise. If the form can hold a connection
 * and the edited object is a Define whose Owner is an IConnectionSource, a connection is made for
 * the dialog and disposed once it closes. The edited text is returned only when the dialog ends
 * with OK; every other path returns the original value. GetEditStyle asks for a modal dialog only
 * for string-typed properties.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Data.Common;
using DordaTro.Dialogs;
using System.Runtime.CompilerServices;

namespace DordaTro.Plugins.Base
{
  public class LookupCommandEditor : System.Drawing.Design.UITypeEditor
  {

    /// <summary>
    /// Any Form type with a public parameterless constructor can be set here; a type that is not a
    /// Form, or that fails to construct, leaves the value unchanged.
    /// </summary>
    public static System.Type EditorFormType = typeof(MemoEditor);

		#region public members
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      // Without an edited object or a service provider there is nothing to show, so the grid keeps
      // the old value.
      if (context == null || context.Instance == null || provider == null)
        return value;

      IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
      if (edSvc == null)
        return value;

      Form editorForm = null;

      try
      {
        editorForm = System.Activator.CreateInstance(EditorFormType) as Form;
      }
      catch (Exception)
      {
        return value;
      }

      if (editorForm == null)
        return value;

      try
      {
				// A value that is not a string loads as null.
				if (editorForm is IMemoHolder)
					(editorForm as IMemoHolder).MemoText = value as string;
				else
					editorForm.Text = value as string;

				DbConnection conn = null;
				try
				{
					if (editorForm is ILookupCommandEditorConnectionHolder)
					{
						// Only a Define instance can supply a connection; any other instance opens
						// the dialog without one.
						Define dt = (context.Instance) as Define;
						if (dt != null)
						{
							try
							{
								IConnectionSource solution = dt.Owner as IConnectionSource;
                if (solution != null)
								{
									conn = solution.CreateConnection();
									(editorForm as ILookupCommandEditorConnectionHolder).Connection = conn;
								}
							}
							catch (Exception e)
							{
								// A failed connection is reported, but the dialog still opens
								// without it.
								InfoBox.Show(Solution.MainForm, Solution.ProgramName, "Cannot create connection", e.Message, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon.Error, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons.OK);
							}
						}
					}

					// Cancel or any result other than OK falls through to the disposal steps and
					// then returns the untouched value.
					if (ShowEditorDialog(editorForm, provider) == DialogResult.OK)
						return 
        editorForm is IMemoHolder ? (editorForm as IMemoHolder).MemoText :
        editorForm.Text == null ? null :
        editorForm.Text as string;
				}
				finally
				{
					// The inner finally runs first, so the connection is closed before the form
					// that used it is disposed.
					if (conn != null)
						conn.Dispose();
				}
      }
      finally
      {
        editorForm.Dispose();
      }

      return value;
    }

		[MethodImpl(MethodImplOptions.NoInlining)]
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
      if (context != null && context.Instance != null && context.PropertyDescriptor != null)
      {
        if (context.PropertyDescriptor.PropertyType == typeof(string))
        {
          return UITypeEditorEditStyle.Modal;
        }
      }

      return base.GetEditStyle(context);

    }
		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static DialogResult ShowEditorDialog(Form form, IServiceProvider provider)
		{
			// EditValue has already checked this service, so from there the plain ShowDialog
			// fallback is not reached.
			IWindowsFormsEditorService service = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
			if (service == null)
			{
				return form.ShowDialog();
			}
			return service.ShowDialog(form);
		}

	}
}
