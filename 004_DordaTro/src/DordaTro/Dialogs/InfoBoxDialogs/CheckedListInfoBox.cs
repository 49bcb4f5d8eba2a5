/*
 * An info box whose editor is a checked list. Setting Items fills the list with each item at its
 * own check state. Reading Items copies the list's current states back into the same item objects
 * by position and returns that array.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DordaTro.Dialogs.InfoBoxDialogs
{
    /// <summary>Info box with a list of items to check; Items come back with their new states.</summary>
    public class CheckedListInfoBox : InfoBoxDialog
    {
        private readonly CheckedListBox editor = new CheckedListBox { CheckOnClick = true };
        private CheckedListBoxItem[] items = new CheckedListBoxItem[0];

        public CheckedListInfoBox()
        {
            SetEditor(editor, 160);
        }

        public CheckedListBoxItem[] Items
        {
            get
            {
                // The loop stops at the shorter of the array and the list, so a count mismatch
                // can't index past either one.
                for (int i = 0; i < items.Length && i < editor.Items.Count; i++)
                    items[i].CheckState = editor.GetItemCheckState(i);
                return items;
            }
            set
            {
                // Null is stored as an empty array, so the getter never returns null.
                items = value ?? new CheckedListBoxItem[0];
                editor.Items.Clear();
                foreach (CheckedListBoxItem item in items)
                    editor.Items.Add(item, item.CheckState);
            }
        }
    }
}
