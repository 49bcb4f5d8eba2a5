/*
 * Nested helpers for the pivot fields editor. A comparer orders pivot groups by caption and puts
 * nulls first. A field wrapper scans a DataTable column once to find its distinct non-null count
 * and its minimum and maximum values. A drag state ends a header drag by sending a left mouse-up
 * to the header view info it holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DordaTro.Common;
using DordaTro.Dialogs;
using Rectangle = System.Drawing.Rectangle;

namespace DordaTro.Plugins.Pivot.Forms
{
	public partial class PivotFieldsEditor : BaseForm
	{
		private partial class GroupNameComparer: Comparer<PivotGridGroup>
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override int Compare(PivotGridGroup e, PivotGridGroup o)
			{
				// A null group sorts before any group, and two nulls compare equal.
				if(e == null)
				{
					if(o == null)
						return 0;
					return -1;
				}
				if(o == null)
					return 1;
				return DordaTro.Common.StringLogicalComparer.DefaultComparer.Compare(e.Caption, o.Caption);
			}
		
			[MethodImpl(MethodImplOptions.NoInlining)]
			public GroupNameComparer()
			{
				InitializeInstance(this);
			}
		}

		private partial class DataFieldWrapper
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void CalculateDistinctCount(DataColumn column)
			{
				// The results are reset first, so any early return leaves a count of zero and null
				// bounds.
				_DistinctCount = 0;
				_MinValue = null;
				_MaxValue = null;

				if(column == null)
					return;

				DataTable table = column.Table;
				if(table == null)
					return;

				int index = table.Columns.IndexOf(column);
				if(index < 0)
					return;

				DataRowCollection rows = table.Rows;
				Hashtable values = new Hashtable();

				bool comparable;
				// Only columns of these types are scanned; any other type keeps a distinct count
				// of 0.
				switch(Type.GetTypeCode(column.DataType))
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
						comparable = true;
						break;
					default:
						comparable = false;
						break;
				}

				if(comparable)
				{
					Comparer comparer = Comparer.Default;
					for(int i = 0; i < rows.Count; i++)
					{
						DataRow row = rows[i];
						if(row.IsNull(index))
							continue;

						object value = row[index];
						// Hashtable keys remove duplicates, so the values 3, 3 and 5 give a count
						// of 2.
						values[value] = 1;

						// The first non-null value becomes both bounds.
						if(_MinValue == null)
							_MinValue = value;
						if(_MaxValue == null)
							_MaxValue = value;

						// If a comparison throws, this row's value is skipped for the bounds but
						// is still counted.
						try
						{
							if(comparer.Compare(value, _MinValue) < 0)
								_MinValue = value;
							if(comparer.Compare(value, _MaxValue) > 0)
								_MaxValue = value;
						}
						catch(Exception)
						{
						}
					}
				}

				_DistinctCount = values.Count;
			}
		}

		private sealed class DragHeaderState
		{
			public PivotHeaderViewInfo headerViewInfo;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void SimulateLeftMouseUp()
			{
				// headerViewInfo must be set before this call; it passes a one-click left mouse-up
				// at (0,0).
				this.headerViewInfo.MouseUp(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 0, 0, 0));
			}
		}
	}
}
