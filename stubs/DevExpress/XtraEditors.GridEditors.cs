// Stand-in for DevExpress.XtraEditors (DevExpress WinForms suite): the splitter control, the
// repository items a grid uses for its cells (date, popup container) and the display-text and
// edit-value events of button editors; the stand-in keeps the settings and raises the events
// through RaiseCustomDisplayText/RaiseFormatEditValue.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public partial class SplitterControl : Splitter { }
}

namespace DevExpress.XtraEditors.Controls
{
    public partial class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    public partial class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemButtonEdit
    {
        public event ConvertEditValueEventHandler FormatEditValue;
        public event CustomDisplayTextEventHandler CustomDisplayText;

        /// <summary>The text the editor shows for a value: FormatEditValue converts it, then
        /// CustomDisplayText may replace the text.</summary>
        public string GetDisplayText(object value)
        {
            if (FormatEditValue != null) { ConvertEditValueEventArgs c = new ConvertEditValueEventArgs(value); FormatEditValue(this, c); value = c.Value; }
            CustomDisplayTextEventArgs e = new CustomDisplayTextEventArgs(value, value == null ? "" : Convert.ToString(value));
            if (CustomDisplayText != null) CustomDisplayText(this, e);
            return e.DisplayText;
        }
    }

    public partial class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public RepositoryItemDateEdit VistaTimeProperties { get { return vista ?? (vista = new RepositoryItemDateEdit(true)); } }
        RepositoryItemDateEdit vista;
        public RepositoryItemDateEdit() { }
        RepositoryItemDateEdit(bool inner) { vista = this; }
    }

    public partial class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit { }
}
