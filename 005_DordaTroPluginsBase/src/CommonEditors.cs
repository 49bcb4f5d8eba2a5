/*
 * Property-grid editors for a SolutionConfiguration. Each one offers a modal edit style only when
 * the edited instance is a SolutionConfiguration. It then opens a dialog through the host's
 * IWindowsFormsEditorService, seeded with the configuration's provider invariant name and
 * connection string. The connection-string editor writes the chosen provider back onto the
 * configuration and returns the new string. The defines editor shows its dialog over the
 * configuration's Defines and hands back the incoming value, and both dispose the dialog once it
 * closes.
 */
namespace DordaTro.Plugins.Base
{
    using System;
    using System.Windows.Forms.Design;
    using System.ComponentModel;
    using System.Data.Common;
    using DordaTro.Plugins.Base.Forms;
    using DordaTro.Dialogs;
    using System.Windows.Forms;
    using System.Drawing.Design;

    #region SolutionConnectionStringEditor

    /// <summary>
    /// The editor for the connection string of a solution configuration.
    /// </summary>
    public class SolutionConnectionStringEditor : UITypeEditor
    {
        #region Methods

        /// <summary>
        /// Gets the edit style.
        /// </summary>
        /// <param name="context">The context.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Any other instance, or a null context, falls back to the base style, so no modal
            // editing is offered.
            if (context != null && context.Instance is SolutionConfiguration)
                return UITypeEditorEditStyle.Modal;
            return base.GetEditStyle(context);
        }

        /// <summary>
        /// Edits the value.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="provider">The provider.</param>
        /// <param name="value">The value.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Without a context, instance or service provider there is no host to show a dialog
            // in, so the current value is kept.
            if (context == null || context.Instance == null || provider == null)
                return value;
            IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (service == null)
                return value;

            // The instance type is checked here as well, so any instance that is not a
            // SolutionConfiguration leaves the value unchanged.
            SolutionConfiguration config = context.Instance as SolutionConfiguration;
            if (config == null)
                return value;

            DordaTro.Dialogs.ConnectionEditor editor = new DordaTro.Dialogs.ConnectionEditor(config.ProviderInvariantName, config.ConnectionString);
            try
            {
                // Only OK commits. Cancel or close falls through to returning the original value
                // and leaves the configuration's provider fields untouched.
                if (service.ShowDialog(editor) == DialogResult.OK)
                {
                    // The provider fields are set on the configuration directly, while the
                    // connection string goes back only through the returned value.
                    config.ProviderInvariantName = editor.SelectedFactoryInvariantName;
                    config.Provider = editor.SelectedFactoryName;
                    value = editor.SelectedConnectionString;
                    return value;
                }
            }
            finally
            {
                // The finally block disposes the dialog on the commit path, the cancel path, and
                // when ShowDialog throws.
                if (editor != null)
                    editor.Dispose();
            }
            return value;
        }

        #endregion
    }

    #endregion

    #region DefinesEditor

    /// <summary>
    /// The editor for the definitions of a solution configuration.
    /// </summary>
    internal class DefinesEditor : UITypeEditor
    {
        #region Methods

        /// <summary>
        /// Gets the edit style.
        /// </summary>
        /// <param name="context">The context.</param>
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Same rule as the connection-string editor: modal only for a SolutionConfiguration
            // instance.
            if (context != null && context.Instance is SolutionConfiguration)
                return UITypeEditorEditStyle.Modal;
            return base.GetEditStyle(context);
        }

        /// <summary>
        /// Edits the value.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="provider">The provider.</param>
        /// <param name="value">The value.</param>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context == null || context.Instance == null || provider == null)
                return value;
            IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (service == null)
                return value;

            SolutionConfiguration config = context.Instance as SolutionConfiguration;
            if (config == null)
                return value;

            // Forms.DefinesEditor names the dialog in the Forms namespace, not this class. It
            // receives the configuration's Defines collection with SolutionDefine as the item
            // type.
            Forms.DefinesEditor editor = new Forms.DefinesEditor(config.ProviderInvariantName, config.ConnectionString, typeof(SolutionDefine), config.Defines);
            try
            {
                // The dialog result is not examined, so OK and cancel are treated alike here.
                service.ShowDialog(editor);
            }
            finally
            {
                if (editor != null)
                    editor.Dispose();
            }
            // The incoming value is returned as is, whatever the dialog did.
            return value;
        }
        #endregion
    }
    #endregion
}
