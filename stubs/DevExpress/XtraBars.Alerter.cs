// Stand-in for DevExpress.XtraBars.Alerter (DevExpress WinForms suite): an alert window is plain,
// it keeps the last alert's caption, text and image and shows nothing more.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Alerter
{
    public partial class AlertControl : Component
    {
        public AlertControl() { }
        public AlertControl(IContainer container) { if (container != null) container.Add(this); }

        public string LastCaption { get; private set; }
        public string LastText { get; private set; }
        public Image LastImage { get; private set; }

        public void Show(Form owner, string caption, string text, Image image)
        {
            LastCaption = caption;
            LastText = text;
            LastImage = image;
        }
    }
}
