/*
 * Shows modal message and input dialogs from a static facade and turns each dialog's result into
 * an int. Every Show, InputQuery and ShowPropertyBrowser method follows the same path: it creates
 * one of the InfoBoxDialogs forms and copies in the title, caption, content, icon, button set,
 * custom button labels and accept and cancel values. It then shows the form modally over Owner,
 * copies any edited value back through a ref parameter, disposes the form and returns its
 * DialogResult cast to int. The shorter Show overloads fill in defaults and chain down to the full
 * overload. MakeRtf is separate from the dialogs and only wraps a string in a fixed RTF header and
 * footer.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;

namespace DordaTro.Dialogs
{
    public static class InfoBox
    {
        /// <summary>
        /// RTF header with one font table entry, f0 set to Tahoma, and the size \fs16, which RTF
        /// counts in half-points, so 8 point. The doubled backslashes collapse to single ones in
        /// the compiled string, while \r\n stays a real line break.
        /// </summary>
        public const string RtfPrefix = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil\\fcharset0 Tahoma;}}\r\n\\viewkind4\\uc1\\pard\\f0\\fs16 ";
        /// <summary>
        /// Verbatim string, so the backslash is kept literally. \par ends the paragraph and the
        /// closing brace closes the group that RtfPrefix opened.
        /// </summary>
        public const string RtfSuffix = @"\par}";

        /// <summary>
        /// Makes a one-paragraph RTF document from value. For "Hi" it returns RtfPrefix, then Hi,
        /// then \par}. The value is inserted as is, so any backslash or brace in it is read as RTF
        /// markup rather than shown as text.
        /// </summary>
        public static string MakeRtf(string value)
        {
            return String.Format("{0}{1}{2}", RtfPrefix, value, RtfSuffix);
        }

        /// <summary>
        /// Full overload that all three shorter Show overloads end in. The returned int is the
        /// numeric DialogResult of the closed form.
        /// </summary>
        public static int Show(IWin32Window Owner, string Title, string Caption, string Content,
            DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon Icon, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons Buttons,
            string[] CustomButtons, int AcceptButton, int CancelButton)
        {
            using (DordaTro.Dialogs.InfoBoxDialogs.InfoBoxDialog Dlg = new InfoBoxDialogs.InfoBoxDialog())
            {
                Dlg.Text = Title;
                Dlg.Caption = Caption;
                Dlg.Content = Content;
                Dlg.InfoBoxIcon = Icon;
                Dlg.Buttons = Buttons; Dlg.CustomButtons = CustomButtons;
                Dlg.AcceptButton = AcceptButton; Dlg.CancelButton = CancelButton;
                // Blocks until the user closes the form.
                Dlg.ShowDialog(Owner);
                // The return expression is evaluated inside the using block, so DialogResult is
                // read before the form is disposed.
                return (int)Dlg.DialogResult;
            }
        }

        public static int Show(IWin32Window Owner, string Title, string Caption, string Content,
            DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon Icon, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons Buttons)
        {
            // Uses no custom buttons and passes the accept and cancel values 1 and 2. The call
            // Show(owner, t, c, x) goes to the Information icon, then to the OK button set, and
            // ends here with these defaults.
            return Show(Owner, Title, Caption, Content, Icon, Buttons,
                    null, 1, 2);
        }

        /// <summary>
        /// Shorthand with only an OK button.
        /// </summary>
        public static int Show(IWin32Window Owner, string Title, string Caption, string Content,
            DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon Icon)
        {
            return Show(Owner, Title, Caption, Content, Icon, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons.OK);
        }

        /// <summary>
        /// Shorthand for an information box with an OK button.
        /// </summary>
        public static int Show(IWin32Window Owner, string Title, string Caption, string Content)
        {
            return Show(Owner, Title, Caption, Content, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon.Information);
        }

        /// <summary>
        /// Edits a free-text value. This overload uses try/finally with an explicit Dispose, which
        /// has the same effect as the using blocks in the other overloads.
        /// </summary>
        public static int InputQuery(IWin32Window Owner, string Title, string Caption, string Content,
            DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon Icon, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons Buttons,
            string[] CustomButtons, int AcceptButton, int CancelButton, ref string Value)
        {
            int RetVal;
            DordaTro.Dialogs.InfoBoxDialogs.EditInfoBox Dlg = new InfoBoxDialogs.EditInfoBox();
            try
            {
                Dlg.Text = Title;
                Dlg.Caption = Caption;
                Dlg.Content = Content;
                Dlg.InfoBoxIcon = Icon;
                Dlg.Buttons = Buttons; Dlg.CustomButtons = CustomButtons;
                Dlg.AcceptButton = AcceptButton; Dlg.CancelButton = CancelButton;
                // Value is loaded into the form before it is shown, so the editor opens with the
                // caller's current text.
                Dlg.Value = Value;
                Dlg.ShowDialog(Owner);
                // Value is written back whatever button closed the form. A cancelled dialog still
                // overwrites the caller's variable, so callers should check the returned result
                // before using Value.
                Value = Dlg.Value;
                RetVal = (int)Dlg.DialogResult;
            }
            finally
            {
                Dlg.Dispose();
            }
            return RetVal;
        }
        /// <summary>
        /// Numeric variant. The caller's decimal goes in and comes back through the ref parameter,
        /// and the bounds are handed to the spin editor.
        /// </summary>
        public static int InputQuery(IWin32Window Owner, string Title, string Caption, string Content,
            DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon Icon, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons Buttons,
            string[] CustomButtons, int AcceptButton, int CancelButton, ref decimal Value, decimal MinValue, decimal MaxValue)
        {
            int RetVal;
            using (DordaTro.Dialogs.InfoBoxDialogs.SpinEditInfoBox Dlg = new InfoBoxDialogs.SpinEditInfoBox())
            {
                Dlg.Text = Title;
                Dlg.Caption = Caption;
                Dlg.Content = Content;
                Dlg.InfoBoxIcon = Icon;
                Dlg.Buttons = Buttons; Dlg.CustomButtons = CustomButtons;
                Dlg.AcceptButton = AcceptButton; Dlg.CancelButton = CancelButton;
                Dlg.Value = Value;
                // The bounds are assigned after Value in this overload.
                Dlg.MinimumValue = MinValue; Dlg.MaximumValue = MaxValue;
                Dlg.ShowDialog(Owner);
                // As with the text overload, the value is copied back even when the dialog is
                // cancelled.
                Value = Dlg.Value;
                RetVal = (int)Dlg.DialogResult;
            }
            return RetVal;
        }
        /// <summary>
        /// Text variant with an input mask. The mask string is passed through to the form
        /// unchanged.
        /// </summary>
        public static int InputQuery(IWin32Window Owner, string Title, string Caption, string Content,
            DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon Icon, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons Buttons,
            string[] CustomButtons, int AcceptButton, int CancelButton, ref string Value, string Mask)
        {
            int RetVal;
            using (DordaTro.Dialogs.InfoBoxDialogs.MaskEditInfoBox Dlg = new InfoBoxDialogs.MaskEditInfoBox())
            {
                Dlg.Text = Title;
                Dlg.Caption = Caption;
                Dlg.Content = Content;
                Dlg.InfoBoxIcon = Icon;
                Dlg.Buttons = Buttons; Dlg.CustomButtons = CustomButtons;
                Dlg.AcceptButton = AcceptButton;
                Dlg.CancelButton = CancelButton;
                Dlg.Value = Value;
                // The mask is assigned after the initial Value.
                Dlg.Mask = Mask;

                Dlg.ShowDialog(Owner);
                Value = Dlg.Value;
                RetVal = (int)Dlg.DialogResult;
            }
            return RetVal;
        }
        /// <summary>
        /// Date variant. It works like the decimal overload, with DateTime bounds.
        /// </summary>
        public static int InputQuery(IWin32Window Owner, string Title, string Caption, string Content,
            DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon Icon, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons Buttons,
            string[] CustomButtons, int AcceptButton, int CancelButton, ref DateTime Value, DateTime MinValue, DateTime MaxValue)
        {
            int RetVal;
            using (DordaTro.Dialogs.InfoBoxDialogs.DateEditInfoBox Dlg = new InfoBoxDialogs.DateEditInfoBox())
            {
                Dlg.Text = Title;
                Dlg.Caption = Caption;
                Dlg.Content = Content;
                Dlg.InfoBoxIcon = Icon;
                Dlg.Buttons = Buttons; Dlg.CustomButtons = CustomButtons;
                Dlg.AcceptButton = AcceptButton; Dlg.CancelButton = CancelButton;
                Dlg.Value = Value;
                Dlg.MinimumValue = MinValue; Dlg.MaximumValue = MaxValue;

                Dlg.ShowDialog(Owner);
                // The edited date is copied back whatever result the dialog returned.
                Value = Dlg.Value;
                RetVal = (int)Dlg.DialogResult;
            }
            return RetVal;
        }
        /// <summary>
        /// Lets the user pick or enter a string using the given Items. Like the first InputQuery,
        /// it disposes the form in a finally block.
        /// </summary>
        public static int InputQueryCombo(IWin32Window Owner, string Title, string Caption, string Content,
            DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon Icon, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons Buttons,
            string[] CustomButtons, int AcceptButton, int CancelButton, ref string Value, string[] Items)
        {
            int RetVal;
            DordaTro.Dialogs.InfoBoxDialogs.ComboInfoBox Dlg = new InfoBoxDialogs.ComboInfoBox();
            try
            {
                Dlg.Text = Title;
                Dlg.Caption = Caption;
                Dlg.Content = Content;
                Dlg.InfoBoxIcon = Icon;
                Dlg.Buttons = Buttons; Dlg.CustomButtons = CustomButtons;
                Dlg.AcceptButton = AcceptButton; Dlg.CancelButton = CancelButton;
                Dlg.Value = Value;
                // Items is assigned after Value.
                Dlg.Items = Items;

                Dlg.ShowDialog(Owner);
                // The chosen value is copied back even when the dialog is cancelled.
                Value = Dlg.Value;
                RetVal = (int)Dlg.DialogResult;
            }
            finally
            {
                Dlg.Dispose();
            }
            return RetVal;
        }

        /// <summary>
        /// Shows checkable items and hands the dialog's item set back through the ref array.
        /// </summary>
        public static int InputQueryCheckList(IWin32Window Owner, string Title, string Caption, string Content,
            DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon Icon, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons Buttons,
            string[] CustomButtons, int AcceptButton, int CancelButton, ref DevExpress.XtraEditors.Controls.CheckedListBoxItem[] Items)
        {
            int RetVal;
            DordaTro.Dialogs.InfoBoxDialogs.CheckedListInfoBox Dlg = new InfoBoxDialogs.CheckedListInfoBox();
            try
            {
                Dlg.Text = Title;
                Dlg.Caption = Caption;
                Dlg.Content = Content;
                Dlg.InfoBoxIcon = Icon;
                Dlg.Buttons = Buttons; Dlg.CustomButtons = CustomButtons;
                Dlg.AcceptButton = AcceptButton; Dlg.CancelButton = CancelButton;
                Dlg.Items = Items;

                Dlg.ShowDialog(Owner);
                // The explicit cast throws InvalidCastException if the form's Items is not a
                // CheckedListBoxItem array.
                Items = (DevExpress.XtraEditors.Controls.CheckedListBoxItem[])Dlg.Items;
                RetVal = (int)Dlg.DialogResult;
            }
            finally
            {
                Dlg.Dispose();
            }
            return RetVal;
        }

        /// <summary>
        /// Shows a property browser for one object. No ref parameter is used and nothing is copied
        /// back, so the method returns only the dialog result.
        /// </summary>
        public static int ShowPropertyBrowser(IWin32Window Owner, string Title, string Caption, string Content,
            DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon Icon, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons Buttons,
            string[] CustomButtons, int AcceptButton, int CancelButton, object SelectedObject)
        {
            int RetVal;
            using (DordaTro.Dialogs.InfoBoxDialogs.PropertyBrowserInfoBox Dlg = new InfoBoxDialogs.PropertyBrowserInfoBox())
            {
                Dlg.Text = Title;
                Dlg.Caption = Caption;
                Dlg.Content = Content;
                Dlg.InfoBoxIcon = Icon;
                Dlg.Buttons = Buttons; Dlg.CustomButtons = CustomButtons;
                Dlg.AcceptButton = AcceptButton; Dlg.CancelButton = CancelButton;
                Dlg.SelectedObject = SelectedObject;

                Dlg.ShowDialog(Owner);
                RetVal = (int)Dlg.DialogResult;
            }
            return RetVal;
        }

        /// <summary>
        /// Same as the single-object overload, but it fills SelectedObjects with several objects
        /// instead of SelectedObject.
        /// </summary>
        public static int ShowPropertyBrowser(IWin32Window Owner, string Title, string Caption, string Content,
            DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon Icon, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons Buttons,
            string[] CustomButtons, int AcceptButton, int CancelButton, object[] SelectedObjects)
        {
            int RetVal;
            using (DordaTro.Dialogs.InfoBoxDialogs.PropertyBrowserInfoBox Dlg = new InfoBoxDialogs.PropertyBrowserInfoBox())
            {
                Dlg.Text = Title;
                Dlg.Caption = Caption;
                Dlg.Content = Content;
                Dlg.InfoBoxIcon = Icon;
                Dlg.Buttons = Buttons; Dlg.CustomButtons = CustomButtons;
                Dlg.AcceptButton = AcceptButton; Dlg.CancelButton = CancelButton;
                Dlg.SelectedObjects = SelectedObjects;

                Dlg.ShowDialog(Owner);
                RetVal = (int)Dlg.DialogResult;
            }
            return RetVal;
        }
    }
}
