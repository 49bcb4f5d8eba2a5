// Stand-in for more of DevExpress.XtraLayout (DevExpress WinForms suite): the layout control's
// customization menu and view options; the stand-in keeps them.
namespace DevExpress.XtraLayout
{
    public partial class OptionsView
    {
        public bool AllowHotTrack { get; set; }
        public bool HighlightFocusedItem { get; set; }
    }

    public partial class LayoutControl
    {
        public bool AllowCustomizationMenu { get; set; } = true;
        public OptionsView OptionsView { get; } = new OptionsView();
    }
}
