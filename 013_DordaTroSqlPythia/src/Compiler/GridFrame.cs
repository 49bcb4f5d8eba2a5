/*
 * A user control that hosts one grid filling its whole area and passes data binding and table
 * highlighting straight through to it. The DataSource property reads and writes the grid's data
 * set, and the two highlight methods forward their calls unchanged.
 */
namespace DordaTro.SqlPythia.Compiler
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using DordaTro.Plugins.Grid.Forms;

    public partial class GridFrame : XtraUserControl
    {
        /// <summary>
        /// Owns the image collection created with it, so disposing this container in Dispose also
        /// releases those images.
        /// </summary>
        private IContainer components;
        private Bar barGrid;
        private ImageCollection imagesBars;
        private DordaTro.Plugins.Grid.Forms.Grid grid;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GridFrame()
        {
            InitializeComponent();
        }

        /// <summary>
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the setup so the image stream
        /// and sizes are applied together rather than one property at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(GridFrame));
            barGrid = new Bar();
            imagesBars = new ImageCollection(components);
            grid = new DordaTro.Plugins.Grid.Forms.Grid();
            ((ISupportInitialize) imagesBars).BeginInit();
            SuspendLayout();
            barGrid.BarName = "Grid";
            barGrid.DockCol = 0;
            barGrid.DockRow = 0;
            barGrid.DockStyle = BarDockStyle.Standalone;
            barGrid.FloatLocation = new Point(0x14d, 150);
            barGrid.OptionsBar.AllowQuickCustomization = false;
            barGrid.OptionsBar.DisableClose = true;
            barGrid.OptionsBar.DisableCustomization = true;
            barGrid.OptionsBar.DrawDragBorder = false;
            barGrid.OptionsBar.UseWholeRow = true;
            barGrid.Text = "Grid";
            imagesBars.ImageStream = (ImageCollectionStreamer) manager.GetObject("ImagesBars.ImageStream");
            grid.DataMember = "";
            grid.DataSource = null;
            grid.Dock = DockStyle.Fill;
            grid.Location = new Point(0, 0);
            grid.Name = "Grid";
            grid.ReadOnly = false;
            grid.Size = new Size(610, 0x18d);
            grid.TabIndex = 0;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(grid);
            Name = "GridFrame";
            Size = new Size(610, 0x18d);
            ((ISupportInitialize) imagesBars).EndInit();
            ResumeLayout(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearHighlightTables()
        {
            grid.ClearHighlightTables();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HighlighTables(IList<string> TableNames)
        {
            grid.HighlighTables(TableNames);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, not from a finalizer; base
            // disposal then runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both accessors go directly to the grid with no caching, so this frame keeps no data of
        /// its own.
        /// </summary>
        public DataSet DataSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return grid.DataSource;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                grid.DataSource = value;
            }
        }
    }
}
