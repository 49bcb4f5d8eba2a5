// Stand-in for DevExpress.XtraEditors.FilterControl (DevExpress WinForms suite): the filter is edited
// as its expression text; a new FilterString is checked against the source table's columns and an
// expression that the table cannot filter by is refused with an exception.
using System.Data;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public partial class FilterControl : TextBox
    {
        public FilterControl() { Multiline = true; }

        /// <summary>The table whose columns the filter names.</summary>
        public object SourceControl { get; set; }

        public string FilterString
        {
            get { return Text; }
            set
            {
                DataTable table = SourceControl as DataTable;
                if (table != null && !string.IsNullOrEmpty(value))
                    new DataView(table, value, null, DataViewRowState.CurrentRows).Dispose();
                Text = value ?? "";
            }
        }
    }
}
