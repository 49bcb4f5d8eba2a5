// Stand-in for DevExpress.XtraPivotGrid (DevExpress WinForms suite): a field's width, and the field
// list (customization form): a small window listing the fields with their area and index, where a
// change moves the field and the pivot computes its cells again.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraPivotGrid
{
    public partial class PivotGridFieldBase
    {
        public int Width { get; set; } = 100;
    }

    public partial class PivotGridControl
    {
        Form customizationForm;

        public void FieldsCustomization()
        {
            if (customizationForm != null && !customizationForm.IsDisposed) { customizationForm.Activate(); return; }
            DataGridView list = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
            list.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Field", DataPropertyName = "Caption", ReadOnly = true, Width = 140 });
            list.Columns.Add(new DataGridViewComboBoxColumn { HeaderText = "Area", DataPropertyName = "Area", DataSource = Enum.GetValues(typeof(PivotArea)), ValueType = typeof(PivotArea), Width = 90 });
            list.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Index", DataPropertyName = "AreaIndex", Width = 50 });
            BindingSource fields = new BindingSource { DataSource = Fields };
            list.DataSource = fields;
            customizationForm = new Form { Text = "PivotGrid Field List", FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, Width = 320, Height = 300, StartPosition = FormStartPosition.CenterParent };
            customizationForm.Controls.Add(list);
            if (ShowCustomizationForm != null) ShowCustomizationForm(this, EventArgs.Empty);
            customizationForm.Show(FindForm());
        }
    }
}
