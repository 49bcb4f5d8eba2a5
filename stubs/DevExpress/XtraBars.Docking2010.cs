// Stand-in for DevExpress.XtraBars.Docking2010 (DevExpress WinForms suite): the document manager of
// a form. The stand-in leaves the form's documents as they are (no tabbed view is drawn); it keeps
// its settings, and its ActiveDocumentChanged is raised when the form's active MDI child changes.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Views;

namespace DevExpress.XtraBars.Docking2010
{
    public partial class DocumentManager : Component, ISupportInitialize
    {
        ContainerControl container;
        public DocumentManager() { }
        public DocumentManager(IContainer container) { if (container != null) container.Add(this); }
        public event DocumentEventHandler ActiveDocumentChanged;
        public object MenuManager { get; set; }
        public BaseView View { get; set; }
        public ViewCollection ViewCollection { get; } = new ViewCollection();

        public ContainerControl ContainerControl
        {
            get { return container; }
            set
            {
                Form old = container as Form;
                if (old != null) old.MdiChildActivate -= OnMdiChildActivate;
                container = value;
                Form form = value as Form;
                if (form != null) form.MdiChildActivate += OnMdiChildActivate;
            }
        }

        void OnMdiChildActivate(object sender, EventArgs e)
        {
            Form child = ((Form)sender).ActiveMdiChild;
            if (ActiveDocumentChanged != null) ActiveDocumentChanged(this, new DocumentEventArgs(child == null ? null : new BaseDocument(child)));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class ViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (BaseView v in views) Add(v); }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    public partial class BaseView : Component, ISupportInitialize
    {
        public BaseView() { }
        public BaseView(IContainer container) { if (container != null) container.Add(this); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A document of the manager: the control (an MDI child form) it shows.</summary>
    public partial class BaseDocument
    {
        public BaseDocument(Control control) { Control = control; }
        public Control Control { get; }
    }

    public partial class DocumentEventArgs : EventArgs
    {
        public DocumentEventArgs(BaseDocument document) { Document = document; }
        public BaseDocument Document { get; }
    }
    public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    public partial class TabbedView : BaseView
    {
        public TabbedView() { }
        public TabbedView(IContainer container) : base(container) { }
    }
}
