/*
 * A dialog showing two connection-string builders of one provider in side-by-side property grids.
 * The grids edit the builders directly, and SelectedConnectionString1 and
 * SelectedConnectionString2 read the resulting strings back from them. A null builder argument is
 * replaced by a new one from the factory, so the factory is used only in that case.
 * ApplicationName writes the given name into each builder that has an "Application Name" key.
 */
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DordaTro.Dialogs
{
    /// <summary>
    /// Edits two connection strings of one provider side by side (for example the source and the
    /// destination of a database compaction); OK gives both.
    /// </summary>
    public class DoubleConnectionEditor : BaseForm
    {
        private readonly DbConnectionStringBuilder builder1, builder2;

        public DoubleConnectionEditor(DbProviderFactory factory, DbConnectionStringBuilder builder1, DbConnectionStringBuilder builder2)
        {
            // A builder passed in is edited in place, so the caller's object carries any edits
            // even when the dialog is cancelled.
            this.builder1 = builder1 ?? factory.CreateConnectionStringBuilder();
            this.builder2 = builder2 ?? factory.CreateConnectionStringBuilder();
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 300 };
            split.Panel1.Controls.Add(new PropertyGridEx { Dock = DockStyle.Fill, SelectedObject = this.builder1 });
            // The label is added after the fill grid, so docking gives it the top edge first and
            // the grid fills the rest of the panel.
            split.Panel1.Controls.Add(new LabelControl { Text = "Connection 1:", Dock = DockStyle.Top, Height = 20 });
            split.Panel2.Controls.Add(new PropertyGridEx { Dock = DockStyle.Fill, SelectedObject = this.builder2 });
            split.Panel2.Controls.Add(new LabelControl { Text = "Connection 2:", Dock = DockStyle.Top, Height = 20 });
            SimpleButton btnOK = new SimpleButton { Text = "&OK", DialogResult = DialogResult.OK, Size = new Size(100, 24) };
            SimpleButton btnCancel = new SimpleButton { Text = "&Cancel", DialogResult = DialogResult.Cancel, Size = new Size(100, 24) };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            // With right-to-left flow, Cancel, added first, sits at the right edge and OK sits to
            // its left.
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOK });
            Controls.AddRange(new Control[] { split, buttons });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(620, 420);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            Text = "Connections";
        }

        /// <summary>Goes into the "Application Name" of each builder that has that key, as in ConnectionEditor.</summary>
        public string ApplicationName
        {
            get { return applicationName; }
            set
            {
                applicationName = value;
                foreach (DbConnectionStringBuilder builder in new[] { builder1, builder2 })
                    if (!string.IsNullOrEmpty(value) && builder.ContainsKey("Application Name"))
                        builder["Application Name"] = value;
            }
        }
        private string applicationName;

        public string SelectedConnectionString1
        {
            // Read from the builder on every call, so it reflects the latest grid edits.
            get { return builder1.ConnectionString; }
        }

        public string SelectedConnectionString2
        {
            get { return builder2.ConnectionString; }
        }
    }
}
