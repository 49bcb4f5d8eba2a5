/*
 * Lets the user list, add, delete and edit the custom format rules of one grid view in a modal
 * dialog. Every edit is made directly on the view's FormatConditions collection, so nothing needs
 * to be saved or applied when the dialog closes. The list box holds the same rule objects as the
 * view, and the property grid edits whichever one is selected. After each property change, the
 * rule is re-bound to its column with Setup and the grid repaints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DordaTro.Plugins.Grid.Forms
{
    /// <summary>
    /// Edits the format conditions of a grid view: the list of rules on the left, the selected
    /// rule's properties on the right. Changes go straight to the view's FormatConditions.
    /// </summary>
    public class FormatConditionsEditor : XtraForm
    {
        private readonly GridView view;
        private readonly ListBox conditionList = new ListBox();
        private readonly PropertyGrid propertyGrid = new PropertyGrid();

        public FormatConditionsEditor(GridView view)
        {
            this.view = view;
            Text = "Format conditions";
            ClientSize = new Size(600, 400);
            StartPosition = FormStartPosition.CenterParent;

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 36;
            Button closeButton = new Button { Text = "Close", DialogResult = DialogResult.OK };
            Button deleteButton = new Button { Text = "Delete" };
            Button addButton = new Button { Text = "Add" };
            buttons.Controls.AddRange(new Control[] { closeButton, deleteButton, addButton });
            AcceptButton = closeButton;

            conditionList.Dock = DockStyle.Left;
            conditionList.Width = 200;
            propertyGrid.Dock = DockStyle.Fill;
            // WinForms docks controls in reverse order of adding, so the buttons (added last) take
            // the bottom strip first, the list then takes the left edge, and the property grid
            // fills what remains; adding the Fill control first is what keeps it from covering the
            // others.
            Controls.Add(propertyGrid);
            Controls.Add(conditionList);
            Controls.Add(buttons);

            // Only rules of the custom type are listed; any other format conditions on the view
            // are left untouched and hidden, which is also why FindCondition can cast every list
            // item.
            foreach (object condition in view.FormatConditions)
                if (condition is PythiaFormatCondition)
                    conditionList.Items.Add(condition);

            // Selecting a list item is the only way the property grid gets its object, so
            // selecting index 0 below also fills the grid for an existing rule.
            conditionList.SelectedIndexChanged += (s, e) => propertyGrid.SelectedObject = conditionList.SelectedItem;
            propertyGrid.PropertyValueChanged += OnPropertyValueChanged;
            addButton.Click += OnAddClick;
            deleteButton.Click += OnDeleteClick;
            if (conditionList.Items.Count > 0)
                conditionList.SelectedIndex = 0;
        }

        private void OnAddClick(object sender, EventArgs e)
        {
            // Starts at count + 1 and skips names already in the list, ignoring case: with
            // Condition1 and Condition2 listed it tries Condition3, and with Condition3 and Other
            // listed it tries Condition3 (taken) and then Condition4.
            int number = conditionList.Items.Count + 1;
            while (FindCondition("Condition" + number) != null)
                number++;
            PythiaFormatCondition condition = new PythiaFormatCondition();
            condition.Name = "Condition" + number;
            // A new rule targets the focused column when there is one; otherwise its column stays
            // empty and it paints whole rows.
            if (view.FocusedColumn != null)
                condition.FormatColumnName = view.FocusedColumn.FieldName;
            // Setup binds the rule to the view's column object before the view first paints with
            // it.
            condition.Setup(view);
            view.FormatConditions.Add(condition);
            // Items.Add returns the new index, and selecting it shows the new rule in the property
            // grid straight away.
            conditionList.SelectedIndex = conditionList.Items.Add(condition);
        }

        private void OnDeleteClick(object sender, EventArgs e)
        {
            PythiaFormatCondition condition = conditionList.SelectedItem as PythiaFormatCondition;
            if (condition == null)
                return;
            // The rule is removed from both the view and the list so that the two stay the same
            // set of objects.
            view.FormatConditions.Remove(condition);
            conditionList.Items.Remove(condition);
            propertyGrid.SelectedObject = null;
        }

        private void OnPropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            PythiaFormatCondition condition = propertyGrid.SelectedObject as PythiaFormatCondition;
            if (condition != null)
                condition.Setup(view);
            // Writing the same object back into its slot makes the list box redraw the item, so a
            // changed Name (the item's ToString) shows at once.
            conditionList.Items[conditionList.SelectedIndex] = condition;
            // The whole grid is repainted so that new colours or limits show in the cells without
            // waiting for another redraw.
            view.GridControl.Refresh();
        }

        private PythiaFormatCondition FindCondition(string name)
        {
            foreach (object item in conditionList.Items)
                if (string.Compare(((PythiaFormatCondition)item).Name, name, true) == 0)
                    return (PythiaFormatCondition)item;
            return null;
        }
    }
}
