// Stand-in for more of DevExpress.XtraBars.PopupControlContainer (DevExpress WinForms suite): its
// border style (NoBorder draws none, any other style a single line) and the designer's init calls.
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    public partial class PopupControlContainer : ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        BorderStyles borderStyle;
        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
    }
}
