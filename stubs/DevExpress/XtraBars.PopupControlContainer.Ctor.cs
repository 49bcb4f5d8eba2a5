// Stand-in for DevExpress.XtraBars (DevExpress WinForms suite): a popup control container made by
// designer code with the form's component container.
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    public partial class PopupControlContainer
    {
        public PopupControlContainer() { }
        public PopupControlContainer(IContainer container) { if (container != null) container.Add(this); }
    }
}
