using DevExpress.XtraPrinting;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Tasks;

namespace PivotExportHelpers
{
    /// <summary>
    /// Settings shared by the pivot export tasks.
    /// </summary>
    internal static class PluginCommon
    {
        /// <summary>
        /// A pivot is exported expanded into one file: the MHT and image tasks write the whole
        /// table as a single page instead of one page (or file) each.
        /// </summary>
        internal static void AppendExpandedDyn(Task task)
        {
            if (task is ExportToMhtTask)
                ((ExportToMhtTask)task).ExportMode = HtmlExportMode.SingleFile;
            else if (task is ExportToImageTask)
                ((ExportToImageTask)task).ExportMode = ImageExportMode.SingleFile;
        }
    }
}
