/*
 * Exposes a DataRow-backed row object to data binding as a custom type whose properties are
 * exactly the column descriptors it holds. FormatRow is a list of ColumnPropertyDescriptor that
 * also keeps one DataRow. Adding a descriptor links it back to the row object, and removing one by
 * name unlinks it. ColumnPropertyDescriptor presents each column as a read-only, non-browsable
 * property displayed as Value, with its type taken from the column binding.
 */
using System;
using System.Data;

namespace DordaTro.Plugins.Grid.Forms
{
    public partial class Grid
        : DevExpress.XtraEditors.XtraUserControl
    {
        private class FormatRow
            : System.Collections.Generic.List<ColumnPropertyDescriptor>
            , System.ComponentModel.ICustomTypeDescriptor
        {
            /// <summary>
            /// The row this object stands for. It is null until SetRow is called, and GetRow
            /// returns it unchanged.
            /// </summary>
            private DataRow row2;
            public FormatRow()
            {
            }
            public DataRow GetRow()
            {
                return row2;
            }
            public void SetRow(DataRow e)
            {
                row2 = e;
            }
            /// <summary>
            /// Links the descriptor to this row object before storing it. Because this hides
            /// List.Add rather than overriding it, only calls made through a FormatRow reference
            /// attach the adapter.
            /// </summary>
            public virtual new void Add(ColumnPropertyDescriptor e)
            {
                e.SetRowAdapter(this);
                base.Add(e);
            }
            public virtual new void Remove(string e)
            {
                // Removes only the first descriptor whose Name matches. The return right after
                // base.Remove ends the loop so the changed list is not enumerated further. An
                // unmatched name leaves the list as it is.
                foreach (var o in this)
                {
                    if (o.Name == e)
                    {
                        o.SetRowAdapter(null);
                        base.Remove(o);
                        return;
                    }
                }
            }
            public virtual System.ComponentModel.AttributeCollection GetAttributes()
            {
                // These type-level queries pass noCustomTypeDesc as true, so TypeDescriptor
                // describes the class itself instead of calling back into this
                // ICustomTypeDescriptor.
                return System.ComponentModel.TypeDescriptor.GetAttributes(this, true);
            }
            public virtual string GetClassName()
            {
                // Binding sees a fixed class name rather than the nested type's name.
                return "Row";
            }
            public virtual string GetComponentName()
            {
                return System.ComponentModel.TypeDescriptor.GetComponentName(this, true);
            }
            public virtual System.ComponentModel.TypeConverter GetConverter()
            {
                return System.ComponentModel.TypeDescriptor.GetConverter(this, true);
            }
            public virtual System.ComponentModel.EventDescriptor GetDefaultEvent()
            {
                return System.ComponentModel.TypeDescriptor.GetDefaultEvent(this, true);
            }
            public virtual System.ComponentModel.PropertyDescriptor GetDefaultProperty()
            {
                return (System.ComponentModel.PropertyDescriptor)
                    System.ComponentModel.TypeDescriptor.GetDefaultProperty(this, true);
            }
            public virtual object GetEditor(Type e)
            {
                return System.ComponentModel.TypeDescriptor.GetEditor(this, e, true);
            }
            public virtual System.ComponentModel.EventDescriptorCollection GetEvents(System.Attribute[] e)
            {
                return System.ComponentModel.TypeDescriptor.GetEvents(this, e, true);
            }
            public virtual System.ComponentModel.EventDescriptorCollection GetEvents()
            {
                return System.ComponentModel.TypeDescriptor.GetEvents(this, true);
            }
            public virtual System.ComponentModel.PropertyDescriptorCollection GetProperties(System.Attribute[] e)
            {
                // Ignores the attribute filter and returns every descriptor in list order, so
                // descriptors with IsBrowsable false are still exposed. The cast relies on array
                // covariance from ColumnPropertyDescriptor[]. For example, after two Add calls the
                // collection holds those two descriptors.
                return new System.ComponentModel.PropertyDescriptorCollection(
                    (System.ComponentModel.PropertyDescriptor[])
                        this.ToArray());
            }
            public virtual System.ComponentModel.PropertyDescriptorCollection GetProperties()
            {
                return GetProperties(null);
            }
            public object GetPropertyOwner(System.ComponentModel.PropertyDescriptor e)
            {
                // Every property belongs to this row object, whatever descriptor is asked about.
                return this;
            }
        }
        private partial class ColumnPropertyDescriptor
            : System.ComponentModel.PropertyDescriptor
        {
            public override string Description
            {
                get
                {
                    return "Value";
                }
            }
            public override string DisplayName
            {
                get
                {
                    return "Value";
                }
            }
            public override bool IsBrowsable
            {
                get
                {
                    return false;
                }
            }
            /// <summary>
            /// Read-only: SetValue and ResetValue below have empty bodies, and ShouldSerializeValue
            /// returns false.
            /// </summary>
            public override bool IsReadOnly
            {
                get
                {
                    return true;
                }
            }
            public override void ResetValue(object e)
            {
            }
            public override bool ShouldSerializeValue(object e)
            {
                return false;
            }
            public override void SetValue(object e, object o)
            {
            }
            public override Type PropertyType
            {
                get
                {
                    // The property type follows the bound column's value type rather than being
                    // fixed.
                    return columnBinding.GetValueType();
                }
            }
            public object Value
            {
                get
                {
                    // Reads through the PropertyDescriptor GetValue contract, passing a null
                    // component.
                    return ((System.ComponentModel.PropertyDescriptor)this).GetValue(null);
                }
                set
                {
                    SetValue(null, value);
                }
            }
        }
    }
}
