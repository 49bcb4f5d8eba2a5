/*
 * Evaluates an expression against rows of a DataTable or DataView by building a DevExpress
 * ExpressionEvaluator from the table's property descriptors. Initialize must run before Evaluate;
 * if the expression cannot be built, every row evaluates to DBNull.
 */
using System;
using System.Data;
using System.ComponentModel;

using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

using DordaTro.SqlScript;

namespace DordaTro.Plugins.Grid
{
    public class DataViewExpressionEvaluator : TableExpressionEvaluator
    {
        private ExpressionEvaluator _evaluator;

        public override void Initialize(object table, string expression)
        {
            ITypedList typedTable = null;
            // A DataTable's IListSource list is its default view, which supplies the column
            // descriptors.
            if (table is DataTable)
            {
                typedTable = ((IListSource)table).GetList() as ITypedList;
            }
            else
                if (table is DataView)
                {
                    typedTable = (DataView)table;
                }

            if (typedTable == null)
                return;

            PropertyDescriptorCollection descriptors = typedTable.GetItemProperties(null);

            try
            {
                _evaluator = new ExpressionEvaluator(descriptors, expression);
            }
            catch (Exception)
            {
                _evaluator = null;
            }
        }

        public override object Evaluate(object row)
        {
            object result = null;

            if (_evaluator != null)
            {
                result = _evaluator.Evaluate(row);
            }
            
            // A null result becomes DBNull.Value, the value data tables use for missing data.
            if (result == null)
            {
                result = DBNull.Value;
            }

            return result;
        }
    }
}
