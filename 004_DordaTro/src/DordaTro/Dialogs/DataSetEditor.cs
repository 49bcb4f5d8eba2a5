/*
 * A dialog that lists a data set's tables on the left and binds the grid on the right to the
 * selected table. The constructor fills the list, ties selection changes to the grid's data
 * source, and builds the split layout and a Close button. It selects the first table last, after
 * the handler is attached, so the grid opens already bound.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

namespace DordaTro.Dialogs
{
    /// <summary>Shows the tables of a data set (list on the left) and edits the chosen one's rows in a grid.</summary>
    public class DataSetEditor : BaseForm
    {
        private readonly ListBoxControl listTables = new ListBoxControl { Dock = DockStyle.Fill };
        private readonly GridControl grid = new GridControl { Dock = DockStyle.Fill, AllowUserToAddRows = true, AllowUserToDeleteRows = true };

        public DataSetEditor(DataSet dataSet)
        {
            foreach (DataTable table in dataSet.Tables)
                listTables.Items.Add(table);
            listTables.DisplayMember = "TableName";
            // The selected DataTable itself becomes the grid's data source, so edits in the grid
            // go straight into the data set's table.
            listTables.SelectedIndexChanged += delegate { grid.DataSource = listTables.SelectedItem; };
            SplitContainerControl split = new SplitContainerControl { Dock = DockStyle.Fill };
            split.Panel1.Controls.Add(listTables);
            split.Panel2.Controls.Add(grid);
            SimpleButton btnClose = new SimpleButton { Text = "&Close", DialogResult = DialogResult.OK, Size = new Size(100, 24) };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(btnClose);
            Controls.AddRange(new Control[] { split, buttons });
            // Close has DialogResult OK and is also the cancel button, so both Escape and a click
            // close the dialog with OK.
            CancelButton = btnClose;
            ClientSize = new Size(800, 500);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            Text = "DataSet: " + dataSet.DataSetName;
            // A data set with no tables leaves nothing selected, and the grid stays unbound.
            if (listTables.Items.Count > 0)
                listTables.SelectedIndex = 0;
        }
    }
}
