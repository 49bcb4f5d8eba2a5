/*
 * Shows configuration defines in a property grid. DefinePropertyDescriptor wraps one Define. It
 * forwards reads and writes to the Define's GetValue and SetValue, ignores the component argument,
 * and maps the define's value type to a CLR type. DefineDescriptorClass builds one descriptor for
 * each dynamic define. It attaches an editor or converter chosen by value type. As an
 * ICustomTypeDescriptor it gives these descriptors to the grid as the properties of the list. Its
 * other descriptor members defer to TypeDescriptor and skip custom descriptors.
 */
using System;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using DordaTro.Dialogs;

namespace DordaTro.Plugins.Base
{
  public partial class DefinePropertyDescriptor: PropertyDescriptor
  {
		private Define Define_;

		/// <summary>
		/// The define must be non-null, since its Name becomes the property name before the body
		/// runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DefinePropertyDescriptor(Define define, Attribute[] attrs)
			: base(define.Name, attrs)
		{
			Define_ = define;
		}
    public Define Define
    {
			[MethodImpl(MethodImplOptions.NoInlining)]
      get { return Define_; }
    }

		/// <summary>
		/// No reset is offered, and ShouldSerializeValue below returns false, so a value is never
		/// treated as changed from a default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public override bool CanResetValue(Object component) { return false; }
    /// <summary>
    /// Null is harmless because the value members ignore the component and always use the wrapped
    /// define.
    /// </summary>
    public override Type ComponentType { 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return null; } 
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object GetValue(Object component)
    {
      return Define_.GetValue();
    }

    /// <summary>
    /// Only a null category falls back to "(Defines)"; an empty string is kept as is.
    /// </summary>
    public override string Category 
    { 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return (Define_.Category == null) ? "(Defines)" : Define_.Category; } 
		}
    public override string Description 
    { 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return Define_.Description; } 
		}
    public override string DisplayName 
    { 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return Define_.Name; } 
		} 
    public override bool IsBrowsable 
    { 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return true; }
		}
    public override bool IsReadOnly 
    { 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get	{ return false;} 
		}
		[MethodImpl(MethodImplOptions.NoInlining)] public override void ResetValue(Object component) {	}
		[MethodImpl(MethodImplOptions.NoInlining)] public override bool ShouldSerializeValue(Object component) { return false; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetValue(Object component, Object value)
    {
      Define_.SetValue(value);
    }

    /// <summary>
    /// For example, a Lookup define reports string, so LookupCommandEditor.GetEditStyle picks a
    /// modal dialog for it; unknown value types also appear as strings.
    /// </summary>
    public override Type PropertyType
    {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				switch (Define_.ValueType)
				{
					case DefineValueType.String:
					case DefineValueType.Lookup:
					case DefineValueType.List:
						return typeof(string);
					case DefineValueType.Integer:
						return typeof(int);
					case DefineValueType.Float:
						return typeof(double);
					case DefineValueType.DateTime:
						return typeof(DateTime);
					default:
						return typeof(string);
				}
			}
		}

    public Object Value
    {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return Define_.GetValue(); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
        Define_.SetValue(value);
      }
    }
	}

  public class DefineDescriptorClass: List<DefinePropertyDescriptor>, ICustomTypeDescriptor
  {
    /// <summary>
    /// Read once for each Lookup define while a list is built, so changing it affects only lists
    /// built afterwards.
    /// </summary>
    public static Type LookupEditorType = typeof(MemoTypeEditor);

    [MethodImpl(MethodImplOptions.NoInlining)] public DefineDescriptorClass() { }
    [MethodImpl(MethodImplOptions.NoInlining)]
		public DefineDescriptorClass(IList defines)
    {
			// The foreach casts each element to Define, so a list holding anything else throws.
			foreach (Define define in defines)
			{
				// Non-dynamic defines get no descriptor and never appear in the grid.
				if (define.Dynamic)
				{
          System.Attribute[] attrs = null;
          // Integer, Float and DateTime defines keep attrs null and use the grid's default editors
          // for their types.
          switch (define.ValueType)
          {
            case DefineValueType.String:
              attrs = new System.Attribute[1];
              attrs[0] = new EditorAttribute(typeof(MemoTypeEditor), typeof(UITypeEditor));
              break;
            case DefineValueType.Lookup:
              attrs = new System.Attribute[1];
              attrs[0] = new EditorAttribute(LookupEditorType, typeof(UITypeEditor));
              break;
            case DefineValueType.List:
              attrs = new System.Attribute[1];
              attrs[0] = new TypeConverterAttribute(typeof(DordaTro.Plugins.Base.Forms.ListViewerConverter));
              break;
          }

          // i don't know why, but a simple "define.GetValue" call resolves an sharing error...
          // the mystery is: why can't we just store a manual cloned define, with the same value attribute
          try
          {
            // The value is read through an object-to-string cast; any exception from the cast or
            // from GetValue is swallowed, so one bad define does not stop the list from being
            // built.
            if (!String.IsNullOrEmpty((string)(object)define.Value))
            {
              define.GetValue();
            }
          }
          catch (Exception)
          {
          }

					DefinePropertyDescriptor pd = new DordaTro.Plugins.Base.DefinePropertyDescriptor(define, attrs);
					this.Add(pd);
				}
			}
		}

    /// <summary>
    /// Removes only the first descriptor whose name matches in a case-sensitive comparison; missing
    /// names are ignored.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Remove(string Name)
    {
			foreach (DefinePropertyDescriptor pd in this)
			{
				if (String.Compare(pd.Name, Name) == 0)
				{
					// Returning right after the removal matters, because the foreach would throw
					// if enumeration went on over the changed list.
					base.Remove(pd);
					return;
				}
			}
		}

    [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual AttributeCollection GetAttributes()
    {
			return TypeDescriptor.GetAttributes(this, true);
		}

    /// <summary>
    /// The class name is a fixed literal and does not depend on the contents of the list.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string GetClassName()
    {
			return "SqlPythia.DefineCollection";
		}

    [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string GetComponentName()
    {
			return TypeDescriptor.GetComponentName(this, true);
		}

    [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TypeConverter GetConverter()
    {
			return TypeDescriptor.GetConverter(this, true);
		}

    [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual EventDescriptor GetDefaultEvent()
    {
			return TypeDescriptor.GetDefaultEvent(this, true);
		}

    [MethodImpl(MethodImplOptions.NoInlining)]
		virtual public PropertyDescriptor GetDefaultProperty()
    {
			return TypeDescriptor.GetDefaultProperty(this, true);
		}

    [MethodImpl(MethodImplOptions.NoInlining)]
		virtual public object GetEditor(System.Type editorBaseType)
    {
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}

    [MethodImpl(MethodImplOptions.NoInlining)]
		virtual public EventDescriptorCollection GetEvents(Attribute[] attributes)
    {
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

    [MethodImpl(MethodImplOptions.NoInlining)]
		virtual public EventDescriptorCollection GetEvents()
    {
			return TypeDescriptor.GetEvents(this, true);
		}

    /// <summary>
    /// The attribute filter is ignored; ToArray takes a snapshot, so later Add or Remove calls do
    /// not change a collection already returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
		virtual public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
    {
      return new System.ComponentModel.PropertyDescriptorCollection(ToArray());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
		virtual public PropertyDescriptorCollection GetProperties()
    {
			return TypeDescriptor.GetProperties(this, true);
		}

    /// <summary>
    /// Each descriptor ignores its component, so returning the list as owner works for every entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
		public object GetPropertyOwner(PropertyDescriptor pd)
    {
			return this;
		}
	}
}
