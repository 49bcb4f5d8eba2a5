/*
 * Holds one grid column's saved layout settings (position, width, visibility and summary) and, for
 * calculated columns, their type, size and expression, and moves them between two stores. One
 * store is a DataColumn's ExtendedProperties, under keys that start with ColumnPropertyPrefix; the
 * other is a Column's Properties list. Each Load first calls Clear, so missing entries fall back
 * to the same defaults, then reads each setting through a converter that falls back to a default
 * instead of throwing. Save drops Index, Width and Visible when they hold their defaults, so a
 * missing entry means the default. ColumnPropertiesIndexComparer orders instances by Index.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

using DordaTro.Common;
using DordaTro.DataStorage;
using DordaTro.SqlScript.Parsers.PythiaScript;

namespace DordaTro.Plugins.Grid
{
    [XmlStorageType(RootNodeName = "Grid", ListNodeName = "Columns", ItemNodeName = "Column")]
    public class ColumnProperties
    {
        /// <summary>
        /// Prepended to every setting name stored in DataColumn.ExtendedProperties, so Width is
        /// stored under SqlPythia\Properties\Width.
        /// </summary>
        public const string ColumnPropertyPrefix = "SqlPythia\\Properties\\";

        #region Basic Properties

        private string _Name;

        [XmlStorageProperty(Key = true)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// -1 means no stored position; Save writes nothing for negative values.
        /// </summary>
        private int _Index;

        /// <summary>
        /// column display position in grid
        /// </summary>
        [XmlStorageProperty]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }

        /// <summary>
        /// 0 means no stored width; only positive widths are saved.
        /// </summary>
        private int _Width;

        [XmlStorageProperty]
        public int Width
        {
            get { return _Width; }
            set { _Width = value; }
        }

        /// <summary>
        /// Defaults to true; only a hidden column gets a stored entry, the string "false".
        /// </summary>
        private bool _Visible;

        [XmlStorageProperty]
        public bool Visible
        {
            get { return _Visible; }
            set { _Visible = value; }
        }

        private SummaryItemType _SummaryType;

        [XmlStorageProperty]
        public SummaryItemType SummaryType
        {
            get { return _SummaryType; }
            set { _SummaryType = value; }
        }

        #endregion
        #region Unbound Column Properties

        /// <summary>
        /// True only when an expression is set. Load(Column) sets one only for columns not bound to
        /// the data table, and Save(Column) writes type, size and expression only when this is
        /// true.
        /// </summary>
        public bool IsUnbound
        {
            get { return _UnboundExpression != null; }
        }

        private string _UnboundExpression;

        public string UnboundExpression
        {
            get { return _UnboundExpression; }
            set { _UnboundExpression = value; }
        }

        private Column.ColumnType _UnboundType;

        public Column.ColumnType UnboundType
        {
            get { return _UnboundType; }
            set { _UnboundType = value; }
        }

        private int _UnboundSize;

        public int UnboundSize
        {
            get { return _UnboundSize; }
            set { _UnboundSize = value; }
        }

        /// <summary>
        /// Maps the detailed Column.ColumnType onto the coarser DevExpress UnboundColumnType, so a
        /// round trip loses detail: Int64 reads as Integer, and assigning Integer back stores
        /// Int32. Bound, Object and any unlisted value all store String.
        /// </summary>
        public UnboundColumnType DevExpressUnboundType
        {
            get
            {
                switch (UnboundType)
                {
                    case Column.ColumnType.Boolean:
                        return UnboundColumnType.Boolean;
                    case Column.ColumnType.Byte:
                    case Column.ColumnType.SByte:
                    case Column.ColumnType.Int16:
                    case Column.ColumnType.Int32:
                    case Column.ColumnType.Int64:
                    case Column.ColumnType.UInt16:
                    case Column.ColumnType.UInt32:
                    case Column.ColumnType.UInt64:
                        return UnboundColumnType.Integer;
                    case Column.ColumnType.DateTime:
                        return UnboundColumnType.DateTime;
                    case Column.ColumnType.Decimal:
                    case Column.ColumnType.Double:
                    case Column.ColumnType.Single:
                        return UnboundColumnType.Decimal;
                    case Column.ColumnType.String:
                        return UnboundColumnType.String;
                    // Column types not listed above surface as Object.
                    default:
                        return UnboundColumnType.Object;
                }
            }
            set
            {
                switch (value)
                {
                    case UnboundColumnType.Bound:
                        UnboundType = Column.ColumnType.String;
                        break;
                    case UnboundColumnType.Boolean:
                        UnboundType = Column.ColumnType.Boolean;
                        break;
                    case UnboundColumnType.DateTime:
                        UnboundType = Column.ColumnType.DateTime;
                        break;
                    case UnboundColumnType.Decimal:
                        UnboundType = Column.ColumnType.Decimal;
                        break;
                    case UnboundColumnType.Integer:
                        UnboundType = Column.ColumnType.Int32;
                        break;
                    case UnboundColumnType.Object:
                        UnboundType = Column.ColumnType.String;
                        break;
                    case UnboundColumnType.String:
                        UnboundType = Column.ColumnType.String;
                        break;
                    default:
                        UnboundType = Column.ColumnType.String;
                        break;
                }
            }
        }

        /// <summary>
        /// Reset all properties
        /// </summary>
        public void Clear()
        {
            // These match the defaults that both Load overloads pass to the getters, so a cleared
            // instance and one loaded from a column with no stored settings agree; Name is not
            // reset here.
            _Index = -1;
            _Width = 0;
            _Visible = true;

            // unbound
            _UnboundType = Column.ColumnType.String;
            _UnboundSize = 0;
            _UnboundExpression = null;

            // summary
            _SummaryType = SummaryItemType.None;
        }

        #endregion
        public void Pack(GridView gridView)
        {
        }

        public void Unpack(GridView gridView)
        {
        }

        /// <summary>
        /// Reads a setting under the prefixed key and converts it to T: enums are parsed by name,
        /// other types go through Convert.ChangeType. A missing key, a null value or a failed
        /// conversion all return defaultValue; for example a stored "abc" for Index makes
        /// ChangeType throw, the exception is caught, and -1 comes back.
        /// </summary>
        private T GetPropertyValue<T>(DataColumn column, string propertyName, T defaultValue)
        {
            T value = defaultValue;
            propertyName = ColumnPropertyPrefix + propertyName;

            if (Utils.ContainsStringKey(column.ExtendedProperties, propertyName, false))
            {
                object propertyValue = column.ExtendedProperties[propertyName];
                // Save stores null for default-valued settings, so null here is read as the
                // default.
                if (propertyValue != null)
                {
                    try
                    {
                        if (typeof(T).IsEnum)
                        {
                            value = (T)Enum.Parse(typeof(T), propertyValue.ToString());
                        }
                        else
                        {
                            value = (T)Convert.ChangeType(propertyValue, typeof(T));
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Same conversion rules as GetPropertyValue, but it reads the unprefixed name from the
        /// Column's Properties list, whose values are strings.
        /// </summary>
        private T GetUnboundPropertyValue<T>(Column column, string propertyName, T defaultValue)
        {
            T value = defaultValue;

            Property property = column.Properties[propertyName];
            if (property == null)
                return value;

            string propertyValue = property.Value;

            try
            {
                if (propertyValue != null)
                {
                    if (typeof(T).IsEnum)
                    {
                        value = (T)Enum.Parse(typeof(T), propertyValue);
                    }
                    else
                    {
                        value = (T)Convert.ChangeType(propertyValue, typeof(T));
                    }
                }
            }
            catch (Exception)
            {
            }

            return value;
        }

        /// <summary>
        /// Keeps the Properties list in step with the value: an existing entry is overwritten, or
        /// removed when the value is null; a missing entry is added only for a non-null value, so
        /// null with no entry does nothing.
        /// </summary>
        private void SetUnboundPropertyValue(Column column, string propertyName, string propertyValue)
        {
            Property property = column.Properties[propertyName];
            if (property != null)
            {
                if (propertyValue != null)
                {
                    // replace existing value
                    property.Name = propertyName;
                    property.Value = propertyValue;
                }
                else
                {
                    // remove property
                    column.Properties.Remove(property);
                }
            }
            else
            {
                if (propertyValue != null)
                {
                    // append new value
                    property = new Property(propertyName, propertyValue);
                    column.Properties.Add(property);
                }
            }
        }

        /// <summary>
        /// Restores what Save(DataColumn) wrote; the name comes from the column itself, not from a
        /// stored key.
        /// </summary>
        public void Load(DataColumn column)
        {
            Clear();

            _Name = column.ColumnName;
            _Index = GetPropertyValue<int>(column, "Index", -1);
            _Width = GetPropertyValue<int>(column, "Width", 0);
            _Visible = GetPropertyValue<bool>(column, "Visible", true);
            _SummaryType = GetPropertyValue<SummaryItemType>(column, "SummaryType", SummaryItemType.None);
        }

        public void Save(DataColumn column)
        {
            // Null is written for default values, and GetPropertyValue reads it back as the
            // default; SummaryType is always written by name, for example "None".
            column.ExtendedProperties[ColumnPropertyPrefix + "Index"] = Index >= 0 ? _Index.ToString() : null;
            column.ExtendedProperties[ColumnPropertyPrefix + "Width"] = _Width > 0 ? _Width.ToString() : null;
            column.ExtendedProperties[ColumnPropertyPrefix + "Visible"] = !_Visible ? "false" : null;
            column.ExtendedProperties[ColumnPropertyPrefix + "SummaryType"] = Enum.GetName(typeof(SummaryItemType), _SummaryType);
        }

        /// <summary>
        /// Type, size and expression are copied only from columns not bound to the data table, so
        /// for a bound column IsUnbound stays false.
        /// </summary>
        public void Load(Column column)
        {
            Clear();

            if (!column.IsBoundToDataTable)
            {
                _UnboundType = column.DataType;
                _UnboundSize = column.DataSize;
                _UnboundExpression = column.Expression;
            }

            _Name = column.Name;
            _Index = GetUnboundPropertyValue<int>(column, "Index", -1);
            _Width = GetUnboundPropertyValue<int>(column, "Width", 0);
            _Visible = GetUnboundPropertyValue<bool>(column, "Visible", true);
            _SummaryType = GetUnboundPropertyValue<SummaryItemType>(column, "SummaryType", SummaryItemType.None);
        }

        /// <summary>
        /// Mirrors Load(Column). Default-valued settings are removed from the Properties list
        /// rather than stored.
        /// </summary>
        public void Save(Column column)
        {
            SetUnboundPropertyValue(column, "Index", Index >= 0 ? _Index.ToString() : null);
            SetUnboundPropertyValue(column, "Width", _Width > 0 ? _Width.ToString() : null);
            SetUnboundPropertyValue(column, "Visible", !_Visible ? "false" : null);
            SetUnboundPropertyValue(column, "SummaryType", Enum.GetName(typeof(SummaryItemType), _SummaryType));

            // Type, size and expression are written only for calculated columns, whose
            // DataTableComputedColumn is cleared; a bound column keeps its own.
            if (!IsUnbound)
                return;
            column.DataType = _UnboundType;
            column.DataSize = _UnboundSize;
            column.DataTableComputedColumn = false;
            column.Expression = _UnboundExpression;
        }
    }

    /// <summary>
    /// Orders column settings by display position with nulls first, so an unset position (-1) comes
    /// before 0.
    /// </summary>
    public class ColumnPropertiesIndexComparer : Comparer<ColumnProperties>
    {
        public override int Compare(ColumnProperties x, ColumnProperties y)
        {
            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (y == null)
                {
                    return 1;
                }
                else
                {
                    // The sign of the difference gives the order: Index 2 against 5 gives -3, so 2
                    // sorts first.
                    return x.Index - y.Index;
                }
            }
        }
    }
}
