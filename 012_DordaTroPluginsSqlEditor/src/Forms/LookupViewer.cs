using System.Data;
using System.Windows.Forms;
using DordaTro.Dialogs;

namespace DordaTro.Plugins.SqlEditor.Forms
{
	/// <summary>
	/// Modal picker over the rows of a lookup query: OK (or a double click) chooses the current
	/// row.
	/// </summary>
	public class LookupViewer : BaseForm
	{
		private readonly DataGridView grid = new DataGridView();

		public LookupViewer()
		{
			Text = "Lookup";
			Width = 500;
			Height = 400;
			StartPosition = FormStartPosition.CenterParent;

			grid.Dock = DockStyle.Fill;
			grid.ReadOnly = true;
			grid.AllowUserToAddRows = false;
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			grid.MultiSelect = false;
			grid.CellDoubleClick += delegate { DialogResult = DialogResult.OK; };

			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			buttons.Height = 35;
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);

			Controls.Add(grid);
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public DataView DataSource
		{
			get { return grid.DataSource as DataView; }
			set { grid.DataSource = value; }
		}

		/// <summary>
		/// The row under the grid's cursor (a DataRowView), or null when there is none.
		/// </summary>
		public object CurrentRow
		{
			get { return grid.CurrentRow != null ? grid.CurrentRow.DataBoundItem : null; }
		}
	}
}
