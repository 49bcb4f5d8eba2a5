using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DordaTro.Common
{
	/// <summary>
	/// An object built at run time from a list of properties, for showing in a property grid:
	/// its class name is the one given and its properties are the added descriptors.
	/// </summary>
	public class CustomClass : Collection<CustomPropertyDescriptor>, ICustomTypeDescriptor
	{
		private readonly string className;

		public CustomClass(string className)
		{
			this.className = className;
		}

		public string GetClassName() { return className; }
		public string GetComponentName() { return null; }
		public AttributeCollection GetAttributes() { return AttributeCollection.Empty; }
		public TypeConverter GetConverter() { return new TypeConverter(); }
		public EventDescriptor GetDefaultEvent() { return null; }
		public PropertyDescriptor GetDefaultProperty() { return null; }
		public object GetEditor(Type editorBaseType) { return null; }
		public EventDescriptorCollection GetEvents() { return EventDescriptorCollection.Empty; }
		public EventDescriptorCollection GetEvents(Attribute[] attributes) { return EventDescriptorCollection.Empty; }
		public PropertyDescriptorCollection GetProperties() { return GetProperties(null); }

		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			var properties = new PropertyDescriptorCollection(null);
			foreach (CustomPropertyDescriptor descriptor in this)
				if (attributes == null || descriptor.Attributes.Contains(attributes))
					properties.Add(descriptor);
			return properties;
		}

		public object GetPropertyOwner(PropertyDescriptor pd) { return this; }
	}
}
