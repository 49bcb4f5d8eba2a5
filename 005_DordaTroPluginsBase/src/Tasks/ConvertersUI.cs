/*
 * Property-grid converters and a file-name editor for export task settings. Each converter calls a
 * protected hook, GetOptionsDisableValue, which inspects the task being edited. When the task is
 * in a mode where the option does not apply, such as single-file export or an empty text
 * separator, the converter rejects string input and, for the Boolean variants, offers no standard
 * values. The file-name editor opens a save-location dialog seeded from the task's title, filter,
 * extension and project bin directory. It writes the chosen name back to the task, relative to
 * that directory when the file lies under it. The table-name converter returns the data schema of
 * the edited task's project.
 */
namespace DordaTro.Plugins.Base.Tasks
{
    using System;
    #region Using Directives

    using System.ComponentModel;
    using System.Drawing.Design;

    using DevExpress.XtraPrinting;

    using DordaTro.Common;
    using DordaTro.DataStorage;
    using DordaTro.Plugins.Base.Forms;

    #endregion

    #region ExportWatermarksConverter

    public class ExportWatermarksConverter : BooleanConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // With no context there is no task to inspect, so only strings are accepted and the
            // hook is skipped; the hook reads context.Instance and would throw on a null context.
            if (context == null)
                return sourceType == typeof(string);

            // The disable check comes before the string test, so a disabled option rejects even
            // string input.
            if (this.GetOptionsDisableValue(context))
                return false;

            if (sourceType == typeof(string))
                return true;

