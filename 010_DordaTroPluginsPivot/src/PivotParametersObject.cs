using System.ComponentModel;
using System.Drawing.Design;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Selection;

using DordaTro.DataStorage;
using DordaTro.Plugins.Base;

namespace DordaTro.Plugins.Pivot
{
    /// <summary>
    /// Параметры для сводной таблицы.
    /// </summary>
    public partial class PivotParametersObject : ParametersObject
    {
        #region Fields

        /// <summary>
        /// Behaviour of horizontal scroll.
        /// </summary>
        private PivotGridScrolling horizontalScrolling;

        /// <summary>
        /// True if sorting by values is case-sensitive.
        /// </summary>
        private bool caseSensitive;

        /// <summary>
        /// Whether rows or columns are source for chart.
        /// </summary>
        private bool dataByColumnsFlag = false;

        /// <summary>
        /// Display chart for selection or for all data.
        /// </summary>
        private bool selectionFlag = false;

        /// <summary>
        /// Compact layout flag.
        /// </summary>
        private bool compactLayout;

        /// <summary>
        /// The AllowCrossGroupVariation property for first-level totals.
        /// </summary>
        private bool allowCrossGroupVariation;

        #endregion

        #region Constructors

        /// <summary>
        /// Initialize new instance of <see cref="PivotParametersObject"/> class.
        /// </summary>
        public PivotParametersObject()
        {
            // Runs after the fields take their defaults, so every bool setting starts false and
            // HorizontalScrolling starts at the enum's zero value unless OnCreated assigns them.
            this.OnCreated();
        }

        partial void OnCreated();

        #endregion

        #region Public properties

        /// <summary>
        /// Object name.
        /// </summary>
        public override string Name
        {
            get
            {
                // A fixed literal, so every instance reports the same Name whatever its settings,
                // and any code that compares against this text depends on its exact spelling.
                return "PivotGrid";
            }
        }

        /// <summary>
        /// Framework name.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                // A fixed label, unlike Name, with a space between the words; keep the two apart
                // if either one changes.
                return "Pivot Grid";
            }
        }

        /// <summary>
        /// Value which specifies the pivot grid's behavior when it is scrolled horizontally.
        /// </summary>
        [DisplayName("Horizontal scrolling")]
        [Category("Behaviour")]
        [Description("Value which specifies the pivot grid's behavior when it is scrolled horizontally.")]
        [XmlStorageProperty]
        public PivotGridScrolling HorizontalScrolling
        {
            get { return horizontalScrolling; }
            // Any enum value is stored without a range check, including one outside the defined
            // members.
            set { horizontalScrolling = value; }
        }

        /// <summary>
        /// Whether data is grouped case-sensitive.
        /// </summary>
        [DisplayName("Case sensitive")]
        [Category("Behaviour")]
        [Description("Whether data is grouped case-sensitive.")]
        [XmlStorageProperty]
        public bool CaseSensitive
        {
            get { return caseSensitive; }
            // Stored only; the setter raises no change event, so an open grid does not regroup
            // until it reads the value again.
            set { caseSensitive = value; }
        }

        /// <summary>
        /// Whether rows or columns are source for chart.
        /// </summary>
        [DisplayName("Data by columns")]
        [Category("Chart data")]
        [Description("Whether rows or columns are source for chart.")]
        [XmlStorageProperty]
        public bool ProvideDataByColumns
        {
            get { return dataByColumnsFlag; }
            // False means chart series come from rows, true means from columns; the default is
            // false.
            set { dataByColumnsFlag = value; }
        }

        /// <summary>
        /// Display chart for selection or for all data.
        /// </summary>
        [DisplayName("Selection only")]
        [Category("Chart data")]
        [Description("Display selection only or all data.")]
        [XmlStorageProperty]
        public bool ChartSelectionOnly
        {
            get { return selectionFlag; }
            // False means the chart uses all data and true means only the selection; the default
            // is false.
            set { selectionFlag = value; }
        }

        /// <summary>
        /// Compact layout flag.
        /// </summary>
        [DisplayName("Compact layout")]
        [Category("Display")]
        [Description("Use compact layout by default")]
        [XmlStorageProperty]
        public bool CompactLayout
        {
            get { return compactLayout; }
            // Stored only, with no notification, so it acts as the starting layout rather than
            // switching a layout that is already shown.
            set { compactLayout = value; }
        }

        /// <summary>
        /// The AllowCrossGroupVariation property for first-level totals.
        /// </summary>
        [DisplayName("Cross group variantion")]
        [Category("Behaviour")]
        [Description("whether summary variations are calculated independently within individual groups or throughout the pivot grid.")]
        [XmlStorageProperty]
        public bool AllowCrossGroupVariation
        {
            get { return allowCrossGroupVariation; }
            // Stored only; the grid's totals are recalculated only once this value is applied to
            // the grid.
            set { allowCrossGroupVariation = value; }
        }

        #endregion
    }
}
