/*
 * Holds the grid defaults that the Options dialog edits and stores, as a named parameters object
 * with display and export settings. The display settings are copied onto each view by
 * GridProperties.ApplyParamters.
 */
using System.ComponentModel;

using DordaTro.DataStorage;
using DordaTro.Plugins.Base;

namespace DordaTro.Plugins.Grid
{
    /// <summary>
    /// Global grid defaults of the Options dialog, applied to every grid through
    /// GridProperties.ApplyParamters.
    /// </summary>
    public class GridParametersObject : ParametersObject
    {
        public override string Name
        {
            get { return "Grid"; }
        }

        public override string DisplayName
        {
            get { return "Grid"; }
        }

        [DisplayName("Filter panel visible")]
        [Category("Display")]
        [Description("Whether the filter panel is always shown.")]
        [XmlStorageProperty]
        public bool IsFilterPanelVisible { get; set; }

        [DisplayName("Group panel visible")]
        [Category("Display")]
        [Description("Whether the group panel is shown.")]
        [XmlStorageProperty]
        public bool ShowGroupPanel { get; set; } = true;

        [DisplayName("Auto filter row")]
        [Category("Display")]
        [Description("Whether the auto filter row is shown.")]
        [XmlStorageProperty]
        public bool ShowAutoFilterRow { get; set; }

        [DisplayName("Column auto width")]
        [Category("Display")]
        [Description("Whether columns are stretched to the grid's width.")]
        [XmlStorageProperty]
        public bool ColumnAutoWidth { get; set; }

        /// <summary>
        /// ApplyParamters does not copy this flag to the view; it only concerns the export.
        /// </summary>
        [DisplayName("Export to old Excel")]
        [Category("Export")]
        [Description("Whether \"Edit in Excel\" writes the old XLS format instead of XLSX.")]
        [XmlStorageProperty]
        public bool ExportToOldExcel { get; set; }

        /// <summary>
        /// Clear puts back the same values as the property initialisers, so the group panel returns
        /// to true and everything else to false.
        /// </summary>
        public override void Clear()
        {
            IsFilterPanelVisible = false;
            ShowGroupPanel = true;
            ShowAutoFilterRow = false;
            ColumnAutoWidth = false;
            ExportToOldExcel = false;
        }
    }
}
