/*
 * Checks the grid and pivot documents end to end. Each test builds the same three-row Sales table,
 * then either opens it in a real editor frame or runs an export task against it. It then asserts
 * on the shown cells, the saved layout or the written file. Data supplies the table with a
 * calculated Total column and a Big format condition, both stored only as extended properties.
 * Open turns a template into a shown frame, and BackColorOf reads the colour a cell is painted
 * with. Frames are real windows, so each one is disposed with using.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.PivotGrid;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid;
using DevExpress.XtraPivotGrid;
using DordaTro.Common;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.Plugins.Base.Tasks;
using DordaTro.Plugins.Grid;
using DordaTro.Plugins.Grid.Tasks;
using DordaTro.Plugins.Pivot;
using DordaTro.Plugins.Pivot.Tasks;
using DordaTro.SqlScript.Parsers.PythiaScript;
using Xunit;
using static DordaTro.Tests.TestDocuments;

namespace DordaTro.Tests
{
    /// <summary>Parts 008 and 010: grid and pivot documents (run under xvfb-run, their frames are
    /// windows).</summary>
    public class GridPivotTests
    {
        /// <summary>A result table whose script added a calculated column and a format condition,
        /// as ALTER TABLE leaves them in the table's extended properties.</summary>
        private static DataSet Data()
        {
            DataSet dataSet = new DataSet();
            DataTable table = dataSet.Tables.Add("Sales");
            table.Columns.Add("Region", typeof(string));
            table.Columns.Add("Product", typeof(string));
            table.Columns.Add("Amount", typeof(decimal));
            table.Columns.Add("Qty", typeof(int));
            // The rows are chosen so the expectations below can be traced. Total is Amount * Qty,
            // giving 240, 80 and 140. Only North/Coffee, with Amount 80, stays under the Big
            // threshold of 100. North sums to 200.
            table.Rows.Add("North", "Tea", 120m, 2);
            table.Rows.Add("North", "Coffee", 80m, 1);
            table.Rows.Add("South", "Coffee", 140m, 1);
            // The calculated column is stored as the text of a Column object under the
            // computed-column prefix, not as a DataColumn. The table itself still has four
            // columns, so the grid has to build Total from this entry.
            table.ExtendedProperties[TableProperties.ComputedColumnPrefix + "Total"] = new Column("Total") { DataType = Column.ColumnType.Decimal, Expression = "[Amount] * [Qty]" }.ToString();
            // The condition is kept as its script text. TableProperties parses it back and reads
            // Red as its back colour.
            table.ExtendedProperties[TableProperties.FormatConditionPrefix + "Big"] = "format condition Big for 'Amount > 100' with backcolor = 'Red'";
            return dataSet;
        }

        /// <summary>
        /// Builds an editor for the template and binds it to the document that InProject registers
        /// for the data and file name. It loads from an empty stream, so the frame starts with no
        /// saved layout, and then shows it. Application.DoEvents runs the queued window messages,
        /// so the frame has laid out its controls before the caller searches them with Find. The
        /// caller owns the returned frame.
        /// </summary>
        private static BaseFrame Open(ItemTemplate template, DataSet data, string fileName)
        {
            BaseFrame frame = template.CreateEditor();
            frame.InitializeFrame(InProject(template, data, fileName));
            frame.LoadFromStream(new MemoryStream());
            frame.Show();
            Application.DoEvents();
            return frame;
        }

        /// <summary>The back colour a shown cell is painted with.</summary>
        private static Color BackColorOf(GridControl grid, int row, string column)
        {
            // Color.Empty is returned when the handler never sees the row.
            Color color = Color.Empty;
            // The handler filters on the row only; the column is decided by which cell is read
            // below.
            DataGridViewCellFormattingEventHandler capture = (s, e) => { if (e.RowIndex == row) color = e.CellStyle.BackColor; };
            grid.CellFormatting += capture;
            // Reading FormattedValue makes the grid raise CellFormatting for this one cell. That
            // is when the format condition sets the back colour that the handler records.
            object shown = grid.Rows[row].Cells[column].FormattedValue;
            // Unhooking straight away keeps later formatting of other rows from overwriting the
            // captured colour.
            grid.CellFormatting -= capture;
            return color;
        }

        [Fact]
        public void GridShowsTheTableWithItsCalculatedColumnAndFormatCondition()
        {
            // The same file is used twice: the first frame saves its layout to it, and the second
            // frame loads that layout back.
            string gridFile = Temp(".pythiagrid");
            using (BaseFrame host = Open(new GridTemplate(), Data(), gridFile))
            {
                GridControl grid = Find<GridControl>(host);
                Assert.Equal(3, grid.Rows.Count);
                // Row 0 is North/Tea: Amount 120 times Qty 2 gives the calculated 240.
                Assert.Equal(240m, grid.Rows[0].Cells["Total"].Value);
                // Row 2 is South/Coffee with Amount 140, above the threshold of 100, so its Region
                // cell is painted red. Row 1 has 80 and is not painted.
                Assert.Equal(Color.Red, BackColorOf(grid, 2, "Region"));
                Assert.NotEqual(Color.Red, BackColorOf(grid, 1, "Region"));
                host.SaveToFile(gridFile, true);
            }

            // The saved layout keeps the calculated column when the table no longer holds it.
            DataSet plain = Data();
            // Clearing the extended properties drops both the calculated column and the format
            // condition from the table. Total can then only come back from the layout loaded
            // below.
            plain.Tables[0].ExtendedProperties.Clear();
            using (BaseFrame host = Open(new GridTemplate(), plain, gridFile))
            {
                host.LoadFromFile(gridFile, true);
                GridControl grid = Find<GridControl>(host);
                // Row 1 is North/Coffee: 80 times 1 gives 80, computed from the expression kept in
                // the saved layout.
                Assert.Equal(80m, grid.Rows[1].Cells["Total"].Value);
            }
        }

        [Fact]
        public void GridCsvTaskWritesTheRowsAndCalculatedValues()
        {
            GridTemplate template = new GridTemplate();
            // The template has to belong to a project document before a task can run against it.
            InProject(template, Data(), Temp(".pythiagrid"));
            string csv = Temp(".csv");
            ExportGridToCsvTask task = new ExportGridToCsvTask { TableName = "Sales", OutputFileName = csv };
            // The CSV should hold the row values and the calculated Total of 240 from row 0.
            Execute(template, task, Data());
            string text = File.ReadAllText(csv);
            Assert.Contains("Coffee", text);
            Assert.Contains("240", text);
        }

        /// <summary>Every task the tasks editor offers for grids and pivots writes its file.</summary>
        [Fact]
        public void EveryListedGridAndPivotExportTaskWritesItsFile()
        {
            // A pivot layout is saved first, so every pivot export below has a layout file to
            // load.
            string pivotFile = Temp(".pythiapivot");
            using (BaseFrame host = Open(new PivotTemplate { TableName = "Sales" }, Data(), pivotFile))
                host.SaveToFile(pivotFile, true);
            int written = 0;
            // Factories are used rather than instances, so each descriptor runs against a fresh
            // template in its own project.
            foreach (Func<ItemTemplate> create in new Func<ItemTemplate>[] { () => new GridTemplate(), () => new PivotTemplate { TableName = "Sales" } })
                foreach (TaskDescriptor descriptor in create().ListTaskDescriptors())
                {
                    ItemTemplate template = create();
                    InProject(template, Data(), template is PivotTemplate ? pivotFile : Temp(".pythiagrid"));
                    Task task = descriptor.CreateTask();
                    // Descriptors whose tasks are not exports are skipped and not counted.
                    ExportTask export = task as ExportTask;
                    if (export == null)
                        continue;
                    string output = Temp(".out");
                    export.OutputFileName = output;
                    // Only tasks that declare a TableName property get it set. Reflection finds
                    // the property, so the loop needs no knowledge of each task type.
                    var tableName = task.GetType().GetProperty("TableName");
                    if (tableName != null)
                        tableName.SetValue(task, "Sales");
                    Execute(template, task, Data());
                    // The failure message names the template type and the descriptor, which shows
                    // which export wrote nothing.
                    Assert.True(File.Exists(output) && new FileInfo(output).Length > 0, template.GetType().Name + ": " + descriptor.Name);
                    written++;
                }
            // The count ties the test to the number of export tasks the two templates list
            // together.
            Assert.Equal(20, written);
        }

        [Fact]
        public void PivotSavedFromItsRibbonReopensWithItsFieldsAndPopulateDetailsAndItsCsvTaskWritesTheRows()
        {
            string pivotFile = Temp(".pythiapivot");
            // The first open loads from this file, so the file has to exist; it starts empty, with
            // no saved layout.
            File.WriteAllText(pivotFile, "");
            // Unlike Open, this helper loads the layout from the pivot file, so the second open
            // sees what the ribbon save wrote.
            Func<PivotTemplate, BaseFrame> open = template =>
            {
                BaseFrame frame = template.CreateEditor();
                frame.InitializeFrame(InProject(template, Data(), pivotFile));
                frame.LoadFromFile(pivotFile, true);
                frame.Show();
                return frame;
            };
            using (BaseFrame host = open(new PivotTemplate { TableName = "Sales" }))
            {
                // A freshly opened pivot editor must not hide any of its dock panels.
                Assert.All(host.Controls.OfType<DockPanel>(), dock => Assert.NotEqual(DockVisibility.Hidden, dock.Visibility));
                PivotGridControl pivot = Find<PivotGridControl>(host);
                pivot.Fields["Region"].Area = PivotArea.RowArea;
                pivot.Fields["Amount"].Area = PivotArea.DataArea;
                // Saving through the ribbon's btnFileSave item checks that the button writes the
                // changed field areas to the pivot file.
                host.ribbon.Items.Single(i => i.Name == "btnFileSave").PerformClick();
            }
            using (BaseFrame host = open(new PivotTemplate { TableName = "Sales" }))
            {
                PivotGridControl pivot = Find<PivotGridControl>(host);
                Assert.Equal(PivotArea.RowArea, pivot.Fields["Region"].Area);
                Assert.Equal(PivotArea.DataArea, pivot.Fields["Amount"].Area);
                // Populate details was never touched, so it is still down and a cell fills the details.
                pivot.Cells.MultiSelection.SetSelection(new[] { new Point(0, 0) });
                Assert.Equal(2, ((DataTable)Find<GridControl>(host).DataSource).Rows.Count);
            }

            PivotTemplate exported = new PivotTemplate { TableName = "Sales" };
            InProject(exported, Data(), pivotFile);
            string csv = Temp(".csv");
            ExportPivotToCsvTask task = new ExportPivotToCsvTask { OutputFileName = csv };
            // The export uses the saved layout, with Region in rows and Amount as data, so North
            // gives 120 + 80 = 200 on one CSV line.
            Execute(exported, task, Data());
            Assert.Contains("North,200", File.ReadAllText(csv));
        }

        [Fact]
        public void PivotSummaryIsPersistedAsANewTable()
        {
            // The same template object opens the editor and later runs the task, so the task sees
            // the layout saved inside the using block.
            PivotTemplate template = new PivotTemplate { TableName = "Sales" };
            string pivotFile = Temp(".pythiapivot");
            DataSet data = Data();
            using (BaseFrame host = Open(template, data, pivotFile))
            {
                PivotGridControl pivot = Find<PivotGridControl>(host);
                pivot.Fields["Region"].Area = PivotArea.RowArea;
                pivot.Fields["Product"].Area = PivotArea.ColumnArea;
                pivot.Fields["Amount"].Area = PivotArea.DataArea;
                pivot.Fields["Amount"].SummaryType = PivotSummaryType.Sum;
                host.SaveToFile(pivotFile, true);
            }

            // The export adds its result to the data set as a new table named SalesSummary.
            ExportPivotToDataTableTask task = new ExportPivotToDataTableTask { TableName = "SalesSummary" };
            Execute(template, task, data);
            DataTable summary = data.Tables["SalesSummary"];
            // Only the Region and Product pairs that occur give rows: North/Tea, North/Coffee and
            // South/Coffee, three in all. North/Tea sums a single Amount, 120.
            Assert.Equal(3, summary.Rows.Count);
            Assert.Equal(120m, Convert.ToDecimal(summary.Select("Region = 'North' AND Product = 'Tea'")[0]["Amount"]));
        }

        [Fact]
        public void CalculatedColumnExpressionsEvaluateAndBadOnesGiveNull()
        {
            // A fresh table's default view keeps insertion order, so view[0] is North/Tea.
            DataView view = Data().Tables[0].DefaultView;
            DataViewExpressionEvaluator evaluator = new DataViewExpressionEvaluator();
            // Row 0 has Qty 2, so Iif takes 120 * 2 = 240. Row 1 has Qty 1, so it takes 0.
            evaluator.Initialize(view, "Iif([Qty] > 1, [Amount] * [Qty], 0)");
            Assert.Equal(240m, Convert.ToDecimal(evaluator.Evaluate(view[0])));
            Assert.Equal(0m, Convert.ToDecimal(evaluator.Evaluate(view[1])));

            // The same evaluator can be initialized again. An expression that cannot be parsed
            // makes Evaluate return DBNull.Value rather than throw.
            evaluator.Initialize(view, "[Amount] *");
            Assert.Equal(DBNull.Value, evaluator.Evaluate(view[0]));
        }

        [Fact]
        public void FormatConditionsSurviveTheTablesExtendedProperties()
        {
            DataTable table = Data().Tables[0];
            TableProperties properties = new TableProperties();
            // Load reads the computed column and the format condition from the table's extended
            // properties into typed collections.
            properties.Load(table);
            PythiaFormatCondition condition = properties.FormatConditions["Big"];
            Assert.Equal(Color.Red, condition.BackColor);

            // The Save and Load round trip must keep the one calculated column, and keep the
            // condition's colour and condition text.
            properties.Save(table);
            TableProperties reloaded = new TableProperties();
            reloaded.Load(table);
            Assert.Equal(1, reloaded.UnboundColumns.Count);
            Assert.Equal(Color.Red, reloaded.FormatConditions["Big"].BackColor);
            Assert.Equal(condition.GetConditionAsSimpleString(), reloaded.FormatConditions["Big"].GetConditionAsSimpleString());
        }
    }
}
