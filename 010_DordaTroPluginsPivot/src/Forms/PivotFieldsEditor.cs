/*
 * Edits the fields and groups of a DevExpress pivot grid inside a form. RefreshFields wraps each
 * pivot field in a PivotFieldWrapper, fills the binding source behind the banded grid with them,
 * and then calls BuildGroups. BuildGroups mirrors the pivot grid's groups as navigation bar groups
 * and lists each grouped field under its group. RefreshDataFields lists the data table's columns
 * of simple types as candidate source fields. The toolbar handlers add or delete groups directly
 * on both the pivot grid and the navigation bar, and add or delete field rows through the grid
 * view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraLayout;
using DevExpress.XtraNavBar;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.Plugins.Base;

namespace DordaTro.Plugins.Pivot.Forms
{
    public partial class PivotFieldsEditor : BaseForm
    {
        /// <summary>
        /// Image indexes for navigation bar entries: groups and fields get different large images.
        /// </summary>
        private const int GroupImageIndex = 14;
        private const int FieldImageIndex = 15;
        private const int NoImageIndex = 0;
        private const int DefaultImageIndex = 1;

        /// <summary>
        /// The grid being edited, which supplies the Fields and Groups read here; group additions
        /// and deletions are applied to it directly.
        /// </summary>
        private PivotGridControl pivotGrid;
        private Rectangle dragBounds;
        private Rectangle currentBounds;
        /// <summary>
        /// Nesting depth of BeginAutoFilter/EndAutoFilter pairs; it is above zero while
        /// RefreshFields repopulates the binding source.
        /// </summary>
        private int pendingItemCount;

        private IContainer components;
        private BarManager barManager;
        private Bar mainBar;
        private Bar secondaryBar;
        private BarDockControl topDock;
        private BarDockControl bottomDock;
        private BarDockControl leftDock;
        private BarDockControl rightDock;
        private LayoutControl layoutControl;
        private LayoutControlGroup rootGroup;
        private NavBarControl navGroups;
        private VGridControl gridDataFields;
        private LayoutControlItem layoutGridDataFields;
        private LayoutControlItem layoutGroups;
        private GridControl gridPivotFields;
        private LayoutControlItem layoutPivotFields;
        private PropertyGridEx propPivotField;
        private LayoutControlItem layoutPropPivotField;
        private SplitterItem splColumns;
        private SplitterItem splGroups;
        private SplitterItem splProperties;
        private BindingSource fieldBindingSource;
        private BindingSource dataFieldsSource;
        private EditorRow rowColumnName;
        private ImageCollection smallImages;
        private BarButtonItem btnGroupAdd;
        private BarButtonItem btnGroupDelete;
        private BarButtonItem btnFieldAdd;
        private BarButtonItem btnFieldDelete;
        private BarButtonItem btnRetrieveFields;
        private RepositoryItemComboBox repositoryItemFieldName;
        private RepositoryItemComboBox repositoryItemSummary;
        private RepositoryItemComboBox repositoryItemDisplay;
        private MultiEditorRow rowColumnType;
        private BarButtonItem btnAddFieldToGroup;
        private BarButtonItem btnMoveFieldUp;
        private BarButtonItem btnMoveFieldDown;
        private BarButtonItem btnGroupFieldMoveUp;
        private BarButtonItem btnGroupFieldMoveDown;
        private AdvBandedGridView viewPivotFields;
        private GridBand bandPivotFields;
        private BandedGridColumn colFieldName;
        private BandedGridColumn colSummaryType;
        private BandedGridColumn colSummaryDisplayType;
        private BandedGridColumn colGroupName;
        private BandedGridColumn colArea;
        private BandedGridColumn colAreaIndex;
        private RepositoryItemComboBox repositoryItemGroupName;
        private RepositoryItemComboBox repositoryItemArea;
        private RepositoryItemSpinEdit repositoryItemAreaIndex;
        private ImageCollection largeImages;
        private MultiEditorRowProperties sortRowProperties;
        private MultiEditorRowProperties captionRowProperties;
        private EditorRow rowDistinctCount;
        private MultiEditorRow rowMinVaxValues;
        private MultiEditorRowProperties valueRowProperties;
        private MultiEditorRowProperties areaRowProperties;
        private BarButtonItem btnClearFields;

        /// <summary>
        /// Raises the counter; RefreshFields pairs it with EndAutoFilter in a finally block, so the
        /// count returns to its earlier value even when the refresh throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BeginAutoFilter()
        {
            pendingItemCount++;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EndAutoFilter()
        {
            pendingItemCount--;
        }

        /// <summary>
        /// Linear search by caption that returns the first match or null, so if two groups share a
        /// caption, their fields all land in the first one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private NavBarGroup FindNavGroup(string text)
        {
            foreach (NavBarGroup navGroup in navGroups.Groups)
            {
                if (navGroup.Caption == text)
                {
                    return navGroup;
                }
            }
            return null;
        }


        /// <summary>
        /// Rebuilds the navigation bar from scratch and restores each group's expanded state by
        /// caption. Its items come from fieldBindingSource, not from pivotGrid.Fields, so
        /// RefreshFields must fill that source first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BuildGroups()
        {
            // The first build, with an empty bar, has no saved state, so every group is expanded.
            var expandAll = navGroups.Groups.Count <= 0;
            var currGroups = new List<string>();
            foreach (NavBarGroup navGroup in navGroups.Groups)
            {
                if (navGroup.Expanded)
                {
                    currGroups.Add(navGroup.Caption);
                }
            }
            currGroups.Sort();
            // Items are cleared together with groups, so no links from the old build remain.
            navGroups.Items.Clear();
            navGroups.Groups.Clear();

            var groups = new List<PivotGridGroup>();
            foreach (PivotGridGroup pivotGridGroup in pivotGrid.Groups)
            {
                groups.Add(pivotGridGroup);
            }

            groups.Sort(new GroupNameComparer());

            foreach (PivotGridGroup pivotGridGroup in groups)
            {
                NavBarGroup navGroup = navGroups.Groups.Add();
                navGroup.Caption = pivotGridGroup.Caption;
                navGroup.GroupStyle = NavBarGroupStyle.LargeIconsText;
                navGroup.Tag = pivotGridGroup;
                // For example, if "Sales" was expanded before, a rebuilt group captioned "Sales"
                // is found by the search and opens again; a renamed group starts closed.
                navGroup.Expanded = expandAll || currGroups.BinarySearch(navGroup.Caption) >= 0;
                navGroup.LargeImageIndex = GroupImageIndex;
                navGroup.SmallImageIndex = NoImageIndex;
            }
            // Fields with no group, or whose group caption matches no navigation group, are
            // skipped and appear only in the grid.
            foreach (PivotFieldWrapper fieldWrapper in fieldBindingSource)
            {
                PivotGridField pivotField = fieldWrapper.PivotField;
                if (pivotField.Group == null)
                {
                    continue;
                }
                NavBarGroup navGroup = FindNavGroup(pivotField.Group.Caption);
                if (navGroup == null)
                {
                    continue;
                }
                NavBarItem item = navGroups.Items.Add();
                item.Caption = pivotField.FieldName;
                item.Tag = pivotField;
                item.LargeImageIndex = FieldImageIndex;
                item.SmallImageIndex = DefaultImageIndex;
                navGroup.ItemLinks.Add(item);
            }
        }


        /// <summary>
        /// Replaces all wrappers with fresh ones for the grid's current fields, then rebuilds the
        /// navigation bar from them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RefreshFields()
        {
            BeginAutoFilter();
            try
            {
                fieldBindingSource.Clear();
                foreach (PivotGridField pivotField in pivotGrid.Fields)
                {
                    // Every field leaves this loop with a non-blank Name; a blank one gets a new
                    // GUID string.
                    if (string.IsNullOrWhiteSpace(pivotField.Name))
                    {
                        pivotField.Name = Guid.NewGuid().ToString();
                    }
                    PivotFieldWrapper pivotFieldWrapper = new PivotFieldWrapper(pivotField, this);
                    fieldBindingSource.Add(pivotFieldWrapper);
                }
                BuildGroups();
            }
            finally
            {
                EndAutoFilter();

            }
        }

        /// <summary>
        /// Lists the columns of the data table that the pivot draws on, as DataFieldWrapper
        /// entries; the list is emptied first, so a null table leaves it empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshDataFields()
        {
            dataFieldsSource.Clear();
            DataTable schemaTable = GetPivotDataTable();

            if (schemaTable != null)
            {
                foreach (DataColumn dataColumn in schemaTable.Columns)
                {
                    // Only columns whose type code is a primitive, Decimal, DateTime or String are
                    // offered. A Guid or byte[] column has type code Object and falls through the
                    // switch without being added.
                    switch (Type.GetTypeCode(dataColumn.DataType))
                    {
                        case TypeCode.Boolean:
                        case TypeCode.Char:
                        case TypeCode.SByte:
                        case TypeCode.Byte:
                        case TypeCode.Int16:
                        case TypeCode.UInt16:
                        case TypeCode.Int32:
                        case TypeCode.UInt32:
                        case TypeCode.Int64:
                        case TypeCode.UInt64:
                        case TypeCode.Single:
                        case TypeCode.Double:
                        case TypeCode.Decimal:
                        case TypeCode.DateTime:
                        case TypeCode.String:
                            DataFieldWrapper dataFieldWrapper = new DataFieldWrapper(dataColumn);
                            dataFieldsSource.Add(dataFieldWrapper);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the first "Group N" caption, counting from 1, that no existing group uses. With
        /// groups "Group 1" and "Group 2", the loop tries 1, then 2, and returns "Group 3".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetNewGroupName()
        {
            List<string> list = new List<string>();
            foreach (PivotGridGroup group in pivotGrid.Groups)
            {
                list.Add(group.Caption);
            }
            // Sorting is needed for the BinarySearch in the loop condition.
            list.Sort();
            int num = 1;
            string result;
            do
            {
                result = "Group " + (num++);
            }
            while (list.BinarySearch(result) >= 0);
            return result;
        }

        /// <summary>
        /// Offers a free default name, lets the user edit it, and creates the group only when
        /// InputQuery returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAddGroupItemClick(object sender, ItemClickEventArgs e)
        {
            string groupName = GetNewGroupName();

            if (InfoBox.InputQuery(this, Solution.ProgramName, "Group name:", "Please select group name", 
                InfoBoxIcon.Question, InfoBoxButtons.OkCancel, null, 1, 2, ref groupName) != 1)
            {
                return;
            }

            // The pivot group is created first so the navigation group can point to it through
            // Tag, as BuildGroups does.
            PivotGridGroup pivotGridGroup = pivotGrid.Groups.Add();
            pivotGridGroup.Caption = groupName;
            // The navigation group is added directly instead of calling BuildGroups, so the other
            // groups keep their state; the new one sits at the end until the next rebuild sorts
            // it.
            NavBarGroup navBarGroup = navGroups.Groups.Add();
            navBarGroup.Caption = groupName;
            navBarGroup.GroupStyle = NavBarGroupStyle.LargeIconsText;
            navBarGroup.Tag = pivotGridGroup;
            navBarGroup.LargeImageIndex = GroupImageIndex;
            navBarGroup.SmallImageIndex = NoImageIndex;
        }


        /// <summary>
        /// Deletes the active navigation group and its pivot group; with no active group, it only
        /// shows a message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDeleteGroupItemClick(object sender, ItemClickEventArgs e)
        {
            NavBarGroup navBarGroup = navGroups.ActiveGroup;
            if (navBarGroup == null)
            {
                InfoBox.Show(this, Solution.ProgramName, "Please select group.", "Please select group to be deleted."
                    , InfoBoxIcon.Information, InfoBoxButtons.Ok);
                return;
            }
            // Tag is read before Dispose, because the navigation group is not used after it is
            // disposed.
            PivotGridGroup pivotGridGroup = navBarGroup.Tag as PivotGridGroup;
            navBarGroup.Dispose();
            // A navigation group without a PivotGridGroup tag is still removed from the bar, but
            // nothing changes in the pivot grid.
            if (pivotGridGroup != null)
            {
                pivotGrid.Groups.Remove(pivotGridGroup);
            }
        }

        /// <summary>
        /// Appends a new field row and commits it at once through PostEditor and UpdateCurrentRow,
        /// so it reaches the binding source before the position is moved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAddCalculatedFieldItemClick(object sender, ItemClickEventArgs e)
        {
            viewPivotFields.AddNewRow();
            viewPivotFields.PostEditor();
            viewPivotFields.UpdateCurrentRow();
            // Moves the current position to the last entry so the new row is selected; the count
            // check avoids setting the position to -1 when the source is empty.
            if (fieldBindingSource.Count > 0)
            {
                fieldBindingSource.Position = fieldBindingSource.Count - 1;
            }
        }

        /// <summary>
        /// Removes every row selected in the banded view, not only the focused one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDeleteCalculatedFieldItemClick(object sender, ItemClickEventArgs e)
        {
            viewPivotFields.DeleteSelectedRows();
        }
    }
}
