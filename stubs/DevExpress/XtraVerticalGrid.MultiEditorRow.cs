// Stand-in for DevExpress.XtraVerticalGrid (DevExpress WinForms suite): rows that show several
// fields side by side; the stand-in keeps the fields' settings.
using System.Collections.ObjectModel;
using DevExpress.Utils;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public partial class MultiEditorRowProperties : RowProperties
    {
        public int CellWidth { get; set; }
        public int Width { get; set; }
        public bool ReadOnly { get; set; }
        public FormatInfo Format { get; } = new FormatInfo();
    }

    public partial class MultiEditorRowPropertiesCollection : Collection<MultiEditorRowProperties>
    {
        public void AddRange(MultiEditorRowProperties[] properties) { foreach (MultiEditorRowProperties p in properties) Add(p); }
    }

    public partial class MultiEditorRow : BaseRow
    {
        public MultiEditorRowPropertiesCollection PropertiesCollection { get; } = new MultiEditorRowPropertiesCollection();
    }
}
