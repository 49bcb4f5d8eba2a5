/*
 * Reorders pivot grid fields from dialog commands so that the grid and the lists the user sees
 * keep the same order, and releases the form's components on disposal. Two handlers move the
 * current PivotFieldWrapper one place in the grid's overall field order. They then move the
 * wrapper to the same position in the binding source and reselect it, all between BeginAutoFilter
 * and EndAutoFilter. Two more handlers move the field selected in the active nav bar group one
 * place within its pivot field group and move its item link to match.
 */
#region Using directives

using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using DevExpress.XtraPivotGrid;

#endregion;

namespace DordaTro.Plugins.Pivot.Forms
{
    public partial class PivotFieldsEditor : DordaTro.Dialogs.BaseForm
    {
        /// <summary>
        /// The components container is released only when disposing is true, before the base form
        /// does its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void MoveFieldUp(object sender, ItemClickEventArgs e)
        {
            PivotFieldWrapper w;
            int index;
            // Nothing happens when no row is current, when the row is not a PivotFieldWrapper, or
            // when it wraps no field.
            w = fieldBindingSource.Current as PivotFieldWrapper;
            if ((w != null) && (w.PivotField != null))
            {
                if (w.PivotField.Index > 0)
                {
                    // For example, a field at grid index 3 goes to 2, while the first field (index
                    // 0) is left alone by the guard above.
                    index = w.PivotField.Index - 1;
                    BeginAutoFilter();
                    // The finally block makes EndAutoFilter run after BeginAutoFilter even if a
                    // move throws.
                    try
                    {
                        pivotGrid.Fields.SetFieldIndex(w.PivotField, index);
                        // The wrapper is reinserted at the new grid index, so its position in the
                        // binding list is treated as equal to its grid field index. Position is
                        // then set so the moved field stays selected.
                        fieldBindingSource.RemoveCurrent();
                        fieldBindingSource.Insert(index, w);
                        if (index >= 0)
                        {
                            if (index < fieldBindingSource.Count)
                            {
                                fieldBindingSource.Position = index;
                            }
                        }
                    }
                    finally
                    {
                        EndAutoFilter();
                    }
                }
            }
        }

        private void MoveFieldDown(object sender, ItemClickEventArgs e)
        {
            PivotFieldWrapper w;
            int index;
            w = fieldBindingSource.Current as PivotFieldWrapper;
            if ((w != null) && (w.PivotField != null))
            {
                // The last field cannot move down: with 5 fields, index 4 fails the test 4 < 4 and
                // nothing changes.
                if (w.PivotField.Index < pivotGrid.Fields.Count - 1)
                {
                    index = w.PivotField.Index + 1;
                    BeginAutoFilter();
                    try
                    {
                        pivotGrid.Fields.SetFieldIndex(w.PivotField, index);
                        fieldBindingSource.RemoveCurrent();
                        fieldBindingSource.Insert(index, w);
                        if (index >= 0)
                        {
                            if (index < fieldBindingSource.Count)
                            {
                                fieldBindingSource.Position = index;
                            }
                        }
                    }
                    finally
                    {
                        EndAutoFilter();
                    }
                }
            }
        }

        private void MoveFieldUpInGroup(object sender, ItemClickEventArgs e)
        {
            NavBarGroup group = navGroups.ActiveGroup;
            if (group != null && group.SelectedLink != null && group.SelectedLink.Item != null)
            {
                NavBarItemLink link = navGroups.ActiveGroup.SelectedLink;
                NavBarItem item = link.Item;
                // The nav item's Tag carries the pivot field. When the Tag holds something else,
                // the handler returns without a message.
                PivotGridField field = ((NavElement)item).Tag as PivotGridField;
                if (field != null)
                {
                    int idx = field.Group.IndexOf(field);
                    if (idx > 0)
                    {
                        field.Group.ChangeFieldIndex(field, idx - 1);
                        // The link at the same index in the nav group moves too, which takes the
                        // nav list order to match the field group order. For example, idx 2 moves
                        // both the field and its link to 1.
                        group.ItemLinks.Move(idx, idx - 1);
                    }
                }
            }
            else
            {
                // This message is shown only when there is no active group or no selected link
                // with an item.
                DordaTro.Dialogs.InfoBox.Show(this, DordaTro.Plugins.Base.Solution.ProgramName,
                    "Group or field is not selected.",
                    "Please select group and field to move.",
                    DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon.Information,
                    DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons.OK);
            }
        }

        private void MoveFieldDownInGroup(object sender, ItemClickEventArgs e)
        {
            NavBarGroup group = navGroups.ActiveGroup;
            if (group != null && group.SelectedLink != null && group.SelectedLink.Item != null)
            {
                NavBarItemLink link = navGroups.ActiveGroup.SelectedLink;
                NavBarItem item = link.Item;
                PivotGridField field = ((NavElement)item).Tag as PivotGridField;
                if (field != null)
                {
                    int idx = field.Group.IndexOf(field);
                    // The bound here is the field's own group count, not the grid's field count,
                    // so the last member of the group stays put.
                    if (idx < field.Group.Count - 1)
                    {
                        field.Group.ChangeFieldIndex(field, idx + 1);
                        group.ItemLinks.Move(idx, idx + 1);
                    }
                }
            }
            else
            {
                DordaTro.Dialogs.InfoBox.Show(this, DordaTro.Plugins.Base.Solution.ProgramName,
                    "Group or field is not selected.",
                    "Please select group and field to move.",
                    DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon.Information,
                    DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons.OK);
            }
        }
    }
}
