// Stand-in for more of DevExpress.XtraBars.Docking (DevExpress WinForms suite): dock panel settings
// that designer code sets (image, original size, id, floating direction), the manager's menu
// manager and its designer initialisation; the stand-in only keeps them.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraBars.Docking
{
    public partial class DockPanel
    {
        public bool FloatVertical { get; set; }
        public int ImageIndex { get; set; } = -1;
        public Size OriginalSize { get; set; }
        public Guid ID { get; set; }
    }

    public partial class DockManager : ISupportInitialize
    {
        public object MenuManager { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
