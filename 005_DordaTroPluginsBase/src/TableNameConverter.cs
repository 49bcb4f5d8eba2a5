/*
 * Offers the property grid a drop-down of table names taken from a DataSet, with strings passing
 * through conversion unchanged. The base class leaves open where the DataSet comes from: each
 * subclass implements GetDataSet, and GetStandardValues lists and sorts that DataSet's table
 * names. ItemTemplateTableConverter, used on ItemDataTemplate.TableName, takes the DataSet from
 * the template's schema.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using DordaTro.Common;

namespace DordaTro.Plugins.Base
{
  public abstract class TableNameConverter : TypeConverter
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

    /// <summary>
    /// May return null, in which case the drop-down is empty.
    /// </summary>
    public abstract System.Data.DataSet GetDataSet(ITypeDescriptorContext context);

    public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
    {
      List<string> l = new List<string>();
      System.Data.DataSet ds = GetDataSet(context);
      if (ds != null)
      {
        for (int i = 0; i < ds.Tables.Count; i++)
          l.Add(ds.Tables[i].TableName);
        l.Sort(StringLogicalComparer.DefaultComparer);
      }
    
      return new TypeConverter.StandardValuesCollection(l);
    }

    /// <summary>
    /// False lets a name not in the list be typed; ValidateTemplate then throws for it when the
    /// template's DataSet lacks that table.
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
    /// Any value is accepted at edit time.
    /// </summary>
    public override bool IsValid(ITypeDescriptorContext context, object value)
    {
      return true;
    }
  }
}

namespace TableConverters
{
  internal class ItemTemplateTableConverter : DordaTro.Plugins.Base.TableNameConverter
  {
    public override System.Data.DataSet GetDataSet(ITypeDescriptorContext context)
    {
      // A null context, or an instance that is not an ItemDataTemplate, yields null, so no table
      // names are offered.
      if (context == null)
        return null;
      DordaTro.Plugins.Base.ItemDataTemplate _eThis = context.Instance as DordaTro.Plugins.Base.ItemDataTemplate;
      if (_eThis == null)
        return null;
      return _eThis.GetDataSetSchema();
    }
  }
}
