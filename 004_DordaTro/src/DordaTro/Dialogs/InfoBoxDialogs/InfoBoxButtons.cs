/*
 * Button sets for info boxes: apart from None (-1), each member carries its WinForms
 * MessageBoxButtons value, so casting between the two enums keeps the meaning, and aliases share
 * their targets' values.
 */
using System.Windows.Forms;

namespace DordaTro.Dialogs.InfoBoxDialogs
{
    public enum InfoBoxButtons
    {
        None = -1,
        OK = MessageBoxButtons.OK,
        OKCancel = MessageBoxButtons.OKCancel,
        AbortRetryIgnore = MessageBoxButtons.AbortRetryIgnore,
        YesNoCancel = MessageBoxButtons.YesNoCancel,
        YesNo = MessageBoxButtons.YesNo,
        RetryCancel = MessageBoxButtons.RetryCancel,
        // Names some callers use for the members above.
        Ok = OK,
        OkCancel = OKCancel,
        OK_Cancel = OKCancel,
    }
}
