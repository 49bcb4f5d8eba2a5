/*
 * An info box with a property grid; SelectedObject and SelectedObjects pass straight through to
 * it.
 */
namespace DordaTro.Dialogs.InfoBoxDialogs
{
    /// <summary>Info box with a property grid over one or more objects.</summary>
    public class PropertyBrowserInfoBox : InfoBoxDialog
    {
        private readonly PropertyGridEx editor = new PropertyGridEx();

        public PropertyBrowserInfoBox()
        {
            // The grid gets a fixed height of 260 instead of a control's preferred height.
            SetEditor(editor, 260);
        }

        public object SelectedObject
        {
            get { return editor.SelectedObject; }
            set { editor.SelectedObject = value; }
        }

        public object[] SelectedObjects
        {
            get { return editor.SelectedObjects; }
            set { editor.SelectedObjects = value; }
        }
    }
}
