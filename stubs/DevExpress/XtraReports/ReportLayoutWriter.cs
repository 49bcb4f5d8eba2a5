// Stand-in for the layout serializer of DevExpress.XtraReports (DevExpress WinForms suite, XtraReports):
// saves a report as XML and reads it back. Each object is an element; its settable simple properties
// (text, numbers, enums, colours, fonts, margins) that differ from a new object's are attributes;
// properties marked DesignerSerializationVisibility.Content are child elements (lists of typed items,
// or the nested object); a control's formatting rules are kept by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Xml;

namespace DevExpress.XtraReports.UI
{
    internal static class ReportLayoutWriter
    {
        const string RootName = "XtraReportsLayout", ItemName = "Item", TypeName = "Type", RulesName = "FormattingRuleNames";
        static readonly Dictionary<Type, object> prototypes = new Dictionary<Type, object>();

        public static void Save(XtraReport report, Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement(RootName);
            doc.AppendChild(root);
            root.AppendChild(WriteItem(doc, ItemName, report));
            doc.Save(stream);
        }

        public static void Load(XtraReport report, Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            // Only XML that this stub's own Save writes can be read here: a document without an
            // XtraReportsLayout root holding an Item element throws XmlException.
            XmlElement item = doc.DocumentElement != null && doc.DocumentElement.Name == RootName ? doc.DocumentElement[ItemName] : null;
            if (item == null) throw new XmlException("The stream holds no report layout.");
            List<KeyValuePair<XRControl, string>> ruleNames = new List<KeyValuePair<XRControl, string>>();
            Read(item, report, ruleNames);
            foreach (KeyValuePair<XRControl, string> pair in ruleNames)
                foreach (string name in pair.Value.Split('\n'))
                {
                    FormattingRule rule = report.FormattingRuleSheet.FirstOrDefault(r => r.Name == name);
                    if (rule != null) pair.Key.FormattingRules.Add(rule);
                }
        }

        static XmlElement WriteItem(XmlDocument doc, string name, object o)
        {
            XmlElement e = doc.CreateElement(name);
            e.SetAttribute(TypeName, o.GetType().FullName + ", " + o.GetType().Assembly.GetName().Name);
            Write(e, o);
            return e;
        }

        static void Write(XmlElement e, object o)
        {
            object prototype = Prototype(o.GetType());
            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(o))
            {
                DesignerSerializationVisibility visibility = p.SerializationVisibility;
                if (visibility == DesignerSerializationVisibility.Content)
                {
                    object value = p.GetValue(o);
                    XmlElement child = e.OwnerDocument.CreateElement(p.Name);
                    if (value is IList) foreach (object item in (IList)value) child.AppendChild(WriteItem(e.OwnerDocument, ItemName, item));
                    else Write(child, value);
                    if (child.HasChildNodes || child.HasAttributes) e.AppendChild(child);
                }
                else if (visibility == DesignerSerializationVisibility.Visible && IsSimple(p))
                {
                    object value = p.GetValue(o);
                    if (value != null && (prototype == null || !Equals(value, p.GetValue(prototype))))
                        e.SetAttribute(p.Name, p.Converter.ConvertToInvariantString(value));
                }
            }
            XRControl control = o as XRControl;
            if (control != null && control.FormattingRules.Count > 0)
                e.SetAttribute(RulesName, string.Join("\n", control.FormattingRules.Select(r => r.Name)));
        }

        static void Read(XmlElement e, object o, List<KeyValuePair<XRControl, string>> ruleNames)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(o);
            foreach (XmlAttribute a in e.Attributes)
            {
                PropertyDescriptor p = properties[a.Name];
                if (p != null && IsSimple(p)) p.SetValue(o, p.Converter.ConvertFromInvariantString(a.Value));
            }
            foreach (PropertyDescriptor p in properties)
            {
                if (p.SerializationVisibility != DesignerSerializationVisibility.Content) continue;
                object value = p.GetValue(o);
                XmlElement child = e[p.Name];
                IList list = value as IList;
                if (list != null) list.Clear();
                if (child == null) continue;
                if (list == null) { Read(child, value, ruleNames); continue; }
                foreach (XmlElement item in child.ChildNodes.OfType<XmlElement>())
                {
                    object element = Activator.CreateInstance(ResolveType(item.GetAttribute(TypeName)));
                    Read(item, element, ruleNames);
                    list.Add(element);
                }
            }
            XRControl control = o as XRControl;
            if (control != null)
            {
                control.FormattingRules.Clear();
                if (e.HasAttribute(RulesName)) ruleNames.Add(new KeyValuePair<XRControl, string>(control, e.GetAttribute(RulesName)));
            }
        }

        static bool IsSimple(PropertyDescriptor p)
        {
            Type t = p.PropertyType;
            return !p.IsReadOnly && (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(Color)
                || t == typeof(Font) || t == typeof(Point) || t == typeof(Size) || t == typeof(Margins));
        }

        static object Prototype(Type type)
        {
            object prototype;
            lock (prototypes)
                if (!prototypes.TryGetValue(type, out prototype))
                {
                    try { prototype = Activator.CreateInstance(type); } catch (Exception) { prototype = null; }
                    prototypes[type] = prototype;
                }
            return prototype;
        }

        static Type ResolveType(string name)
        {
            Type type = Type.GetType(name, false);
            string fullName = name.Split(',')[0].Trim();
            if (type == null)
                foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                    if ((type = a.GetType(fullName, false)) != null) break;
            if (type == null) throw new XmlException("Unknown report item type " + name + ".");
            return type;
        }
    }
}
