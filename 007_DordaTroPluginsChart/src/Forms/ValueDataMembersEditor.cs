/*
 * Lets the user choose which columns a chart plots and in what order. The constructor fills the
 * list once, Up and Down move the selected entry one place and keep its check state, and after OK
 * the caller reads the checked entries through GetValueDataMembers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DordaTro.Plugins.Chart.Forms
{
	/// <summary>
	/// Picks and orders the value columns of a chart. The current columns come first, checked and
	/// in their order; the other possible columns follow unchecked.
	/// </summary>
	public class ValueDataMembersEditor : Form
	{
		private CheckedListBox listColumns;
		private Button btnUp;
		private Button btnDown;
		private Button btnOK;
		private Button btnCancel;

		public ValueDataMembersEditor(List<string> possibleValueColumns, List<string> currentValueColumns)
		{
			InitializeComponent();

			// The Contains checks drop duplicates: a column that is both current and possible
			// appears once, checked, at its current position.
			foreach (string column in currentValueColumns)
				if (!listColumns.Items.Contains(column))
					listColumns.Items.Add(column, true);
			foreach (string column in possibleValueColumns)
				if (!listColumns.Items.Contains(column))
					listColumns.Items.Add(column, false);
		}

		/// <summary>
		/// The checked columns, top to bottom.
		/// </summary>
		public List<string> GetValueDataMembers()
		{
			List<string> result = new List<string>();
			// CheckedItems follow list order, so the Up and Down moves decide the order of the
			// result.
			foreach (object item in listColumns.CheckedItems)
				result.Add((string)item);
			return result;
		}

		private void MoveSelected(int offset)
		{
			int index = listColumns.SelectedIndex;
			int target = index + offset;
			// With no selection, or a move past either end, nothing happens.
			if (index < 0 || target < 0 || target >= listColumns.Items.Count)
				return;

			object item = listColumns.Items[index];
			// The check state is read before removal, since a reinserted entry comes back
			// unchecked.
			bool isChecked = listColumns.GetItemChecked(index);
			listColumns.Items.RemoveAt(index);
			listColumns.Items.Insert(target, item);
			listColumns.SetItemChecked(target, isChecked);
			listColumns.SelectedIndex = target;
		}

		private void btnUp_Click(object sender, EventArgs e)
		{
			MoveSelected(-1);
		}

		private void btnDown_Click(object sender, EventArgs e)
		{
			MoveSelected(1);
		}

		private void InitializeComponent()
		{
			this.listColumns = new CheckedListBox();
			this.btnUp = new Button();
			this.btnDown = new Button();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			// 
			// listColumns
			// 
			this.listColumns.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listColumns.CheckOnClick = true;
			this.listColumns.Location = new System.Drawing.Point(12, 12);
			this.listColumns.Name = "listColumns";
			this.listColumns.Size = new System.Drawing.Size(220, 214);
			this.listColumns.TabIndex = 0;
			// 
			// btnUp
			// 
			this.btnUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnUp.Location = new System.Drawing.Point(242, 12);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(75, 23);
			this.btnUp.TabIndex = 1;
			this.btnUp.Text = "&Up";
			this.btnUp.Click += new EventHandler(this.btnUp_Click);
			// 
			// btnDown
			// 
			this.btnDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnDown.Location = new System.Drawing.Point(242, 41);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(75, 23);
			this.btnDown.TabIndex = 2;
			this.btnDown.Text = "&Down";
			this.btnDown.Click += new EventHandler(this.btnDown_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(242, 174);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(242, 203);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			// 
			// ValueDataMembersEditor
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(329, 238);
			this.Controls.Add(this.listColumns);
			this.Controls.Add(this.btnUp);
			this.Controls.Add(this.btnDown);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.Name = "ValueDataMembersEditor";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Values";
			this.ResumeLayout(false);
		}
	}
}
