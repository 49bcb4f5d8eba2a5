// Stand-in for DevExpress.XtraReports.UI (DevExpress WinForms suite, XtraReports): report controls,
// bands and their collections. Controls hold what the code sets; bindings name the data source's
// columns that XtraReport.CreateDocument reads for each row.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPrinting
{
    public enum TextAlignment { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum PageInfo { None, Number, NumberOfTotal }
}

namespace DevExpress.XtraReports.UI
{
    public enum BandKind { Detail, ReportHeader, PageHeader, PageFooter, GroupHeader, DetailReport }
    public enum XRColumnSortOrder { None, Ascending, Descending }
    public enum FieldType { None, String, DateTime, TimeSpan, Byte, Int16, Int32, Float, Double, Decimal, Boolean, Guid }

    /// <summary>A list of report items; the layout writer saves its items one by one.</summary>
    public partial class ItemCollection<T> : Collection<T>
    {
        public void AddRange(T[] items) { foreach (T item in items) Add(item); }
    }

    public partial class XRControlCollection : ItemCollection<XRControl> { }
    public partial class XRBindingCollection : ItemCollection<XRBinding>
    {
        public XRBinding Add(string propertyName, object dataSource, string dataMember) { return Add(propertyName, dataSource, dataMember, ""); }
        public XRBinding Add(string propertyName, object dataSource, string dataMember, string formatString)
        {
            XRBinding b = new XRBinding { PropertyName = propertyName, DataSource = dataSource, DataMember = dataMember, FormatString = formatString ?? "" };
            Add(b);
            return b;
        }
    }
    public partial class FormattingRuleCollection : ItemCollection<FormattingRule> { }
    public partial class FormattingRuleSheet : ItemCollection<FormattingRule> { }
    public partial class XRControlStyleSheet : ItemCollection<XRControlStyle> { }
    public partial class CalculatedFieldCollection : ItemCollection<CalculatedField> { }
    public partial class XRCrossBandControlCollection : ItemCollection<XRCrossBandControl> { }
    public partial class GroupFieldCollection : ItemCollection<GroupField> { }

    /// <summary>A control property bound to a data member ("Column" or "Relation.Column").</summary>
    public partial class XRBinding
    {
        public string PropertyName { get; set; } = "";
        public object DataSource { get; set; }
        public string DataMember { get; set; } = "";
        public string FormatString { get; set; } = "";
    }

    public partial class XRControlStyle
    {
        public string Name { get; set; } = "";
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public TextAlignment TextAlignment { get; set; }
    }

    public partial class Formatting : XRControlStyle { }

    /// <summary>Formatting applied where Condition holds; held for the layout.</summary>
    public partial class FormattingRule
    {
        public string Name { get; set; } = "";
        public string Condition { get; set; } = "";
        public string DataMember { get; set; } = "";
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Formatting Formatting { get; } = new Formatting();
    }

    /// <summary>A field computed per row from Expression (column names in brackets).</summary>
    public partial class CalculatedField : Component
    {
        public string Name { get; set; } = "";
        public string Expression { get; set; } = "";
        public FieldType FieldType { get; set; }
        public string DisplayName { get; set; } = "";
        public string DataMember { get; set; } = "";
    }

    public partial class GroupField
    {
        public string FieldName { get; set; } = "";
        public XRColumnSortOrder SortOrder { get; set; } = XRColumnSortOrder.Ascending;
    }

    public partial class XRControl : Component
    {
        static readonly Font defaultFont = new Font("Times New Roman", 9.75f);

        public XRControl() { Controls = CreateControls(); }
        internal virtual XRControlCollection CreateControls() { return new XRControlCollection(); }

        public string Name { get; set; } = "";
        public virtual string Text { get; set; } = "";
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; } = 100;
        public int Height { get; set; } = 23;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Point Location { get { return new Point(Left, Top); } set { Left = value.X; Top = value.Y; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Size Size { get { return new Size(Width, Height); } set { Width = value.Width; Height = value.Height; } }
        public Font Font { get; set; } = defaultFont;
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public BorderSide Borders { get; set; }
        public int BorderWidth { get; set; } = 1;
        public TextAlignment TextAlignment { get; set; }
        public string StyleName { get; set; } = "";
        public virtual bool CanHaveChildren { get { return false; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public XRControlCollection Controls { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
        /// <summary>Rules of the report's FormattingRuleSheet; the layout keeps their names.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FormattingRuleCollection FormattingRules { get; } = new FormattingRuleCollection();

        /// <summary>The controls that show values: those without child controls, in layout order.</summary>
        internal IEnumerable<XRControl> Leaves()
        {
            foreach (XRControl c in Controls)
                if (c.Controls.Count == 0) yield return c;
                else foreach (XRControl leaf in c.Leaves()) yield return leaf;
        }
    }

    public partial class XRFieldEmbeddableControl : XRControl { }

    public partial class XRLabel : XRFieldEmbeddableControl
    {
        public bool AutoWidth { get; set; }
    }

    public partial class XRPageInfo : XRLabel
    {
        public string Format { get; set; } = "";
        public PageInfo PageInfo { get; set; } = PageInfo.NumberOfTotal;
    }

    public partial class XRCheckBox : XRFieldEmbeddableControl { }

    public partial class XRRichText : XRFieldEmbeddableControl
    {
        public string Html { get; set; } = "";
        public virtual string Rtf { get; set; } = "";
        /// <summary>The property whose value the designer shows on the control.</summary>
        protected virtual string DisplayPropertyName { get { return "Rtf"; } }
    }

    public partial class XRTable : XRControl
    {
        public override bool CanHaveChildren { get { return true; } }
        /// <summary>
        /// Rows is the table's plain Controls list here and accepts any XRControl, whereas in
        /// DevExpress XRTable.Rows is a typed XRTableRowCollection.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public XRControlCollection Rows { get { return Controls; } }
    }

    public partial class XRTableRow : XRControl
    {
        public override bool CanHaveChildren { get { return true; } }
        /// <summary>
        /// Cells is the row's plain Controls list here and accepts any XRControl, whereas in
        /// DevExpress XRTableRow.Cells is a typed XRTableCellCollection.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public XRControlCollection Cells { get { return Controls; } }
    }

    public partial class XRTableCell : XRLabel
    {
        public override bool CanHaveChildren { get { return true; } }
    }

    public partial class XRCrossBandControl : XRControl { }

    public abstract partial class Band : XRControl
    {
        public override bool CanHaveChildren { get { return true; } }
        [Browsable(false)]
        public abstract BandKind BandKind { get; }
    }

    public partial class DetailBand : Band
    {
        public override BandKind BandKind { get { return BandKind.Detail; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GroupFieldCollection SortFields { get; } = new GroupFieldCollection();
    }

    public partial class ReportHeaderBand : Band { public override BandKind BandKind { get { return BandKind.ReportHeader; } } }
    public partial class PageHeaderBand : Band { public override BandKind BandKind { get { return BandKind.PageHeader; } } }
    public partial class PageFooterBand : Band { public override BandKind BandKind { get { return BandKind.PageFooter; } } }

    public partial class GroupHeaderBand : Band
    {
        public override BandKind BandKind { get { return BandKind.GroupHeader; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GroupFieldCollection GroupFields { get; } = new GroupFieldCollection();
        public bool RepeatEveryPage { get; set; }
    }

    /// <summary>The bands of a report; the indexer gives the first band of a kind, or null.</summary>
    public partial class BandCollection : XRControlCollection
    {
        public Band this[BandKind kind] { get { return this.OfType<Band>().FirstOrDefault(b => b.BandKind == kind); } }
    }

    public partial class XtraReportBase : Band
    {
        internal override XRControlCollection CreateControls() { return new BandCollection(); }
        public override BandKind BandKind { get { return BandKind.DetailReport; } }
        [Browsable(false)]
        public object DataSource { get; set; }
        public string DataMember { get; set; } = "";
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BandCollection Bands { get { return (BandCollection)Controls; } }
    }

    public partial class DetailReportBand : XtraReportBase { }
}
