// Stand-in for more of DevExpress.Utils (DevExpress WinForms suite): the tool tip item that has an
// appearance and a width limit, the super tool tip's item list, and the layout options that say
// what a saved layout restores. Plain holders of what the code sets.
using System.Collections.ObjectModel;

namespace DevExpress.Utils
{
    public partial class BaseToolTipObject : BaseToolTipItem
    {
        public int MaxWidth { get; set; }
    }

    public partial class ToolTipItemCollection : Collection<BaseToolTipItem>
    {
        public new int Add(BaseToolTipItem item) { base.Add(item); return Count - 1; }
    }

    /// <summary>What a layout restore takes from the stored layout; FullLayout takes everything.</summary>
    public partial class OptionsLayoutBase
    {
        public static OptionsLayoutBase FullLayout { get; } = new OptionsLayoutBase();
    }
}
