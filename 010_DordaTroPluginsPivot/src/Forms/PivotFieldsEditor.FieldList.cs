/*
 * Handles the mouse, drag-and-drop and toolbar events of the pivot field editor, keeping the pivot
 * grid's Fields collection in step with fieldBindingSource. Mouse-down handlers record a
 * drag-threshold rectangle: dragBounds for the field list and currentBounds for the data-column
 * grid. Mouse-move starts a drag only once the pointer leaves that rectangle, and mouse-up clears
 * it. OnDragOver accepts a dragged DataColumn only if it belongs to the pivot's DataTable, and
 * OnDragDrop turns it into a new filter-area field, while a dropped NavBar link removes its field
 * from a PivotGridGroup. LoadSummaryOptions fills the editor drop-downs from the table's columns
 * and the summary enums.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DordaTro.Common;
using DordaTro.Dialogs;
using DevExpress.Data;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.XtraPivotGrid.ViewInfo;
using DevExpress.XtraVerticalGrid;

namespace DordaTro.Plugins.Pivot.Forms
{
	/// <summary>
	/// Редактор списка полей.
	/// </summary>
	public partial class PivotFieldsEditor : BaseForm
	{
		#region Обработка событий грида

		/// <summary>
		/// On a list reset, rebuilds the grid's Fields from the binding source. It does nothing
		/// while pendingItemCount is positive, and it ignores other change types.
		/// </summary>
		private void OnSourceListChanged(object sender, ListChangedEventArgs e)
		{
			if (pendingItemCount > 0)
				return;
			switch (e.ListChangedType)
			{
				case ListChangedType.Reset:
					// Clearing first makes the grid's field order match the binding source and
					// stops fields from being added twice.
					pivotGrid.Fields.Clear();
					foreach (PivotFieldWrapper pfw in fieldBindingSource)
						pivotGrid.Fields.Add(pfw.PivotField);
					break;
			}
		}

		/// <summary>
		/// Supplies the object for the binding source's AddNew: a filter-area field bound to the
		/// selected data field's name, or to a null name when no data field is selected.
		/// </summary>
		private void OnAddingNewField(object sender, AddingNewEventArgs e)
		{
			DataFieldWrapper dfw = dataFieldsSource.Current as DataFieldWrapper;
			var newField = pivotGrid.Fields.Add(dfw != null ? dfw.Name : null, PivotArea.FilterArea);
			newField.Name = PivotFieldPersister.CreateNewPivotFieldName();
			e.NewObject = new PivotFieldWrapper(newField, this);
		}

		private void OnFieldListMouseMove(object sender, MouseEventArgs e)
		{
			if (pivotGrid.IsDragging)
				return;
			// A drag starts only with the left button held, after a mouse-down set dragBounds, and
			// once the pointer leaves that rectangle. For example, with a 4x4 drag size and a
			// mouse-down at (10,10), the bounds cover x and y from 8 up to but not including 12,
			// so a move to (12,10) starts the drag.
			if (((e.Button & MouseButtons.Left) != MouseButtons.Left) || (dragBounds == Rectangle.Empty) || dragBounds.Contains(e.X, e.Y))
				return;
			PivotFieldWrapper dfw = fieldBindingSource.Current as PivotFieldWrapper;
			if (dfw == null) return;
			// A field that is still loading is not dragged.
			if (dfw.PivotField == null || dfw.PivotField.IsLoading) return;

			// With Ctrl held, the field is dragged as a header inside the pivot grid through its
			// view info, and state.SimulateLeftMouseUp is the callback for when that drag
			// completes. Otherwise an ordinary drag carries the PivotGridField itself.
			if (Control.ModifierKeys == Keys.Control)
			{
				DragHeaderState state = new DragHeaderState();
				PivotGridViewInfoData data = ((IPivotGridViewInfoDataOwner)pivotGrid).DataViewInfo;
				PivotGridViewInfo viewInfo = data.ViewInfo;
				PivotFieldItem field = data.GetFieldItem(dfw.PivotField);
				state.headerViewInfo = new PivotHeaderViewInfo(viewInfo, field);
				viewInfo.BeginDrag(field, new DragCompletedCallback(state.SimulateLeftMouseUp));
			}
			else
				pivotGrid.DoDragDrop(dfw.PivotField, DragDropEffects.Copy | DragDropEffects.Link);
		}

		private void OnFieldListMouseDown(object sender, MouseEventArgs e)
		{
			PivotFieldWrapper dfw = fieldBindingSource.Current as PivotFieldWrapper;
			if (dfw != null)
			{
				// The threshold rectangle is centred on the press point.
				Size dragSize = SystemInformation.DragSize;
				dragBounds = new Rectangle(new Point(e.X - (dragSize.Width / 2),
											e.Y - (dragSize.Height / 2)),
											dragSize);
			}
			else
				dragBounds = Rectangle.Empty;
		}

		private void OnFieldListMouseUp(object sender, MouseEventArgs e)
		{
			dragBounds = Rectangle.Empty;
		}

		/// <summary>
		/// When a data field is current, this arms currentBounds and also selects the record under
		/// the pointer, so the drag carries the clicked row's column. A hit index outside the list,
		/// such as -1 off any record, leaves the position unchanged.
		/// </summary>
		private void OnPropertyGridMouseDown(object sender, MouseEventArgs e)
		{
			DataFieldWrapper dfw = dataFieldsSource.Current as DataFieldWrapper;
			if (dfw == null)
			{
				currentBounds = Rectangle.Empty;
				return;
			}

			Size dragSize = SystemInformation.DragSize;
			currentBounds = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
			VGridHitInfo hitInfo = gridDataFields.CalcHitInfo(e.Location);
			int idx = hitInfo.RecordIndex;

			if ((idx < 0) || (idx >= dataFieldsSource.Count))
				return;

			dataFieldsSource.Position = idx;
		}

		private void OnPropertyGridMouseUp(object sender, MouseEventArgs e)
		{
			currentBounds = Rectangle.Empty;
		}

		private void OnPropertyGridMouseMove(object sender, MouseEventArgs e)
		{
			// Uses the same threshold rule as the field list.
			if ((e.Button & MouseButtons.Left) != MouseButtons.Left) return;
			if (currentBounds == Rectangle.Empty) return;
			if (currentBounds.Contains(e.X, e.Y))
				return;
			DataFieldWrapper dfw = dataFieldsSource.Current as DataFieldWrapper;
			if (dfw == null) return;
			if (dfw.Column == null) return;
			// The DataColumn itself is the drag payload. OnDragOver accepts it only if it belongs
			// to the pivot's table.
			gridDataFields.DoDragDrop(dfw.Column, DragDropEffects.Copy | DragDropEffects.Link);
		}

		private void OnRetrieveFieldsClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// The grid's Fields are changed directly, bypassing fieldBindingSource, so RefreshData
			// follows.
			pivotGrid.RetrieveFields();
			RefreshData();
		}

		private void OnClearFieldsClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			pivotGrid.Fields.Clear();
			RefreshData();
		}

		#region DragDrop из Seconds -> First

		private void OnGiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			// Shows a hand cursor only while the drop would copy or link.
			if ((e.Effect & (DragDropEffects.Copy | DragDropEffects.Link)) != 0)
				Cursor.Current = System.Windows.Forms.Cursors.Hand;
		}

		/// <summary>
		/// Accepts a DataColumn of the pivot's table as Copy, and a NavBar link whose tagged
		/// PivotGridField is in this grid as Move. Anything else leaves e.Effect unchanged.
		/// </summary>
		private void OnDragOver(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(DataColumn)))
			{
				DataTable dt;
				DataColumn dc;

				dc = e.Data.GetData(typeof(DataColumn)) as DataColumn;
				dt = GetPivotDataTable();
				// IndexOf returns -1 for a column of another table, so such a column gets no
				// effect.
				if (dt != null && dc != null && dt.Columns.IndexOf(dc) >= 0)
				{
					e.Effect = DragDropEffects.Copy;
					return;
				}
			}
			else if (e.Data.GetDataPresent(typeof(DevExpress.XtraNavBar.NavBarItemLink)))
			{
				DevExpress.XtraNavBar.NavBarItemLink ie;

				ie = e.Data.GetData(typeof(DevExpress.XtraNavBar.NavBarItemLink)) as DevExpress.XtraNavBar.NavBarItemLink;
				if (ie != null)
				{
					if (ie.Item != null && ie.Item.Tag != null)
					{
						if (ie.Item.Tag is PivotGridField && pivotGrid.Fields.Contains(ie.Item.Tag as PivotGridField))
							e.Effect = DragDropEffects.Move;
						return;
					}
				}
			}
		}

		private void OnDragDrop(object sender, DragEventArgs e)
		{
			DataColumn dc = e.Data.GetData(typeof(DataColumn)) as DataColumn;
			if (dc != null)
			{
				// The new field is bound by the column name, not the column caption, and starts in
				// the filter area.
				PivotGridField newField = pivotGrid.Fields.Add(dc.ColumnName, PivotArea.FilterArea);
				newField.Name = PivotFieldPersister.CreateNewPivotFieldName();
				PivotFieldWrapper pfw = new PivotFieldWrapper(newField, this);
				// The returned index is checked before the new field is made current.
				int index = fieldBindingSource.Add(pfw);
				if (index >= 0 && index < fieldBindingSource.Count)
					fieldBindingSource.Position = index;
				return;
			}

			NavBarItemLink link = e.Data.GetData(typeof(NavBarItemLink)) as NavBarItemLink;
			if (link == null || link.Item == null || link.Item.Tag == null || !(link.Item.Tag is PivotGridField))
				return;

			NavBarGroup navGroup = link.Group;
			if (navGroup == null || navGroup.Tag == null)
				return;
			if (!(navGroup.Tag is PivotGridGroup))
				return;

			PivotGridGroup pivotGroup = (PivotGridGroup)navGroup.Tag;
			PivotGridField field = link.Item.Tag as PivotGridField;
			// A field from another pivot grid is ignored.
			if (field.PivotGrid != pivotGrid)
				return;
			// The field is removed from the PivotGridGroup, then its link and item are removed
			// from the NavBar group and the items collection, so the bar stops showing it.
			if (pivotGroup.Contains(field))
				pivotGroup.Remove(field);
			navGroup.ItemLinks.Remove(link);
			if (navGroups.Items.IndexOf(link.Item) >= 0)
				navGroups.Items.Remove(link.Item);
		}

		/// <summary>
		/// Единственный способ получить DataSource элемента управления
		/// </summary>
		// http://www.devexpress.com/Support/Center/p/K2555.aspx
		private static DataTable GetDataTableSource(PivotGridControl grid)
		{
			// Resolves a DataSet plus DataMember, a DataTable, or a DataView to its table. Any
			// other source, or a DataSet with an empty DataMember, gives null.
			DataTable result = null;
			if (grid.DataSource is DataSet && !String.IsNullOrEmpty(grid.DataMember))
				result = ((DataSet)grid.DataSource).Tables[grid.DataMember];
			else if (grid.DataSource is DataTable)
			{
				result = (DataTable)(grid.DataSource);
			}
			else if (grid.DataSource is DataView)
			{
				result = ((DataView)(grid.DataSource)).Table;

			}
			return result;
		}

		/// <summary>
		/// Единственный способ получить DataSource элемента управления
		/// </summary>
		private DataTable GetPivotDataTable()
		{
			return GetDataTableSource(pivotGrid);
		}

		/// <summary>
		/// Field-name items are column captions, taken only when a table can be resolved. The
		/// Custom summary type is left out, and display-type names pass through
		/// DecorateDisplayText.
		/// </summary>
		void LoadSummaryOptions()
		{
			if (pivotGrid.DataSource != null)
			{
				DataTable dt = GetPivotDataTable();
				if (dt != null)
				{
					foreach (DataColumn dc in dt.Columns)
						repositoryItemFieldName.Items.Add(dc.Caption);
				}
			}

			foreach (String item in Enum.GetNames(typeof(DevExpress.Data.PivotGrid.PivotSummaryType)))
				if (item != DevExpress.Data.PivotGrid.PivotSummaryType.Custom.ToString())
					repositoryItemSummary.Items.Add(item);
			string[] names = Enum.GetNames(typeof(DevExpress.Data.PivotGrid.PivotSummaryDisplayType));
			foreach (String item in names)
				repositoryItemDisplay.Items.Add(DordaTro.Common.Utils.DecorateDisplayText(item));
		}

		/// <summary>
		/// Turns a PivotSummaryType value into its enum name so it matches the combo's string
		/// items. Any other value is passed on unhandled.
		/// </summary>
		private void ConvertSummaryTypeEditValue(object sender, ConvertEditValueEventArgs e)
		{
			String str;
			DevExpress.Data.PivotGrid.PivotSummaryType pst;
			if (e.Value is DevExpress.Data.PivotGrid.PivotSummaryType)
			{
				pst = (DevExpress.Data.PivotGrid.PivotSummaryType)e.Value;
				str = Enum.GetName(typeof(DevExpress.Data.PivotGrid.PivotSummaryType), pst);
				e.Value = str;
				e.Handled = true;
			}
		}

		#endregion

		#endregion
	}
}