            return base.CanConvertFrom(context, sourceType);
        }
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // BooleanConverter's standard values are true and false; this hides that list while
            // the option is disabled.
            if (context == null)
                return base.GetStandardValuesSupported(context);

            if (this.GetOptionsDisableValue(context) == true)
                return false;

            return base.GetStandardValuesSupported(context);
        }

        /// <summary>
        /// Returns true only for an ExportToRtfTask in single-file mode; any other instance,
        /// including null, gives false. Subclasses replace this check instead of adding to it.
        /// </summary>
        protected virtual bool GetOptionsDisableValue(ITypeDescriptorContext context)
        {
            ExportToRtfTask task = context.Instance as ExportToRtfTask;
            if (task != null && task.ExportMode == RtfExportMode.SingleFile)
                return true;

            return false;
        }
    }

    #endregion ExportWatermarksConverter

    #region QuoteStringsWithSeparatorsConverter

    public class QuoteStringsWithSeparatorsConverter : ExportWatermarksConverter
    {
        /// <summary>
        /// Does not call the base check, so RTF mode has no effect here; the option is disabled for
        /// a text task whose separator is null or empty.
        /// </summary>
        protected override bool GetOptionsDisableValue(ITypeDescriptorContext context)
        {
            ExportToTextTask task = context.Instance as ExportToTextTask;
            if (task != null && string.IsNullOrEmpty(task.Separator))
                return true;

            return false;
        }
    }

    #endregion QuoteStringsWithSeparatorsConverter

    #region PageRangeConverter

    /// <summary>
    /// String counterpart of the Boolean converter above, with the same order of checks; each
    /// subclass must supply the disable rule.
    /// </summary>
    public abstract class PageRangeConverter : StringConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (context == null)
                return sourceType == typeof(string);

            if (this.GetOptionsDisableValue(context))
                return false;

            if (sourceType == typeof(string))
                return true;

            return base.CanConvertFrom(context, sourceType);
        }

        protected abstract bool GetOptionsDisableValue(ITypeDescriptorContext context);
    }
    #endregion PageRangeConverter

    #region RtfPageRangeConverter

    public class RtfPageRangeConverter : PageRangeConverter
    {
        /// <summary>
        /// Disabled for an RTF task in single-file mode, the same rule as the watermark converter.
        /// </summary>
        protected override bool GetOptionsDisableValue(ITypeDescriptorContext context)
        {
            ExportToRtfTask task = context.Instance as ExportToRtfTask;
            if (task != null && task.ExportMode == RtfExportMode.SingleFile)
                return true;

            return false;
        }
    }
    #endregion RtfPageRangeConverter

    #region ImagePageBorderColorConverter

    public class ImagePageBorderColorConverter : HtmlPageBorderColorConverter
    {
        /// <summary>
        /// Overrides the hook of the HTML border-color converter with a single-file check on the
        /// image task.
        /// </summary>
        protected override bool GetOptionsDisableValue(ITypeDescriptorContext context)
        {
            ExportToImageTask task = context.Instance as ExportToImageTask;
            if (task != null && task.ExportMode == ImageExportMode.SingleFile)
                return true;

            return false;
        }
    }
    #endregion ImagePageBorderColorConverter

    #region ImagePageBorderWidthConverter

    public class ImagePageBorderWidthConverter : HtmlPageBorderWidthConverter
    {
        /// <summary>
        /// Overrides the hook of the HTML border-width converter with a single-file check on the
        /// image task.
        /// </summary>
        protected override bool GetOptionsDisableValue(ITypeDescriptorContext context)
        {
            ExportToImageTask task = context.Instance as ExportToImageTask;
            if (task != null && task.ExportMode == ImageExportMode.SingleFile)
                return true;

            return false;
        }
    }
    #endregion ImagePageBorderWidthConverter

    #region ImagePageRangeConverter

    public class ImagePageRangeConverter : PageRangeConverter
    {
        /// <summary>
        /// Disabled for an image task in single-file mode.
        /// </summary>
        protected override bool GetOptionsDisableValue(ITypeDescriptorContext context)
        {
            ExportToImageTask task = context.Instance as ExportToImageTask;
            if (task != null && task.ExportMode == ImageExportMode.SingleFile)
                return true;

            return false;
        }
    }
    #endregion ImagePageRangeConverter

    #region HtmlPageRangeConverter

    public class HtmlPageRangeConverter : PageRangeConverter
    {
        /// <summary>
        /// Disabled for an HTML task in single-file mode.
        /// </summary>
        protected override bool GetOptionsDisableValue(ITypeDescriptorContext context)
        {
            ExportToHtmlTask task = context.Instance as ExportToHtmlTask;
            if (task != null && task.ExportMode == HtmlExportMode.SingleFile)
                return true;

            return false;
        }
    }
    #endregion HtmlPageRangeConverter

    #region OutputFileNameEditor

    public class OutputFileNameEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Shows a modal dialog, then turns the picked path into the value returned to the grid and
        /// also stores it on the task.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string filename = null;
            ExportTask task = null;
            using (System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog())
            {
                // The dialog is configured only for an ExportTask instance; otherwise it keeps its
                // defaults and task stays null, so the result is returned but written nowhere.
                if (context != null && context.Instance!=null && context.Instance is ExportTask)
                {
                    task = (ExportTask)context.Instance;
                    dlg.Title= (string.IsNullOrEmpty(task.OutputFileNameTitle) ? "Export" : task.OutputFileNameTitle);
                    dlg.Filter = (!string.IsNullOrEmpty(task.OutputFileNameFilter) ? task.OutputFileNameFilter : "All files (*.*)|*.*");
                    dlg.DefaultExt = Utils.NonNullString(task.OutputFileDefaultExt);
                    // Both checks are off so that a name for a file not yet created, even in a
                    // missing folder, can be entered.
                    dlg.CheckFileExists = false;
                    dlg.CheckPathExists = false;
                    if (task.Template != null && task.Template.File != null && task.Template.File.Project != null)
                    {
                        string path = task.Template.File.Project.BinDirectory;
                        if (!string.IsNullOrEmpty(path))
                        {
                            // A failure to create the directory is ignored; the dialog is still
                            // pointed at the path.
                            try
                            {
                                Utils.ForceDirectories(path);
                            }
                            catch (Exception)
                            {}
                            dlg.InitialDirectory = path;
                        }
                    }
                }
                // On cancel the incoming value is returned unchanged and the task is left
                // untouched.
                if (dlg.ShowDialog(Solution.MainForm) != System.Windows.Forms.DialogResult.OK)
                    return value;

                filename = dlg.FileName;
            }
            if (!string.IsNullOrEmpty(filename))
            {
                if (task != null)
                {
                    if (task.Template != null && task.Template.File != null && task.Template.File.Project != null)
                    {
                        string baseDir = task.Template.File.Project.BinDirectory;
                        // Makes the name relative to the bin directory with a case-insensitive
                        // prefix match. For example, base "C:\Proj\bin" and pick
                        // "C:\Proj\bin\out\a.rtf" give "\out\a.rtf" after the cut, then
                        // "out\a.rtf" once the loop below removes the separator.
                        if (!string.IsNullOrEmpty(baseDir) && filename.StartsWith(baseDir, StringComparison.CurrentCultureIgnoreCase))
                        {
                            filename = filename.Substring(baseDir.Length);
                            int index = 0;
                            // Counts every leading separator, of either kind, so one or several
                            // are removed in a single cut.
                            while (index < filename.Length)
                            {
                                char c = filename[index];
                                if (c != System.IO.Path.DirectorySeparatorChar && c != System.IO.Path.AltDirectorySeparatorChar)
                                    break;
                                index++;
                            }

                            if (index > 0)
                            {
                                filename = filename.Substring(index);
                            }
                        }
                    }
                }
            }
            // Assigns the task directly as well as returning the name, so the task gets the value
            // even if the caller ignores the return.
            if (task != null)
                task.OutputFileName = filename;
            return filename;
        }
    }

    #endregion OutputFileNameEditor

    #region TaskTableNameConverter

    public class TaskTableNameConverter : TableNameConverter
    {
        /// <summary>
        /// Looks up the schema by the project ID of the task's template file; returns null when the
        /// context is null, the instance is not a Task, or any link in that chain is missing.
        /// </summary>
        public override System.Data.DataSet GetDataSet(ITypeDescriptorContext context)
        {
            if (context != null)
            {
                if (context.Instance!=null && context.Instance is Task)
                {
                    Task task = (Task)context.Instance;
                    if (task.Template != null && task.Template.File != null && task.Template.File.Project != null)
                    {
                        return BaseFrame.LoadDataSchema(task.Template.File.Project.ID);
                    }
                }
            }
            return null;
        }
    }
    #endregion TaskTableNameConverter
}
