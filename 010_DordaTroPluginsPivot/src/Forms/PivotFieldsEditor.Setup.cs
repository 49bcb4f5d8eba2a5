using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraPivotGrid;
using DordaTro.Dialogs;

namespace DordaTro.Plugins.Pivot.Forms
{
    public partial class PivotFieldsEditor : BaseForm
    {
        /// <summary>
        /// Edits the fields and field groups of the given pivot grid; every change goes straight to
        /// the grid.
        /// </summary>
        public PivotFieldsEditor(PivotGridControl pivotGrid)
        {
            this.pivotGrid = pivotGrid;
            InitializeComponent();
            LoadSummaryOptions();
            RefreshFields();
            RefreshDataFields();
        }

        /// <summary>
        /// Reloads the pivot fields with their groups and the source columns.
        /// </summary>
        private void RefreshData()
        {
            RefreshFields();
            RefreshDataFields();
        }

        /// <summary>
        /// Drop-down of the source column names for a field's FieldName.
        /// </summary>
        internal class FieldNameConverter : StringConverter
        {
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<string> names = new List<string>();
                PivotFieldWrapper wrapper = context == null ? null : context.Instance as PivotFieldWrapper;
                DataTable table = wrapper == null || wrapper.PivotField.PivotGrid == null ? null : GetDataTableSource(wrapper.PivotField.PivotGrid);
                if (table != null)
                    foreach (DataColumn column in table.Columns)
                        names.Add(column.ColumnName);
                return new StandardValuesCollection(names);
            }
        }

        /// <summary>
        /// Drop-down of the pivot grid's group captions for a field's GroupName; other text makes a
        /// new group.
        /// </summary>
        internal class GroupNameConverter : StringConverter
        {
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<string> names = new List<string>();
                PivotFieldWrapper wrapper = context == null ? null : context.Instance as PivotFieldWrapper;
                if (wrapper != null && wrapper.PivotField.PivotGrid != null)
                    foreach (PivotGridGroup group in wrapper.PivotField.PivotGrid.Groups)
                        names.Add(group.Caption);
                names.Sort(DordaTro.Common.StringLogicalComparer.DefaultComparer);
                return new StandardValuesCollection(names);
            }
        }

        private partial class GroupNameComparer
        {
            partial void InitializeInstance(GroupNameComparer comparer);
        }

        /// <summary>
        /// One source column with its type, size and the distinct count, minimum and maximum of
        /// its values, for the editor's column panel.
        /// </summary>
        private partial class DataFieldWrapper
        {
            private int _DistinctCount;
            private object _MinValue;
            private object _MaxValue;

            public DataFieldWrapper(DataColumn column)
            {
                Column = column;
                CalculateDistinctCount(column);
            }

            public DataColumn Column { get; private set; }

            public string Name
            {
                get { return Column.ColumnName; }
            }

            public string TypeName
            {
                get { return Column.DataType.Name; }
            }

            public int MaxLength
            {
                get { return Column.MaxLength; }
            }

            public int DistinctCount
            {
                get { return _DistinctCount; }
            }

            public object MinValue
            {
                get { return _MinValue; }
            }

            public object MaxValue
            {
                get { return _MaxValue; }
            }
        }
    }
}
