// Stand-in for DevExpress.Utils (DevExpress WinForms suite): display formats, the extended
// appearance of format conditions, text options and the serialization and editor attributes that
// the project's files put on their properties. Plain holders of what the code sets.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }

    /// <summary>A format string applied to values of one kind.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            return string.IsNullOrEmpty(FormatString) ? value.ToString() : string.Format("{0:" + FormatString + "}", value);
        }

        public override string ToString() { return FormatString; }
    }

    public partial class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    public partial class AppearanceOptions
    {
        public bool UseBorderColor { get; set; }
    }

    /// <summary>An appearance with a second back colour for gradients and a border colour.</summary>
    public partial class AppearanceObjectEx : AppearanceObject
    {
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public LinearGradientMode GradientMode { get; set; } = LinearGradientMode.Horizontal;
        public TextOptions TextOptions { get; } = new TextOptions();
    }
}

namespace DevExpress.Utils.Serializing
{
    public enum XtraSerializationVisibility { Hidden, Visible, Content, Collection, Reference, SimpleCollection, NameCollection }
    [Flags] public enum XtraSerializationFlags { None = 0, DefaultValue = 1 }

    [AttributeUsage(AttributeTargets.Property)]
    public partial class XtraSerializablePropertyAttribute : Attribute
    {
        public XtraSerializablePropertyAttribute() { }
        public XtraSerializablePropertyAttribute(XtraSerializationVisibility visibility, XtraSerializationFlags flags) { Visibility = visibility; Flags = flags; }
        public XtraSerializationVisibility Visibility { get; private set; } = XtraSerializationVisibility.Visible;
        public XtraSerializationFlags Flags { get; private set; }
    }
}

namespace DevExpress.Utils.Editors
{
    /// <summary>Edits an object-typed value in the property grid as text.</summary>
    public partial class UIObjectEditor : UITypeEditor
    {
    }

    /// <summary>Shows and parses an object-typed value as text.</summary>
    public partial class ObjectEditorTypeConverter : StringConverter
    {
    }
}
