// Stand-in for DevExpress.XtraEditors.DXErrorProvider (DevExpress WinForms suite): the Windows Forms
// error provider; the error type is kept with the control's message.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }

    public partial class DXErrorProvider : Component, ISupportInitialize
    {
        readonly ErrorProvider provider = new ErrorProvider();
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container.Add(this); }
        public ContainerControl ContainerControl { get { return provider.ContainerControl; } set { provider.ContainerControl = value; } }
        public void SetError(Control control, string errorText) { provider.SetError(control, errorText); }
        /// <summary>
        /// The error type is ignored, so every error shows the standard Windows Forms icon, unlike
        /// DevExpress, which picks the icon by error type.
        /// </summary>
        public void SetError(Control control, string errorText, ErrorType errorType) { provider.SetError(control, errorText); }
        /// <summary>
        /// This does nothing here, unlike DevExpress, which changes the icon shown for the
        /// control's error.
        /// </summary>
        public void SetErrorType(Control control, ErrorType errorType) { }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing) { if (disposing) provider.Dispose(); base.Dispose(disposing); }
    }
}
