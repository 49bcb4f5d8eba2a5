// Stand-in for DevExpress.XtraEditors (DevExpress WinForms suite): a number editor with up/down
// buttons, and its settings as a grid cell editor.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MaxValue { get; set; }
        public decimal MinValue { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public partial class SpinEdit : NumericUpDown
    {
        public SpinEdit() { Properties = new RepositoryItemSpinEdit(); }
        public RepositoryItemSpinEdit Properties { get; }
    }
}
