// Stand-in for DevExpress.XtraReports, .Localization, .Serialization and .Parameters (DevExpress
// WinForms suite, XtraReports): the attributes, enums and small value types that report controls use.
using System;
using System.ComponentModel;

namespace DevExpress.XtraReports
{
    public enum ScriptLanguage { CSharp, VisualBasic, JScript }

    /// <summary>Names the designer type that the end-user designer uses for a control.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public partial class XRDesignerAttribute : Attribute
    {
        public XRDesignerAttribute(string designerTypeName) { DesignerTypeName = designerTypeName; }
        public string DesignerTypeName { get; }
    }

    /// <summary>A display name read from a resource, with a default.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public partial class DXDisplayNameAttribute : Attribute
    {
        public DXDisplayNameAttribute(Type resourceFinder, string resourceFile, string resourceName, string defaultDisplayName)
        {
            ResourceFinder = resourceFinder; ResourceFile = resourceFile; ResourceName = resourceName; DisplayName = defaultDisplayName;
        }
        public Type ResourceFinder { get; }
        public string ResourceFile { get; }
        public string ResourceName { get; }
        public string DisplayName { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public partial class DefaultBindablePropertyAttribute : Attribute
    {
        public DefaultBindablePropertyAttribute(string name) { Name = name; }
        public string Name { get; }
    }
}

namespace DevExpress.XtraReports.Localization
{
    public enum ReportStringId { CatLayout }

    /// <summary>A property-grid category named by a report string.</summary>
    public partial class SRCategoryAttribute : CategoryAttribute
    {
        public SRCategoryAttribute(ReportStringId id) : base("Layout") { }
    }
}

namespace DevExpress.XtraReports.Serialization
{
    /// <summary>A string kept as an object, so a layout can hold long or multi-line text.</summary>
    public partial class SerializableString
    {
        public SerializableString() { }
        public SerializableString(string value) { Value = value; }
        public string Value { get; set; }
        public override string ToString() { return Value; }
    }
}

namespace DevExpress.XtraReports.Parameters
{
    /// <summary>A report parameter: a named value.</summary>
    public partial class Parameter
    {
        public string Name { get; set; } = "";
        public object Value { get; set; }
    }
}
