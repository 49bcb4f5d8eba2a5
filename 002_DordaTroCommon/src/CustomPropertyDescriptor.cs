/*
 * A property descriptor that keeps its value inside itself instead of on the component. GetValue
 * and SetValue ignore the component they are given, so every component described by one instance
 * shares one value. The display metadata and the property type are fixed at construction, and the
 * browsable flag is added as an attribute next to the attributes passed in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DordaTro.Common
{
	/// <summary>A property of a CustomClass that holds its own value.</summary>
	public class CustomPropertyDescriptor : PropertyDescriptor
	{
		private readonly bool readOnly;
		private readonly string category;
		private readonly string description;
		private readonly string displayName;
		private readonly Type type;
		private object value;

		public CustomPropertyDescriptor(string name, bool readOnly, bool browsable, string category, string description, string displayName, Type type, object value, Attribute[] attributes)
			: base(name, attributes)
		{
			this.readOnly = readOnly;
			this.category = category;
			this.description = description;
			this.displayName = displayName;
			this.type = type;
			this.value = value;
			// The BrowsableAttribute is appended after the attributes the base constructor took,
			// so anything reading this descriptor's attributes also sees the flag passed here.
			var all = new List<Attribute>(AttributeArray) { new BrowsableAttribute(browsable) };
			AttributeArray = all.ToArray();
		}

		public override string Category { get { return category; } }
		public override string Description { get { return description; } }
		public override string DisplayName { get { return displayName; } }
		public override bool IsReadOnly { get { return readOnly; } }
		public override Type PropertyType { get { return type; } }
		public override Type ComponentType { get { return typeof(CustomClass); } }

		public override object GetValue(object component) { return value; }
		/// <summary>
		/// The new value replaces the stored one before the change is raised, so value-changed
		/// handlers already read the new value.
		/// </summary>
		public override void SetValue(object component, object value) { this.value = value; OnValueChanged(component, EventArgs.Empty); }
		/// <summary>
		/// No reset is offered, and ShouldSerializeValue never asks for the value to be persisted.
		/// </summary>
		public override bool CanResetValue(object component) { return false; }
		public override void ResetValue(object component) { }
		public override bool ShouldSerializeValue(object component) { return false; }
	}
}
