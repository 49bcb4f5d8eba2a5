/*
 * Acts as a property-grid converter that passes string values through unchanged and offers a
 * sorted list of suggested values. The suggestions come only from a DefinePropertyDescriptor whose
 * Define has ValueType List. The list is not exclusive and IsValid accepts anything, so typed text
 * outside the list is still allowed.
 */
namespace DordaTro.Plugins.Base.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using DordaTro.Common;
    /// <summary>
    ///   Converter for list's values.
    /// </summary>
    public class ListViewerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // A string is returned as is, with no parsing; other inputs go to the base converter,
            // which throws NotSupportedException by default.
            if (value is string)
            {
                return value;
            }
            return base.ConvertFrom(context, culture, value);
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only a string value bound for a string target is passed straight through; other
            // values fall to the base converter, which uses ToString for string targets.
            if (destinationType == typeof(string) && value is string)
            {
                return value;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
        /// <summary>
        ///   Returns the list of values as the lookup values.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            var values = new List<string>();
            // Each check must pass for values to be added; any other context, descriptor or value
            // type yields an empty suggestion list rather than an error.
            if (context != null && context.PropertyDescriptor != null)
            {
                var descriptor = context.PropertyDescriptor as DefinePropertyDescriptor;
                if (descriptor != null)
                {
                    var define = descriptor.Define;
                    if (define != null && define.ValueType == DefineValueType.List)
                    {
                        values.AddRange(define.ListValues);
                    }
                }
            }
            // The values are sorted with StringLogicalComparer.DefaultComparer before being
            // offered; duplicates in ListValues are kept.
            values.Sort(StringLogicalComparer.DefaultComparer);
            return new StandardValuesCollection(values);
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Returning false lets the user type a value that is not in the list, as well as pick
            // one from it.
            return false;
        }
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override bool IsValid(ITypeDescriptorContext context, object value)
        {
            // Every value is accepted, which matches the non-exclusive list above.
            return true;
        }
    }
}
