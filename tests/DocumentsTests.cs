/*
 * Tests the cards, chart, layout and report document types through their templates, frames and
 * export tasks. Every test feeds them the same three-row Sales table from Data, placed in a
 * project the way a compile leaves it. Open creates a template's editor frame and loads either a
 * saved file or an empty stream, so a test can save a frame and reopen it to check its layout
 * comes back. Execute runs a single export task on that data and writes to a temp file that the
 * test then reads. The templates manager tests work against a temp folder of template files.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraDataLayout;
using DevExpress.XtraPrinting.Control;
using DordaTro.Common;
using DordaTro.Dialogs;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.Plugins.Base.Tasks;
using DordaTro.Plugins.Cards;
using DordaTro.Plugins.Cards.Forms;
using DordaTro.Plugins.Cards.Tasks;
using DordaTro.Plugins.Chart;
using DordaTro.Plugins.Chart.Tasks;
using DordaTro.Plugins.Layout;
using DordaTro.Plugins.Layout.Forms;
using DordaTro.Plugins.Report;
using DordaTro.Plugins.Report.Forms;
using DordaTro.Plugins.Report.Tasks;
using Xunit;
using static DordaTro.Tests.TestDocuments;

namespace DordaTro.Tests
{
    /// <summary>Parts 006, 007, 009, 011: cards, chart, layout and report documents (run under
    /// xvfb-run, their frames are windows).</summary>
    public class DocumentsTests
    {
        /// <summary>
        /// The three rows are why the tests below expect counts of 3, and the South and North rows
        /// are what the CSV checks look for.
        /// </summary>
        private static DataSet Data()
        {
            DataSet dataSet = new DataSet();
            DataTable table = dataSet.Tables.Add("Sales");
            table.Columns.Add("Region", typeof(string));
            table.Columns.Add("Amount", typeof(int));
            table.Rows.Add("North", 120);
            table.Rows.Add("South", 75);
            table.Rows.Add("West", 42);
            return dataSet;
        }

        /// <summary>Puts the template's document in a project whose cached result is the Sales table,
        /// as the solution explorer finds it after a compile.</summary>
        private static ProjectFile InProject(ItemDataTemplate template, string fileName)
        {
            // The name must match the table in Data, or the document would find no rows in the
            // cached result.
            template.TableName = "Sales";
            // Without a file name a fresh temp ".doc" path is used.
            return TestDocuments.InProject(template, Data(), fileName ?? Temp(".doc"));
        }

        /// <summary>Opens the document's frame as the main window does.</summary>
        private static BaseFrame Open(ItemDataTemplate template, string fileName = null)
        {
            // The frame is initialised with its project file before anything is loaded into it.
            ProjectFile file = InProject(template, fileName);
            BaseFrame frame = template.CreateEditor();
            frame.InitializeFrame(file);
            // An empty stream opens the frame as a new, unsaved document; a file name loads that
            // saved document instead.
            if (fileName != null)
                frame.LoadFromFile(fileName, true);
            else
                frame.LoadFromStream(new MemoryStream());
            return frame;
        }

        /// <summary>Runs one export task of the template on the Sales table, as a compile does.</summary>
        private static void Execute(ItemDataTemplate template, Task task, string outputFile)
        {
            // The task's output path is set through ExportTask, so every task passed here must
            // derive from it or the cast throws.
            template.TableName = "Sales";
            ((ExportTask)task).OutputFileName = outputFile;
            TestDocuments.Execute(template, task, Data());
        }

        [Fact]
        public void TemplatesManagerListsTheSavedTemplatesWhenItOpens()
        {
            // An empty suffix is passed to Temp to get a folder path rather than a file.
            string dir = Temp("");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Landscape.previewx"), "<PrintPreview />");
            using (TemplatesForm form = new TemplatesForm(dir, ".previewx"))
            {
                form.Show();
                Application.DoEvents();
                // The default template and the saved one, without a click on the root folder first.
                Assert.Equal(2, ((BindingSource)Find<DevExpress.XtraGrid.GridControl>(form).DataSource).Count);
            }
        }

        [Fact]
        public void TemplateRenamedInTheManagerTakesOnlyItsOwnFilesAlong()
        {
            string dir = Temp("");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Landscape.previewx"), "<PrintPreview />");
            File.WriteAllText(Path.Combine(dir, "Landscape.v2.previewx"), "<PrintPreview />");
            using (TemplatesForm form = new TemplatesForm(dir, ".previewx"))
            {
                form.Show();
                Application.DoEvents();
                // Each grid row is renamed through its Name property descriptor, the path a grid
                // edit takes.
                foreach (object template in (BindingSource)Find<DevExpress.XtraGrid.GridControl>(form).DataSource)
                {
                    PropertyDescriptor name = TypeDescriptor.GetProperties(template)["Name"];
                    if ((string)name.GetValue(template) == "Landscape")
                        name.SetValue(template, "Wide");
                }
            }
            // Both files are checked after the form is disposed: the rename of Landscape must not
            // also move Landscape.v2, even though its name starts with Landscape.
            Assert.True(File.Exists(Path.Combine(dir, "Wide.previewx")));
            Assert.True(File.Exists(Path.Combine(dir, "Landscape.v2.previewx")));
        }

        [Fact]
        public void CardsShowTheRowsAndKeepTheirLayout()
        {
            string cardsFile = Temp(".pythiacards");
            // The first frame starts from an empty stream, binds the three Sales rows and saves
            // its layout to the file.
            using (CardsHost host = (CardsHost)Open(new CardsTemplate()))
            {
                Assert.Equal(3, ((DataView)host.DataSource).Count);
                host.SaveToFile(cardsFile, true);
            }

            // The saved layout is restored (the branch taken when bytes follow the frame part) and
            // the rows are bound after it.
            using (CardsHost host = (CardsHost)Open(new CardsTemplate(), cardsFile))
            {
                Assert.Equal(3, ((DataView)host.DataSource).Count);
                // A frame just loaded from its file has no unsaved changes.
                Assert.True(host.IsSaved);
            }
        }

        [Fact]
        public void CardsCsvTaskWritesTheRows()
        {
            string csv = Temp(".csv");
            Execute(new CardsTemplate(), new ExportCardsToCsvTask(), csv);
            string text = File.ReadAllText(csv);
            Assert.Contains("South", text);
            // Both the region and its amount from the South row must appear in the CSV.
            Assert.Contains("75", text);
        }

        /// <summary>Every task the tasks editor offers writes its file (their options are created
        /// with the task).</summary>
        [Fact]
        public void EveryListedExportTaskWritesItsFile()
        {
            // Each template is created once to list its task descriptors and again for every task,
            // so no task runs on a template an earlier task used.
            foreach (Func<ItemDataTemplate> create in new Func<ItemDataTemplate>[] { () => new CardsTemplate(), () => new ChartTemplate(), () => new ReportTemplate() })
                foreach (TaskDescriptor descriptor in create().ListTaskDescriptors())
                {
                    ItemDataTemplate template = create();
                    // A report template needs a report file of its own in the project before a
                    // task can run; the cards and chart templates are used as they are.
                    if (template is ReportTemplate)
                    {
                        string reportFile = Temp(".pythiareport");
                        template.CreateNewFile(reportFile);
                        InProject(template, reportFile);
                    }
                    string output = Temp(".out");
                    Execute(template, descriptor.CreateTask(), output);
                    // The failure message names the template and descriptor, so a failing task can
                    // be told apart from the others.
                    Assert.True(File.Exists(output) && new FileInfo(output).Length > 0, template.Name + ": " + descriptor.Name);
                }
        }

        [Fact]
        public void MembersChosenInTheWizardOfANewChartReachItsTemplate()
        {
            ChartTemplate template = new ChartTemplate();
            InProject(template, null);
            EventHandler answer = null;
            // The handler is declared before it is assigned so the lambda can unsubscribe itself.
            answer = (sender, e) =>
            {
                Form wizard = Application.OpenForms.OfType<DevExpress.XtraCharts.Wizard.ChartWizard>().FirstOrDefault();
                // Application.Idle fires many times; the handler waits until the chart wizard is
                // actually open.
                if (wizard == null)
                    return;
                // Unsubscribing first makes the answer run only once, even though clicking accept
                // raises more idle events.
                Application.Idle -= answer;
                // The argument member goes into the last ComboBox of the first TableLayoutPanel,
                // and the value member into the first TextBox.
                Find<TableLayoutPanel>(wizard).Controls.OfType<ComboBox>().Last().Text = "Region";
                Find<TextBox>(wizard).Text = "Amount";
                ((Button)wizard.AcceptButton).PerformClick();
            };
            Application.Idle += answer;
            // CreateNewFile shows the wizard modally and returns only after the idle handler
            // accepts it.
            template.CreateNewFile(Temp(".pythiachart"));

            Assert.Equal("Region", template.ArgumentDataMember);
            Assert.Equal(new[] { "Amount" }, template.ValueDataMembers);
        }

        [Fact]
        public void ChartExportsItsSeriesAtTheDefaultSize()
        {
            string chartFile = Temp(".pythiachart");
            // A new chart editor saves an empty chart as the document file the export task reads.
            using (BaseFrame host = new ChartTemplate().CreateEditor())
            using (FileStream stream = File.Create(chartFile))
                host.SaveToStream(stream);

            // The members are set on the template directly instead of going through the wizard.
            ChartTemplate template = new ChartTemplate { ArgumentDataMember = "Region", ValueDataMembers = new List<string> { "Amount" } };
            InProject(template, chartFile);
            string png = Temp(".png");
            Execute(template, new ExportChartToImageTask(), png);

            using (Bitmap image = new Bitmap(png))
            {
                // The image is expected to be at least the default 600 by 400 size.
                Assert.True(image.Width >= 600 && image.Height >= 400, "the 600x400 chart is on the page: " + image.Size);
                HashSet<int> colors = new HashSet<int>();
                // Every fourth pixel in each direction is sampled; more than two distinct colours
                // means the series was drawn, not just a background.
                for (int x = 0; x < image.Width; x += 4)
                    for (int y = 0; y < image.Height; y += 4)
                        colors.Add(image.GetPixel(x, y).ToArgb());
                Assert.True(colors.Count > 2, "the image holds more than a background");
            }
        }

        [Fact]
        public void LayoutShowsOneRecordAndKeepsItsLayout()
        {
            string layoutFile = Temp(".pythialayout");
            using (LayoutHost host = (LayoutHost)Open(new LayoutTemplate()))
            {
                DataLayoutControl layout = Find<DataLayoutControl>(host);
                Assert.Equal(3, ((BindingSource)layout.DataSource).Count);
                // A new layout opened from an empty stream counts as saved before anything is
                // changed.
                Assert.True(host.IsSaved);
                host.SaveToFile(layoutFile, true);
            }

            using (LayoutHost host = (LayoutHost)Open(new LayoutTemplate(), layoutFile))
            {
                DataLayoutControl layout = Find<DataLayoutControl>(host);
                Assert.Equal(3, ((BindingSource)layout.DataSource).Count);
                Assert.True(host.IsSaved);
            }
        }

        [Fact]
        public void ReportOpensInTheDesignerSavesAndExportsItsRows()
        {
            ReportTemplate template = new ReportTemplate();
            string reportFile = Temp(".pythiareport");
            // The report file is made by one template and opened in the designer by another
            // instance, as a user would reopen it.
            template.CreateNewFile(reportFile);
            using (ReportHost host = (ReportHost)Open(new ReportTemplate(), reportFile))
            {
                Assert.True(host.IsSaved);
                host.SaveToFile(reportFile, true);
            }

            // The first template is put in the project with the file the designer just saved and
            // is then exported.
            InProject(template, reportFile);
            string csv = Temp(".csv");
            Execute(template, new ExportReportToCsvTask(), csv);
            string text = File.ReadAllText(csv);
            Assert.Contains("North", text);
            // North and its amount 120 are the first Sales row.
            Assert.Contains("120", text);
        }

        [Fact]
        public void ReportPrintPreviewTabBuildsThePreview()
        {
            using (ReportHost host = (ReportHost)Open(new ReportTemplate()))
            {
                // The frame is shown so that selecting the ribbon page builds the preview
                // controls.
                host.Show();
                // The page is picked by its caption in the first page category; Single throws if
                // there is no Print Preview page or more than one.
                host.ribbon.SelectedPage = host.ribbon.PageCategories[0].Pages.Cast<RibbonPage>().Single(p => p.Text == "Print Preview");
                PrintControl preview = host.Controls.OfType<PrintControl>().Single();
                // Any page at all in the print document shows that the preview was built from the
                // report.
                Assert.True(preview.PrintingSystem.Document.PageCount > 0);
            }
        }
    }
}
