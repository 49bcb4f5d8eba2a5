/*
 * Event handlers for the pivot layout editor. Some handlers turn PivotArea, PivotSummaryType and
 * PivotSummaryDisplayType values into short display strings for the combo editors and parse those
 * strings back, using defaults when the value is null. Others keep editor state current: they fill
 * the group-name combo from pivotGrid.Groups, bound the group index spin editor, and show the
 * current field in the property grid. Fields join pivot groups either by dragging onto the
 * navGroups nav bar or through toolbar commands. These handlers expect each nav bar group to hold
 * its PivotGridGroup in Tag and each nav item to hold its PivotGridField in Tag, so every addition
 * changes the pivot group and adds a matching nav item link to keep both in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.PivotGrid;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;
using DevExpress.XtraPivotGrid;
using DordaTro.Common;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.Plugins.Base;
using Utils = DordaTro.Common.Utils;

namespace DordaTro.Plugins.Pivot.Forms
{
    /// <summary>
    /// Pivot layout editor dialog.
    /// </summary>
    public partial class PivotFieldsEditor : BaseForm
    {
        #region Event handlers

        /// <summary>
        /// Rebuilds the combo items on every call, so the list always matches the groups that exist
        /// now. Captions are not de-duplicated, so two groups with the same caption give two
        /// entries.
        /// </summary>
        private void FillGroupNamesCombo(object sender, CancelEventArgs e)
        {
            if (sender == null)
                return;
            ComboBoxEdit combo = sender as ComboBoxEdit;
            if (combo == null)
                return;
            combo.Properties.Items.Clear();
            List<string> groupNames = new List<string>();
            foreach (PivotGridGroup g in pivotGrid.Groups)
                groupNames.Add(g.Caption);
            groupNames.Sort(StringLogicalComparer.DefaultComparer);
            combo.Properties.Items.AddRange(groupNames);
        }

        /// <summary>
        /// Shortens a PivotArea to its name without the "Area" suffix, for example RowArea becomes
        /// "Row" and FilterArea becomes "Filter". ParsePivotAreaEditValue reverses this. Values of
        /// other types are left for the editor's default conversion.
        /// </summary>
        private void ConvertPivotAreaEditValue(object sender, ConvertEditValueEventArgs e)
        {
            if (!(e.Value is PivotArea))
                return;

            string s = Enum.GetName(typeof(PivotArea), (PivotArea)e.Value);
            s = Utils.NonNullString(s).Replace("Area", string.Empty);
            e.Value = s;
            e.Handled = true;
        }

        /// <summary>
        /// A null value maps to Sum. A string is parsed as a PivotSummaryType member name, and
        /// Custom is turned into Sum. A string that names no member makes Enum.Parse throw, because
        /// there is no catch here.
        /// </summary>
        private void ParseSummaryTypeEditValue(object sender, ConvertEditValueEventArgs e)
        {
            if (e.Value == null)
            {
                e.Value = PivotSummaryType.Sum;
                e.Handled = true;
                return;
            }
            if (!(e.Value is string) || !(sender is ComboBoxEdit))
                return;
            e.Value = (PivotSummaryType)Enum.Parse(typeof(PivotSummaryType),
                (string)e.Value);
            if ((PivotSummaryType)e.Value == PivotSummaryType.Custom)
                e.Value = PivotSummaryType.Sum;
            e.Handled = true;
        }

        /// <summary>
        /// Splits the enum name into words by putting a space before each capital letter and
        /// trimming the leading one, so "PercentOfColumn" becomes " Percent Of Column" and then
        /// "Percent Of Column". The regex is built again on each call.
        /// </summary>
        private void ConvertDisplayTypeEditValue(object sender, ConvertEditValueEventArgs e)
        {
            if (e.Value is PivotSummaryDisplayType)
            {
                string s = Enum.GetName(typeof(PivotSummaryDisplayType),
                    (PivotSummaryDisplayType)e.Value);
                System.Text.RegularExpressions.Regex regexCamelCase =
                    new System.Text.RegularExpressions.Regex(@"[A-Z]");
                s = Utils.TrimString(regexCamelCase.Replace(s, @" $0"));
                e.Value = s;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reverses ConvertDisplayTypeEditValue by removing every space, so "Percent Of Column"
        /// goes back to "PercentOfColumn" before parsing. A null value becomes Default.
        /// </summary>
        private void ParseDisplayTypeEditValue(object sender, ConvertEditValueEventArgs e)
        {
            if (e.Value == null)
            {
                e.Value = PivotSummaryDisplayType.Default;
                e.Handled = true;
                return;
            }
            if (!(e.Value is string) || !(sender is ComboBoxEdit))
                return;
            string s = Utils.NonNullString(e.Value as string);
            s = s.Replace(" ", string.Empty);
            e.Value = (PivotSummaryDisplayType)Enum.Parse(typeof(PivotSummaryDisplayType), s);
            e.Handled = true;
        }

        /// <summary>
        /// Reverses ConvertPivotAreaEditValue by adding "Area" back, so "Row" becomes "RowArea". A
        /// null value, or any string that does not parse, falls back to FilterArea. For example, an
        /// empty string becomes "Area", fails to parse and gives FilterArea. A string from a sender
        /// that is not a ComboBoxEdit falls through unhandled.
        /// </summary>
        private void ParsePivotAreaEditValue(object sender, ConvertEditValueEventArgs e)
        {
            if ((e.Value == null) || (e.Value is string))
            {
                if ((e.Value is string) && (sender is ComboBoxEdit))
                {
                    ComboBoxEdit combo = (sender as ComboBoxEdit);
                    string area = Utils.NonNullString(e.Value as string);
                    area += "Area";
                    try
                    {
                        e.Value = (PivotArea)Enum.Parse(typeof(PivotArea), area);
                    }
                    catch (Exception)
                    {
                        e.Value = PivotArea.FilterArea;
                    }
                    e.Handled = true;
                    return;
                }
                if (e.Value == null)
                {
                    e.Value = PivotArea.FilterArea;
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Caps the spin editor at the size of the current field's group, so a group of 3 fields
        /// allows at most 3. A field with no group, or no current wrapper, gets a cap of 1000.
        /// </summary>
        private void UpdateGroupIndexSpinEdit(object sender, ConvertEditValueEventArgs e)
        {
            if (sender is SpinEdit)
            {
                SpinEdit spin = (sender as SpinEdit);
                spin.Properties.MaxValue = -1;
                PivotFieldWrapper wrapper = fieldBindingSource.Current as PivotFieldWrapper;
                if (wrapper != null && wrapper.PivotField != null &&
                    wrapper.PivotField.Group != null)
                    spin.Properties.MaxValue = wrapper.PivotField.Group.Count;
                else
                    spin.Properties.MaxValue = 1000;
            }
        }

        private void ShowSelectedFieldProperties(object sender, EventArgs e)
        {
            // Shows whatever object is current in the binding source, which can be null when the
            // list is empty.
            propPivotField.SelectedObject = fieldBindingSource.Current;
        }

        #region Drag&drop events

        /// <summary>
        /// Allows a copy effect only when all of these hold: the data is a PivotGridField of this
        /// grid, the field is not in any group yet, the target nav group's Tag is a PivotGridGroup,
        /// and that group's CanAdd accepts the field. In every other case the effect is left
        /// unchanged, so the drop is refused.
        /// </summary>
        private void NavBarDragOver(object sender, NavBarDragDropEventArgs e)
        {
            if (!(e.Data.GetData(typeof(PivotGridField)) is PivotGridField field))
                return;
            if (!pivotGrid.Fields.Contains(field))
                return;
            if (field.Group != null)
                return;
            if (e.Group == null || e.Group.Tag == null)
                return;
            if (!(e.Group.Tag is PivotGridGroup))
                return;
            PivotGridGroup group = (PivotGridGroup)e.Group.Tag;
            if (!group.CanAdd(field))
                return;
            e.Effect = DragDropEffects.Copy;
        }

        private void NavBarDragDrop(object sender, NavBarDragDropEventArgs e)
        {
            // Repeats the drag-over checks, because a drop reaches this handler through its own
            // event and must be validated again before anything changes.
            PivotGridField field =
                e.Data.GetData(typeof(PivotGridField)) as PivotGridField;
            if (field == null)
                return;
            if (pivotGrid.Fields.Contains(field))
                if (field.Group == null)
                {
                    if (e.Group != null && e.Group.Tag != null &&
                        (e.Group.Tag is PivotGridGroup))
                    {
                        PivotGridGroup group = (PivotGridGroup)e.Group.Tag;
                        if (!group.CanAdd(field))
                            return;
                        // Add appends the field at the end. If the group already held 2 fields and
                        // the drop is at position 0, the field lands at index 2 and is then moved
                        // to index 0. An out-of-range position, such as -1, leaves it at the end.
                        group.Add(field);
                        if (e.InsertPosition >= 0 && e.InsertPosition < group.Count)
                            group.ChangeFieldIndex(field, e.InsertPosition);

                        NavBarItem item = navGroups.Items.Add();
                        item.Caption = field.FieldName;
                        item.Tag = field;
                        item.LargeImageIndex = FieldImageIndex;
                        item.SmallImageIndex = 1;
                        // The new link is also added last, so IndexOf returns the last index and
                        // Move shifts the link to the same drop position the pivot group used,
                        // keeping the nav bar order in step with the group order.
                        NavBarItemLink link = e.Group.ItemLinks.Add(item);
                        if (e.InsertPosition >= 0 && e.InsertPosition < e.Group.ItemLinks.Count)
                        {
                            int previous = e.Group.ItemLinks.IndexOf(link);
                            e.Group.ItemLinks.Move(previous, e.InsertPosition);
                        }
                        // Expands the target group so the newly dropped item is visible.
                        e.Group.Expanded = true;
                    }
                    return;
                }
        }

        #endregion

        #region Toolbar clicks events

        private void AddFieldToPivotGrid(object sender, ItemClickEventArgs e)
        {
            DataFieldWrapper field = dataFieldsSource.Current as DataFieldWrapper;
            if (field == null)
            {
                Dialogs.InfoBox.Show(this, Solution.ProgramName,
                    "Select column.",
                    "Please select column to add to pivot grid fields.",
                    InfoBoxIcon.Exclamation);
                return;
            }

            // Every new field starts in the filter area. Its wrapper is added to the binding list,
            // and the position moves to the new row only when the returned index is in range,
            // which selects the new row.
            PivotGridField fe = pivotGrid.Fields.Add(field.Name, PivotArea.FilterArea);
            PivotFieldWrapper wrapper = new PivotFieldWrapper(fe, this);
            int row = fieldBindingSource.Add(wrapper);
            if (row >= 0 && row < fieldBindingSource.Count)
                fieldBindingSource.Position = row;

        }

        /// <summary>
        /// Checks run in a fixed order, and each failure shows a message and stops: there must be a
        /// current pivot field wrapper, an active nav group, a wrapped PivotGridField, and a group
        /// Tag that is a PivotGridGroup.
        /// </summary>
        private void AddFieldToGroup(object sender, ItemClickEventArgs e)
        {
            PivotFieldWrapper field =
                fieldBindingSource.Current as PivotFieldWrapper;
            if (field == null)
            {
                Dialogs.InfoBox.Show(this, Solution.ProgramName,
                    "Select pivot field.",
                    "Please select pivot field to add to currently selected group.",
                    InfoBoxIcon.Exclamation);
                return;
            }

            NavBarGroup group = navGroups.ActiveGroup;
            if (group == null)
            {
                Dialogs.InfoBox.Show(this, Solution.ProgramName,
                  "Select group.",
                  "Please select group to add pivot field to.",
                  InfoBoxIcon.Exclamation);
                return;
            }

            PivotGridField f = field.PivotField;
            if (f == null)
            {
                Dialogs.InfoBox.Show(this, Solution.ProgramName,
                  "Invalid pivot field.",
                  "Selected row does not contain pivot field.",
                  InfoBoxIcon.Exclamation);
                return;
            }

            if (group.Tag is PivotGridGroup g)
            {
                if (!g.Contains(f))
                {
                    // A field already in another group is moved only after the user confirms. The
                    // field is first removed from its old group, then every nav item tagged with
                    // it is deleted. The loop runs backward so that removing an item does not
                    // shift the indexes still to be visited.
                    if (f.Group != null)
                    {
                        int res = Dialogs.InfoBox.Show(this, Solution.ProgramName,
                            string.Format("Remove field from group \"{0}\"?", f.Group.Caption),
                            string.Format("Selected field belongs already to another group.\r\nDo you want to remove it from group \"{0}\"?", f.Group.Caption),
                            InfoBoxIcon.Question, InfoBoxButtons.YesNo);
                        if (res != (int)DialogResult.Yes)
                            return;
                        f.Group.Remove(f);
                        for (int i = navGroups.Items.Count - 1; i >= 0; i--)
                            if (ReferenceEquals(navGroups.Items[i].Tag, f))
                                navGroups.Items.RemoveAt(i);
                    }
                    if (g.CanAdd(f))
                    {
                        g.Add(f);

                        NavBarItem item = navGroups.Items.Add();
                        item.Caption = f.FieldName;
                        item.Tag = f;
                        item.LargeImageIndex = FieldImageIndex;
                        item.SmallImageIndex = 1;
                        // The link is always appended at the end of the active group, matching
                        // Add, which also appends the field last in the pivot group.
                        group.ItemLinks.Add(item);
                    }
                    else
                    {
                        Dialogs.InfoBox.Show(this, Solution.ProgramName,
                                "Cannot add field to group.",
                                "Selected pivot field cannot be added to selected group.",
                                InfoBoxIcon.Exclamation);
                    }
                }
                else
                {
                    Dialogs.InfoBox.Show(this, Solution.ProgramName,
                            "Cannot add field.",
                            "Selected field is already in selected group.",
                            InfoBoxIcon.Exclamation);
                }
            }
            else
            {
                Dialogs.InfoBox.Show(this, Solution.ProgramName,
                        "Invalid group.",
                        "Selected group does not contain pivot group.",
                        InfoBoxIcon.Exclamation);
            }

        }

        #endregion

		#endregion
	}
}
