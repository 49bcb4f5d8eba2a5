// Stand-in for DevExpress.XtraCharts (DevExpress WinForms suite): the series setup a ChartControl
// binds to its data source (view type, argument and value members), its labels and diagrams.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Xml;

namespace DevExpress.XtraCharts
{
    /// <summary>How a series is drawn; 3D views are drawn flat.</summary>
    public enum ViewType { Bar, StackedBar, Line, Spline, Area, Point, Pie, Bar3D, Pie3D }

    public partial class SeriesLabelBase : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class SideBySideBarSeriesLabel : SeriesLabelBase
    {
        public bool LineVisible { get; set; }
    }

    public partial class Diagram { }

    public partial class Diagram3D : Diagram
    {
        public bool RuntimeRotation { get; set; }
        public bool RuntimeScrolling { get; set; }
        public bool RuntimeZooming { get; set; }
    }

    /// <summary>Names of the data fields whose values the series' points take.</summary>
    public partial class ValueDataMemberCollection : Collection<string>
    {
        /// <summary>Sets the given members: a member that the series already draws is not added again.</summary>
        public void AddRange(string[] members) { foreach (string m in members) if (!Contains(m)) Add(m); }
    }

    /// <summary>A point given by hand rather than read from the data source.</summary>
    public partial class SeriesPoint
    {
        public SeriesPoint(string argument, params double[] values) { Argument = argument; Values = values; }
        public string Argument { get; set; }
        public double[] Values { get; set; }
    }

    public partial class SeriesPointCollection : Collection<SeriesPoint> { }

    /// <summary>What a series draws: the view, the argument member and the value members.</summary>
    public partial class SeriesBase
    {
        public ViewType ViewType { get; set; }
        public string ArgumentDataMember { get; set; }
        public ValueDataMemberCollection ValueDataMembers { get; } = new ValueDataMemberCollection();
        public SeriesPointCollection Points { get; } = new SeriesPointCollection();
        public SeriesLabelBase Label { get; set; } = new SideBySideBarSeriesLabel();

        internal virtual void Save(XmlElement e)
        {
            e.SetAttribute("ViewType", ViewType.ToString());
            if (ArgumentDataMember != null) e.SetAttribute("ArgumentDataMember", ArgumentDataMember);
            foreach (string v in ValueDataMembers)
                e.AppendChild(e.OwnerDocument.CreateElement("ValueDataMember")).InnerText = v;
            foreach (SeriesPoint p in Points)
            {
                XmlElement pe = (XmlElement)e.AppendChild(e.OwnerDocument.CreateElement("Point"));
                pe.SetAttribute("Argument", p.Argument);
                pe.InnerText = string.Join(" ", Array.ConvertAll(p.Values, v => v.ToString("R", CultureInfo.InvariantCulture)));
            }
        }

        internal virtual void Load(XmlElement e)
        {
            ViewType = (ViewType)Enum.Parse(typeof(ViewType), e.GetAttribute("ViewType"));
            ArgumentDataMember = e.HasAttribute("ArgumentDataMember") ? e.GetAttribute("ArgumentDataMember") : null;
            ValueDataMembers.Clear();
            foreach (XmlElement v in e.SelectNodes("ValueDataMember")) ValueDataMembers.Add(v.InnerText);
            Points.Clear();
            foreach (XmlElement p in e.SelectNodes("Point"))
                Points.Add(new SeriesPoint(p.GetAttribute("Argument"), Array.ConvertAll(
                    p.InnerText.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries), s => double.Parse(s, CultureInfo.InvariantCulture))));
        }
    }

    /// <summary>A series of its own (beside those the template makes), named in the legend.</summary>
    public partial class Series : SeriesBase
    {
        public string Name { get; set; }

        internal override void Save(XmlElement e)
        {
            if (Name != null) e.SetAttribute("Name", Name);
            base.Save(e);
        }

        internal override void Load(XmlElement e)
        {
            Name = e.HasAttribute("Name") ? e.GetAttribute("Name") : null;
            base.Load(e);
        }
    }

    public partial class SeriesCollection : Collection<Series> { }
}
