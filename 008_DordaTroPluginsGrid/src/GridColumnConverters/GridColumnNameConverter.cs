/*
 * Lets a property grid show a dropdown of column field names while storing the chosen value as a
 * plain string. When the object being edited is a GridProperties, the list is built from the
 * columns of its GridView; strings pass through conversion unchanged.
 */
using System;
using System.Collections.Generic;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns; 
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;

using System.ComponentModel;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Drawing.Design;

using DordaTro.Plugins.Grid;

namespace GridColumnConverters
{
    class GridColumnNameConverter : TypeConverter { 
        public override  bool CanConvertFrom(ITypeDescriptorContext e, Type o) { 
            if (o == typeof(string)) { return true; } return base.CanConvertFrom(e, o);
        }
        public override bool CanConvertTo(ITypeDescriptorContext e, Type o) {
            if (o == typeof(string)) { return true; } return base.CanConvertTo(e, o);
        }
        /// <summary>
        /// The string is returned as given, with no trimming and no check that a column with that
        /// name exists.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext e, System.Globalization.CultureInfo o, object x) {
            if (x is string) { return x; } return base.ConvertFrom(e, o, x);
        }
        public override object ConvertTo(ITypeDescriptorContext e, System.Globalization.CultureInfo o, object x, Type y) {
            if (y == typeof(string) && x is string) { return x; } return base.ConvertTo(e, o, x, y);
        }
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext e) {
            List<string> o = new List<string>();
            // A null context, a null or different instance, or a null GridView all yield an empty
            // list, not an exception.
            if (e != null && e.Instance != null && e.Instance is GridProperties) {
                GridProperties p = (GridProperties)e.Instance; GridView x = p.GridView;
                if (x != null) {
                    // Duplicate field names are kept; the list is sorted only when the view
                    // exists.
                    for (int a = 0; a < x.Columns.Count; a++) { o.Add(x.Columns[a].FieldName); } o.Sort(DordaTro.Common.StringLogicalComparer.DefaultComparer);
                }
            }
            return new TypeConverter.StandardValuesCollection(o);
        }
        /// <summary>
        /// Non-exclusive, so typed names outside the list are accepted, and IsValid never rejects a
        /// value.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext e) { return false; } public override bool GetStandardValuesSupported(ITypeDescriptorContext e) { return true; }
        public override bool IsValid(ITypeDescriptorContext e, object o) { return true; }
    }
}
