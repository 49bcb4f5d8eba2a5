// Stand-in for DevExpress.XtraReports.Design (DevExpress WinForms suite, XtraReports): the base classes
// of report control designers, their action lists and in-place text editors. They are plain: they keep
// what they are given and apply an in-place edit to the control's Text.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design
{
    public partial class XRControlDesignerBase : ComponentDesigner
    {
        protected IDesignerHost fDesignerHost;

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            if (component.Site != null) fDesignerHost = (IDesignerHost)component.Site.GetService(typeof(IDesignerHost));
        }

        public virtual void OnComponentChanged(ComponentChangedEventArgs e) { }

        public static void RaiseComponentChanging(IComponentChangeService service, object component, string propertyName)
        {
            if (service != null) service.OnComponentChanging(component, TypeDescriptor.GetProperties(component)[propertyName]);
        }

        public static void RaiseComponentChanged(IComponentChangeService service, object component)
        {
            if (service != null) service.OnComponentChanged(component, null, null, null);
        }
    }

    public partial class XRControlDesigner : XRControlDesignerBase
    {
        protected virtual void RegisterActionLists(DesignerActionListCollection list) { }
    }

    public partial class XRTextControlDesigner : XRControlDesigner
    {
        /// <summary>
        /// Returns null in this stub, so no in-place text editor is ever created; the XtraReports
        /// designer returns an editor for the control.
        /// </summary>
        protected virtual InplaceEditorTextBase GetInplaceEditor(string text, bool selectAll) { return null; }
    }

    public partial class XRControlTextDesignerActionList : DesignerActionList
    {
        public XRControlTextDesignerActionList(XRControlDesigner designer) : base(designer.Component) { }
        protected virtual bool ShowFormatStringInNotInplaceMode { get { return true; } }
    }

    public partial class XRControlAnchorVerticalDesignerActionList : DesignerActionList
    {
        public XRControlAnchorVerticalDesignerActionList(XRControlDesigner designer) : base(designer.Component) { }
    }

    public partial class XRFormattingControlDesignerActionList : DesignerActionList
    {
        public XRFormattingControlDesignerActionList(XRControlDesigner designer) : base(designer.Component) { }
    }

    public partial class InplaceEditorTextBase
    {
        readonly IDesignerHost designerHost;
        protected InplaceEditorTextBase(IDesignerHost designerHost) { this.designerHost = designerHost; }
        protected IComponentChangeService ComponentChangeService
        {
            get { return designerHost == null ? null : (IComponentChangeService)designerHost.GetService(typeof(IComponentChangeService)); }
        }
    }

    /// <summary>A text box over a control; CommitChanges writes its text to the control.</summary>
    public partial class InplaceTextBox : InplaceEditorTextBase
    {
        protected XRFieldEmbeddableControl xrControl;
        protected TextBoxBase textBoxBase;

        public InplaceTextBox(IDesignerHost designerHost, XRFieldEmbeddableControl control, string text, bool selectAll) : base(designerHost)
        {
            xrControl = control;
            textBoxBase = new TextBox { Text = text };
            if (selectAll) textBoxBase.SelectAll();
        }

        protected virtual void CommitChanges() { xrControl.Text = textBoxBase.Text; }
    }
}
