/*
 * Supplies the property grid with a drop-down of column names for ItemDataTemplate.Sort, while
 * still letting the user type any string. Strings pass through both conversions unchanged.
 * GetStandardValues reads the template's schema, picks the table named by TableName and lists its
 * columns. TableName is marked to refresh all properties, so picking another table makes the grid
 * ask again and the list follows the new table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using DordaTro.Common;

namespace DordaTro.Plugins.Base
{
  public class ColumnNameConverter : TypeConverter
  {
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
    {
      if (sourceType == typeof(string))
        return true;
      return base.CanConvertFrom(context, sourceType);
    }

    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
      if (destinationType == typeof(string))
        return true;
      return base.CanConvertTo(context, destinationType);
    }

    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
    {
      if (value is string)
        return value;
      return base.ConvertFrom(context, culture, value);
    }

    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
      if (destinationType == typeof(string) && value is string)
        return value;
      return base.ConvertTo(context, culture, value, destinationType);
    }

    public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
    {
      // The list stays empty when the context, template, schema, table name or table is missing,
      // so the drop-down then shows nothing instead of failing.
      List<string> l = new List<string>();
      if (context != null && context.Instance != null)
      {
        if (context.Instance is ItemDataTemplate)
        {
          ItemDataTemplate itemDataTemplate = (ItemDataTemplate)context.Instance;
          System.Data.DataSet ds = (System.Data.DataSet)itemDataTemplate.GetDataSetSchema();
          if (ds != null && !string.IsNullOrEmpty(itemDataTemplate.TableName))
          {
            System.Data.DataTable dt = ds.Tables[itemDataTemplate.TableName];
            if (dt != null)
            {
              for (int i = 0; i < dt.Columns.Count; i++)
                l.Add(dt.Columns[i].ColumnName);
              l.Sort(StringLogicalComparer.DefaultComparer);
            }
          }
        }
      }
      return new TypeConverter.StandardValuesCollection(l);
    }

    /// <summary>
    /// False keeps the drop-down non-exclusive, so text not in the list, such as a column followed
    /// by a direction or several columns, can still be typed.
    /// </summary>
    public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
    {
      return false;
    }

    public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
    {
      return true;
    }

    /// <summary>
    /// Every value is accepted here; a bad sort string surfaces only when a DataView is built from
    /// it.
    /// </summary>
    public override bool IsValid(ITypeDescriptorContext context, object value)
    {
      return true;
    }
  }
}
