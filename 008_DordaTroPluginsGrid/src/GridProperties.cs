/*
 * Exposes some options of one grid view as a flat object that a property grid can edit. No value
 * is stored here: every getter reads the view and every setter writes it, so edits take effect at
 * once. ApplyParamters copies the global defaults in through the same setters.
 */
using System.ComponentModel;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using GridColumnConverters;

namespace DordaTro.Plugins.Grid
{
    /// <summary>
    /// Some GridView options as one object for a property grid. Every property reads and writes
    /// the view directly, so an edit changes the live view at once.
    /// </summary>
    public class GridProperties
    {
        private readonly GridView _View;

        public GridProperties(GridView view)
        {
            _View = view;
        }

        [Browsable(false)]
        public GridView GridView
        {
            get { return _View; }
        }

        [Category("Display")]
        [DisplayName("Filter panel visible")]
        [Description("Whether the filter panel is always shown.")]
        public bool IsFilterPanelVisible
        {
            // Only ShowAlways reads as true, so a view in any other filter panel mode shows false.
            // Setting false restores Default, not the mode the view had before.
            get { return _View.OptionsView.ShowFilterPanelMode == ShowFilterPanelMode.ShowAlways; }
            set { _View.OptionsView.ShowFilterPanelMode = value ? ShowFilterPanelMode.ShowAlways : ShowFilterPanelMode.Default; }
        }

        [Category("Display")]
        [DisplayName("Group panel visible")]
        [Description("Whether the group panel is shown.")]
        public bool ShowGroupPanel
        {
            get { return _View.OptionsView.ShowGroupPanel; }
            set { _View.OptionsView.ShowGroupPanel = value; }
        }

        [Category("Display")]
        [DisplayName("Auto filter row")]
        [Description("Whether the auto filter row is shown.")]
        public bool ShowAutoFilterRow
        {
            get { return _View.OptionsView.ShowAutoFilterRow; }
            set { _View.OptionsView.ShowAutoFilterRow = value; }
        }

        [Category("Display")]
        [DisplayName("Column auto width")]
        [Description("Whether columns are stretched to the grid's width.")]
        public bool ColumnAutoWidth
        {
            get { return _View.OptionsView.ColumnAutoWidth; }
            set { _View.OptionsView.ColumnAutoWidth = value; }
        }

        [Category("Display")]
        [DisplayName("Footer visible")]
        [Description("Whether the footer with column summaries is shown.")]
        public bool ShowFooter
        {
            get { return _View.OptionsView.ShowFooter; }
            set { _View.OptionsView.ShowFooter = value; }
        }

        [Category("Preview")]
        [DisplayName("Preview field")]
        [Description("Column shown as a preview line under each row; empty shows none.")]
        [TypeConverter(typeof(GridColumnNameConverter))]
        public string PreviewFieldName
        {
            get { return _View.PreviewFieldName; }
            set
            {
                // Setting the field name also turns the preview on or off: a null or empty name
                // hides it.
                _View.PreviewFieldName = value;
                _View.OptionsView.ShowPreview = !string.IsNullOrEmpty(value);
            }
        }

        /// <summary>
        /// Applies the global grid defaults of the Options dialog to the view.
        /// </summary>
        public void ApplyParamters(GridParametersObject parameters)
        {
            // Only the four display options are copied. ShowFooter and PreviewFieldName stay per
            // view, and the export flag is not a view option.
            IsFilterPanelVisible = parameters.IsFilterPanelVisible;
            ShowGroupPanel = parameters.ShowGroupPanel;
            ShowAutoFilterRow = parameters.ShowAutoFilterRow;
            ColumnAutoWidth = parameters.ColumnAutoWidth;
        }
    }
}
