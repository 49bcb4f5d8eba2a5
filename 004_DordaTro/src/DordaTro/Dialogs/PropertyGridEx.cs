using System;
using System.Windows.Forms;
using DordaTro.Common;

namespace DordaTro.Dialogs
{
    /// <summary>
    /// Property grid with a description pane that reports each edited value through its own
    /// PropertyValueChanged event.
    /// </summary>
    public class PropertyGridEx : PropertyGrid
    {
        public class PropertyValueChangedEventArgs : EventArgs
        {
            public PropertyValueChangedEventArgs(GridItem item, object oldValue)
            {
                ChangedItem = item;
                OldValue = oldValue;
            }

            public GridItem ChangedItem { get; private set; }
            public object OldValue { get; private set; }
        }

        public new event EventHandler<PropertyValueChangedEventArgs> PropertyValueChanged;

        public PropertyGridEx()
        {
            ToolbarVisible = false;
        }

        /// <summary>
        /// Rows always come from the selected object's properties; the setting is kept for the
        /// designers that set it.
        /// </summary>
        public bool AutoGenerateRows { get; set; }

        // Mono scales the inner grid view past the grid's width, hiding the drop-down buttons.
        protected override bool ScaleChildren { get { return false; } }

        /// <summary>Reloads the rows from the selected object(s).</summary>
        public void RetrieveFields()
        {
            Refresh();
        }

        /// <summary>Shows the run-time built properties in place of the selected object.</summary>
        public void UpdateProperties(CustomClass properties)
        {
            SelectedObject = properties;
        }

        protected override void OnPropertyValueChanged(System.Windows.Forms.PropertyValueChangedEventArgs e)
        {
            base.OnPropertyValueChanged(e);
            EventHandler<PropertyValueChangedEventArgs> handler = PropertyValueChanged;
            if (handler != null)
                handler(this, new PropertyValueChangedEventArgs(e.ChangedItem, e.OldValue));
        }
    }
}
