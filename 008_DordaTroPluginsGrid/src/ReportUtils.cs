/*
 * Turns a DevExpress grid view, or a hand-built ReportLayout, into an XtraReport and shows it in a
 * modal ReportDesigner. The grid overload of ShowReport reads the visible, sorted and grouped
 * columns and the preview field into a ReportLayout. The layout overload then gets a template
 * report, runs GenerateReport and opens the result. GenerateReport first collects the names the
 * template already uses, so every band, control, style, calculated field and formatting rule it
 * adds gets a unique name. It then adds bands, group headers, header and detail tables and
 * optional child-relation detail reports, and binds the data last.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DordaTro.Common;

using DordaTro.Dialogs;
using InfoBoxDialogs = DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using System.Runtime.CompilerServices;
using DordaTro.SqlScript.Parsers.PythiaScript;

namespace DordaTro.Plugins.Grid {
    public static partial class ReportUtils {
        #region Report generation

        public const string SchemaPropertyPrefix = "SqlPythia\\Schema\\";

        /// <summary>
        /// Height given to each generated table row and to generated page header and footer bands;
        /// table heights are multiples of it, so three rows give 69.
        /// </summary>
        public const int Report_RowHeight = 23;

        /// <summary>
        /// Options that shape generation, read by GenerateReport, AddHeaderTable, AddDetailTable
        /// and GetFormatString. The attributes give each property a display name, category and
        /// description for a property grid.
        /// </summary>
        public class ReportProperties {
            /// <summary>
            /// By default ten cells go on a table row before the cells wrap onto the next row.
            /// </summary>
            private int _columnCount = 10;
            private bool _bindToLabels;
            private bool _generateStyles = true;
            private bool _generateDetails = false;
            private string _numberFormat;
            private string _dateTimeFormat;

            [DisplayName("Columns")]
            [Description("Column count per row. If there are more columns, they will be placed on next rows.")]
            [Category("Display")]
            public int ColumnCount {
                get { return _columnCount; }
                // AddHeaderTable and AddDetailTable divide by this value and take each cell's
                // position modulo it, so the setter passes it through ValueInRange with bounds 1
                // and 100.
                set { _columnCount = DordaTro.Common.Utils.ValueInRange(value, 1, 100); }
            }

            /// <summary>
            /// When true, AddDetailTable puts a bound XRLabel inside each cell; when false it binds
            /// the cell's own Text. Boolean columns get a check box either way.
            /// </summary>
            [Description("Binding to labels allow easer rearrange controls in report. Binding to cells stronger layout.")]
            [DisplayName("Bind to labels")]
            [Category("Binding")]
            public bool BindToLabels {
                get { return _bindToLabels; }
                set {_bindToLabels = value; }
            }

            /// <summary>
            /// When true, AddDetailTable turns the table's grid format conditions into report
            /// formatting rules. Column-specific conditions go on the cell's control and row-wide
            /// ones go on the band.
            /// </summary>
            [Category("Display")]
            [DisplayName("Generate styles")]
            [Description("Highlight controls the same way as they are highlighted in grid.")]
            public bool GenerateStyles {
                get { return _generateStyles; }
                set { _generateStyles = value;}
            }

            /// <summary>
            /// When true, GenerateReport adds one DetailReportBand per child relation of the root
            /// table; relations of those child tables are not visited.
            /// </summary>
            [Category("Relations")]
            [Description("Generate detail reports for first-level childs of datasource's table.")]
            [DisplayName("Generate details")]
            public bool GenerateDetails {
                get { return _generateDetails; }
                set { _generateDetails = value; }
            }

            [DisplayName("Number format")]
            [Category("Display")]
            [Description("Format string for numbers.")]
            public string NumberFormat {
                get { return _numberFormat; }
                // GetFormatString returns this for Int32, Float, Double and Decimal fields,
                // turning a null value back into an empty string through NonNullString.
                set { _numberFormat = DordaTro.Common.Utils.NullString(value); }
            }

            [Description("Format for date-time.")]
            [DisplayName("Date-time format")]
            [Category("Display")]
            public string DateTimeFormat {
                get { return _dateTimeFormat; }
                // GetFormatString returns this for DateTime fields.
                set { _dateTimeFormat = DordaTro.Common.Utils.NullString(value); }
            }
        }

        /// <summary>
        /// Optional overrides for GenerateReport. RootTable replaces the layout's table as the
        /// source of columns and relations. A non-null DataSource, with an optional DataMember, is
        /// bound instead of a sorted DataView over that table.
        /// </summary>
        public class ReportGeneratorProperties {
            private DataTable _rootTable;
            private object _dataSource;
            private string _dataMember;

            public DataTable RootTable {
                get { return _rootTable; }
                set { _rootTable = value; }
            }

            public object DataSource {
                get { return _dataSource; }
                set { _dataSource = value; }
            }

            public string DataMember {
                get { return _dataMember; }
                set { _dataMember = value; }
            }
        }

        /// <summary>
        /// Describes what to print without reference to any grid: visible columns in display order,
        /// sort and group columns in sort order, an optional preview field printed full width under
        /// each record, and the table behind them. The list properties return the lists themselves,
        /// so callers fill them in place.
        /// </summary>
        public class ReportLayout {
            private List<GroupField> _visibleColumns = new List<GroupField>();
            private List<GroupField> _sortColumns = new List<GroupField>();
            private List<GroupField> _groupColumns = new List<GroupField>();
            private string _previewFieldName;
            private DataTable _dataTable;

            public List<GroupField> VisibleColumns {
                get { return _visibleColumns; }
            }

            public List<GroupField> SortColumns {
                get { return _sortColumns; }
            }

            public List<GroupField> GroupColumns {
                get { return _groupColumns; }
            }

            public string PreviewFieldName {
                get { return _previewFieldName; }
                set { _previewFieldName = value; }
            }

            public DataTable DataTable {
                get { return _dataTable; }
                set { _dataTable = value; }
            }
        }

        /// <summary>
        /// Forwards to the base plugin's ReportUtils. ShowReport stops without showing anything
        /// when this returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XtraReport GetReportTemplate(IWin32Window owner, ReportProperties properties) {
            return DordaTro.Plugins.Base.ReportUtils.GetReportTemplate(owner, properties);
        }

        /// <summary>
        /// Same as the full grid overload, with no generator overrides.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowReport(IWin32Window owner, GridView gridView, IList<TableProperties> tableProperties, BaseProjectFile projectFile) {
            ShowReport( owner,  gridView,  tableProperties,  null,  projectFile);
        }

        /// <summary>
        /// Builds a ReportLayout from the grid view's columns, sort, grouping, preview field and
        /// bound table, then hands it to the layout overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowReport(IWin32Window owner, GridView gridView, IList<TableProperties> tableProperties, ReportGeneratorProperties generatorProperties, BaseProjectFile projectFile) {
            // build layout
            var reportLayout = new ReportLayout();
            // The grid's columns are copied into a list so they can be sorted twice. The first
            // sort is by VisibleIndex for the printed columns; the second is by SortIndex for
            // sorting and grouping.
            var columns = new List<GridColumn>();
            foreach (GridColumn column in gridView.Columns) {
                columns.Add(column);
            }
            columns.Sort(new ColumnVisibleIndexComparer());
            foreach (var column in columns) {
                // Hidden columns are skipped. Because the list is ordered by VisibleIndex,
                // VisibleColumns ends up in the grid's left-to-right order.
                if (!column.Visible) {
                    continue;
                }
                var field = new GroupField() {
                        FieldName = column.FieldName
                };
                reportLayout.VisibleColumns.Add(field);
            }
            // Re-sorting by SortIndex makes the sort and group fields keep the grid's sort
            // priority.
            columns.Sort(new ColumnSortIndexComparer());
            foreach (var column in columns) {
                if (column.SortOrder == ColumnSortOrder.None) {
                    continue;
                }
                var field = new GroupField() {
                        FieldName = column.FieldName,
                        SortOrder = column.SortOrder==ColumnSortOrder.Descending?XRColumnSortOrder.Descending:XRColumnSortOrder.Ascending
                };
                // A sorted column that is also grouped (GroupIndex 0 or more) becomes a group band
                // field. The rest become detail band sort fields and feed the DataView sort
                // string. Grid Descending maps to report Descending, and any other order maps to
                // Ascending.
                if (column.GroupIndex >= 0) {
                    reportLayout.GroupColumns.Add(field);
                } else {
                    reportLayout.SortColumns.Add(field);
                }
            }

            // The preview field is carried over only when the grid actually shows previews and
            // names a preview column.
            if (gridView.OptionsView.ShowPreview && !string.IsNullOrEmpty(gridView.PreviewFieldName)) {
                reportLayout.PreviewFieldName = gridView.PreviewFieldName;
            }

            // This is null when the grid is bound to something other than a DataTable or DataView;
            // GenerateReport then throws unless generatorProperties.RootTable is set.
            reportLayout.DataTable = GetDataTable(gridView);

            ShowReport(owner, reportLayout, tableProperties, generatorProperties, projectFile);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowReport(IWin32Window owner, ReportLayout reportLayout, IList<TableProperties> tableProperties) {
            ShowReport(owner, reportLayout, tableProperties, null, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowReport(IWin32Window owner, ReportLayout reportLayout, IList<TableProperties> tableProperties, ReportGeneratorProperties generatorProperties) {
            ShowReport(owner, reportLayout, tableProperties, generatorProperties, null);
        }

        /// <summary>
        /// Creates the report from a template, fills it from the layout and shows it in a modal
        /// ReportDesigner tied to projectFile. Failures are shown in a message box instead of
        /// reaching the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowReport(IWin32Window owner, ReportLayout reportLayout, IList<TableProperties> tableProperties, ReportGeneratorProperties generatorProperties, BaseProjectFile projectFile) {
           
            // A null argument is replaced with empty overrides, so the code below can read its
            // properties without checks.
            if (generatorProperties == null) {
                generatorProperties = new ReportGeneratorProperties();
            }
            XtraReport report = null;
            WaitCursor waitCusrsor = null;
            try {
                // create report instance from template
                var reportProperties = new ReportProperties();
                // A fresh ReportProperties object goes to the template call and then to
                // GenerateReport, so any values the template call sets on it drive generation.
                report = GetReportTemplate(owner, reportProperties);
                if (report == null) {
                    return;
                }
                // The wait cursor covers only generation and loading the report into the designer.
                waitCusrsor = new WaitCursor();
                // build report
                GenerateReport(report, reportProperties, reportLayout, tableProperties, generatorProperties);
                // create report viewer
                using (var viewer = new ReportDesigner()) {
                    viewer.ProjectFile = projectFile;
                    viewer.OpenReport(report);
                    // showform
                    waitCusrsor.Dispose();
                    // Disposed before ShowDialog so the busy cursor does not stay up during the
                    // modal designer session. The variable is cleared so the finally block does
                    // not dispose it a second time.
                    waitCusrsor = null;
                    // Blocks until the user closes the designer. Afterwards the using block
                    // disposes the viewer and the finally block disposes the report.
                    viewer.ShowDialog(owner);
                }
            } catch (Exception exc) {
                // Any exception from the template call, from generation or from the designer is
                // reported to the user with its message.
                InfoBox.Show(owner, Solution.ProgramName, "Cannot create report.",  exc.Message, InfoBoxDialogs.InfoBoxIcon.Error, InfoBoxDialogs.InfoBoxButtons.OK);
            } finally {
                // Runs on every path, including the early return when no template comes back, when
                // report is still null.
                if (report != null) {
                    report.Dispose();
                }
                if (waitCusrsor != null) {
                    waitCusrsor.Dispose();                    
                }

            }
        }

        /// <summary>
        /// Resolves the DataTable behind a grid view, looking first at the view's own DataSource
        /// and then at the grid control's. A DataTable is returned as is, a DataView yields its
        /// underlying Table, and any other source gives null.
        /// </summary>
        private static DataTable GetDataTable(GridView e) {
            object o = e.DataSource;
            if (o == null && e.GridControl != null) {
                o = e.GridControl.DataSource;
            }
            while (o != null) {
                if (o is DataTable) {
                    return (DataTable)o;
                } else if (o is DataView) {
                    return ((DataView)o).Table;
                } else {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Fills the given report in place; the caller owns and disposes it. The order matters. The
        /// name registries are seeded from the template before anything new is named. Bands exist
        /// before controls are placed in them. Calculated fields exist before the tables that bind
        /// to them. Missing rule conditions are filled in last, after every rule has been
        /// registered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GenerateReport(XtraReport report, ReportProperties properties, ReportLayout reportLayout, IList<TableProperties> tableProperties, ReportGeneratorProperties generatorProperties) {
            if (generatorProperties == null) {
                generatorProperties = new ReportGeneratorProperties();
            }

            // RootTable, when given, takes precedence over the table taken from the grid. With
            // neither, generation stops with an exception that ShowReport turns into a message
            // box.
            var dataTable = generatorProperties.RootTable ?? reportLayout.DataTable;
            if (dataTable == null) {
                throw new Exception("Cannot retrive data table from grid.");
            }

            // A copy, so properties loaded on the fly for tables without an entry are added here
            // without changing the caller's list.
            var tablePropertiesList = new List<TableProperties>(tableProperties);
            var rootTableProperties = GetTableProperties(tablePropertiesList, dataTable.TableName);
            // A table with no matching entry gets properties loaded from the DataTable itself, so
            // the unbound-column and format-condition lookups below always have an object to read.
            if (rootTableProperties == null) {
                rootTableProperties = new TableProperties();
                rootTableProperties.Load(dataTable);
                tablePropertiesList.Add(rootTableProperties);                
            }

            // Registries keyed by name are seeded with the template's controls, cross-band
            // controls, calculated fields, styles and formatting rules. Every name AddUniqueKey
            // hands out later is checked against them, so generated names avoid the template's
            // names. Template rules are wrapped without a grid condition.
            var reportControls = new SortedList<string, Component>();
            IterateComponents(report, reportControls);
            IterateComponentCollection(report.CrossBandControls, reportControls);
            IterateFieldCollection(report.CalculatedFields, reportControls);
            var reportStyles = new SortedList<string, XRControlStyle>();
            foreach (XRControlStyle style in report.StyleSheet) {
                if (!string.IsNullOrEmpty(style.Name)) {
                    reportStyles[style.Name] = style;
                }
            }
            var reportFormattingRules = new SortedList<string, FormatRuleBinding>();
            foreach (FormattingRule rule in report.FormattingRuleSheet) {
                if (!string.IsNullOrEmpty(rule.Name)) {
                    reportFormattingRules[rule.Name] = new FormatRuleBinding(rule);
                }
            }

            // set report properties
            var reportIndex = reportControls.IndexOfValue(report);
            // If the report itself is already in the registry, it is removed first, so it ends up
            // registered once, under the name derived from RootReport.
            if (reportIndex >= 0) {
                reportControls.RemoveAt(reportIndex);
            }
            report.Name = DordaTro.Common.Utils.AddUniqueKey(reportControls, "RootReport", report);
            report.ScriptLanguage = ScriptLanguage.CSharp;

            // create bands
            var detailBand = report.Bands[BandKind.Detail] as DetailBand;
            // The template's detail band is reused when present. Report header, page header and
            // page footer bands are created only when the template lacks them. Otherwise their
            // variables stay null, which skips the title, page numbers and header table, so the
            // template's own bands are left as they are.
            if (detailBand == null) {
                detailBand = new DetailBand();
                report.Bands.Add(detailBand);
            }
            ReportHeaderBand reportHeaderBand = null;
            if (report.Bands[BandKind.ReportHeader] == null) {
                reportHeaderBand = new ReportHeaderBand();
                report.Bands.Add(reportHeaderBand);                
            }
            PageHeaderBand pageHeader = null;
            if (report.Bands[BandKind.PageHeader] == null) {
                pageHeader = new PageHeaderBand();
                report.Bands.Add(pageHeader);                
            }
            PageFooterBand pageFooter = null;
            if (report.Bands[BandKind.PageFooter] == null) {
                pageFooter = new PageFooterBand();
                report.Bands.Add(pageFooter);
            }
            
            // The detail band is renamed even when it comes from the template.
            detailBand.Name = DordaTro.Common.Utils.AddUniqueKey(reportControls, "Detail", detailBand);
            if (reportHeaderBand != null) {
                // The report header is 50 high so the title label can fill it.
                reportHeaderBand.Height = 50;
                reportHeaderBand.Name = DordaTro.Common.Utils.AddUniqueKey(reportControls, "ReportHeader", reportHeaderBand);
            }
            if (pageHeader != null) {
                pageHeader.Height = Report_RowHeight;
                pageHeader.Name = DordaTro.Common.Utils.AddUniqueKey(reportControls, "PageHeader", pageHeader);
            }
            if (pageFooter != null) {
                pageFooter.Height = Report_RowHeight;
                pageFooter.Name = DordaTro.Common.Utils.AddUniqueKey(reportControls, "PageFooter", pageFooter);
            }

            // sort fields

            var sortedValues = new StringBuilder();
            // Sort fields collected here go on the detail band near the end of the method,
            // whichever data source ends up bound.
            var detailSortFields = new List<GroupField>();
            foreach (var field in reportLayout.SortColumns) {
                if (sortedValues.Length > 0) {
                    sortedValues.Append(",");
                }
                // Builds a DataView sort expression. Each field name is wrapped in brackets with
                // any closing bracket doubled, and descending fields get a desc suffix. For
                // example, Name descending followed by Qty]x ascending gives [Name] desc,[Qty]]x].
                sortedValues.Append("[" + field.FieldName.Replace("]", "]]") + "]");
                if (field.SortOrder == XRColumnSortOrder.Descending) {
                    sortedValues.Append(" desc");
                }
                detailSortFields.Add(field);
            }

            // add title
            int reportWidth = report.PageWidth - (report.Margins.Left + report.Margins.Right);
            // A template style named style_ReportTitle is reused. Otherwise a bold italic 20 point
            // blue Verdana style is created under a unique name and added to the style sheet.
            var reportTitleStyle = reportStyles.ContainsKey("style_ReportTitle")?reportStyles["style_ReportTitle"]:null;
            if (reportTitleStyle==null) {
                reportTitleStyle = new XRControlStyle();
                reportTitleStyle.Name = DordaTro.Common.Utils.AddUniqueKey(reportStyles, "style_ReportTitle", reportTitleStyle);
                reportTitleStyle.Font = new Font("Verdana", 20, FontStyle.Bold | FontStyle.Italic);
                reportTitleStyle.ForeColor = Color.Blue;
                report.StyleSheet.Add(reportTitleStyle);
            }
            if (reportHeaderBand!=null) {
                var reportTitleLabel = new XRLabel();
                reportTitleLabel.Name = DordaTro.Common.Utils.AddUniqueKey(reportControls, "label_ReportTitle", reportTitleLabel);
                reportTitleLabel.Text = DordaTro.Common.Utils.DecorateDisplayText(dataTable.TableName);
                reportTitleLabel.StyleName = reportTitleStyle.Name;
                // Spans the printable width, which is page width minus the left and right margins;
                // for example 850 - (100 + 100) = 650.
                reportTitleLabel.Width = reportWidth;
                reportTitleLabel.Height = reportHeaderBand.Height;
                reportTitleLabel.TextAlignment = TextAlignment.MiddleCenter;
                reportHeaderBand.Controls.Add(reportTitleLabel);
            }

            // add page number
            if (pageFooter!=null) {
                var pageNumbers = new XRPageInfo();
                pageNumbers.Name = DordaTro.Common.Utils.AddUniqueKey(reportControls, "pageNumbers", pageNumbers);
                // The two placeholders take the current page number and the total page count, so
                // the third of five pages prints Page 3 of 5.
                pageNumbers.Format = "Page {0} of {1}";
                pageNumbers.PageInfo = PageInfo.NumberOfTotal;
                pageNumbers.TextAlignment = TextAlignment.MiddleRight;
                pageNumbers.Width = 100;
                pageNumbers.Height = pageFooter.Height;
                // Puts the 100-wide box against the right edge of the printable area, for example
                // at left 550 when the width is 650.
                pageNumbers.Left = reportWidth - pageNumbers.Width;
                pageFooter.Controls.Add(pageNumbers);
            }

            // grouping fields
            var reportFieldProperties = new List<ReportColumn>();
            // Group bands are added from the last group column to the first. The loop index is
            // passed as the group level, which indents each group label by 20 per level.
            for (int i = reportLayout.GroupColumns.Count-1; i >= 0; i--) {
                AddGroupBand(report, properties, reportLayout.GroupColumns[i], i, reportControls, reportStyles, reportFormattingRules);
            }

            // add detail
            foreach (GroupField field in reportLayout.VisibleColumns) {
                // A DataTable column is printed unless it holds byte arrays, has an empty name or
                // contains a dot. AddDetailTable joins relation and field names with a dot in
                // binding paths, which is why dotted names are excluded.
                var column = dataTable.Columns[field.FieldName];
                if (column != null && column.DataType != typeof(byte[]) && !string.IsNullOrEmpty(column.ColumnName) && !column.ColumnName.Contains(".")) {
                    reportFieldProperties.Add(new ReportColumn(column));
                } else if (column == null) {
                    var unboundColumn = rootTableProperties.UnboundColumns[field.FieldName];
                    if (unboundColumn!=null && unboundColumn.DataType != Column.ColumnType.VarBinary && !string.IsNullOrEmpty(unboundColumn.Name) && !unboundColumn.Name.Contains(".")) {
                        var reportField = new ReportColumn(unboundColumn);
                        // An unbound column is printed through a calculated field that carries its
                        // expression. The field is named calcfield_ plus the binding name stripped
                        // by MakeValidId, made unique, so Total Price becomes
                        // calcfield_TotalPrice. The ReportColumn's binding name is then switched
                        // to that name so its cell binds to the calculated field.
                        var calculatedFieldName = "calcfield_" + MakeValidId(reportField.GetBindingName());
                        var calculatedField = new CalculatedField {
                            FieldType = reportField.GetFieldType(),
                            DisplayName = reportField.GetDisplayName()
                        };
                        reportField.SetBindingName(DordaTro.Common.Utils.AddUniqueKey(reportControls, calculatedFieldName, calculatedField));
                        calculatedField.Name = reportField.GetBindingName();
                        calculatedField.Expression = unboundColumn.Expression;
                        report.CalculatedFields.Add(calculatedField);
                        reportFieldProperties.Add(reportField);                        
                    }
                }
            }

            // preview field
            ReportColumn previewField = null;
            // The preview field follows the same acceptance rules and becomes a full-width extra
            // row under each record.
            if (!string.IsNullOrEmpty(reportLayout.PreviewFieldName)) {
                var column = dataTable.Columns[reportLayout.PreviewFieldName];
                if (column != null && column.DataType != typeof(byte[]) && !string.IsNullOrEmpty(column.ColumnName) && !column.ColumnName.Contains(".")) {
                    previewField = new ReportColumn(column);
                } else if (column==null)  {
                    var unboundColumn = rootTableProperties.UnboundColumns[reportLayout.PreviewFieldName];
                    if (unboundColumn != null && unboundColumn.DataType != Column.ColumnType.VarBinary && !string.IsNullOrEmpty(unboundColumn.Name) && !unboundColumn.Name.Contains(".")) {
                        previewField = new ReportColumn(unboundColumn);
                        var calculatedField = new CalculatedField();
                        var calculatedFieldName = "calcfield_" + MakeValidId(previewField.GetBindingName());
                        calculatedField.FieldType = previewField.GetFieldType();
                        calculatedField.DisplayName = previewField.GetDisplayName();
                        previewField.SetBindingName(DordaTro.Common.Utils.AddUniqueKey(reportControls, calculatedFieldName, calculatedField));
                        calculatedField.Name = previewField.GetBindingName();
                        calculatedField.Expression = unboundColumn.Expression;
                        report.CalculatedFields.Add(calculatedField);                        
                    }
                }
            }


            // add header table
            if (pageHeader != null) {
                // Header cells are generated only into a page header created above, never into one
                // that comes from the template.
                AddHeaderTable(report, properties,pageHeader, reportFieldProperties, reportControls);
            }


            // Root-level detail gets no relation prefix and no parent band, so its formatting
            // rules get no DataMember.
            AddDetailTable(report, properties, null, detailBand, string.Empty, dataTable, reportFieldProperties, previewField, reportControls, reportStyles, reportFormattingRules, tablePropertiesList);

            // add detail tables
            if (properties.GenerateDetails) {
                // Each named child relation of the root table becomes a DetailReportBand with its
                // own header and detail band. Relations whose name is empty or contains a dot are
                // skipped.
                foreach (DataRelation relation in dataTable.ChildRelations) {
                    if (string.IsNullOrEmpty(relation.RelationName) || relation.RelationName.Contains(".")) {
                        continue;
                    }
                    // The relation name is the band's DataMember as written. For generated control
                    // names it is stripped to letters, digits and underscores.
                    var relationName = MakeValidId(relation.RelationName);
                    var childTable = relation.ChildTable;
                    // add band
                    var bandReport = new DetailReportBand();
                    bandReport.Name = DordaTro.Common.Utils.AddUniqueKey(reportControls, "relation_" + relationName, bandReport);
                    bandReport.DataMember = relation.RelationName;
                    report.Bands.Add(bandReport);
                    ReportHeaderBand bandHeader = new ReportHeaderBand();
                    bandHeader.Name = DordaTro.Common.Utils.AddUniqueKey(reportControls, "header_" + relationName, bandHeader);
                    bandHeader.Height = Report_RowHeight;
                    var bandDetail = new DetailBand();
                    bandDetail.Name = DordaTro.Common.Utils.AddUniqueKey(reportControls, "band_" + relationName, bandDetail);
                    bandReport.Bands.AddRange(new Band[] { bandHeader, bandDetail });

                    // grab/load column properties
                    TableProperties childTableProperties = GetTableProperties(tablePropertiesList, childTable.TableName);
                    if (childTableProperties == null) {
                        childTableProperties = new TableProperties();
                        childTableProperties.Load(childTable);
                        tablePropertiesList.Add(childTableProperties);
                    }

                    // grab columns from properties
                    var fieldProperties = new List<ReportColumn>();
                    // The root table prints only the columns visible in the grid. A child band
                    // prints every qualifying column of the child table, followed by all of its
                    // qualifying unbound columns.
                    foreach (DataColumn column in relation.ChildTable.Columns) {
                        if (column.DataType != typeof (byte[]) && !string.IsNullOrEmpty(column.ColumnName) && !column.ColumnName.Contains(".")) {
                            fieldProperties.Add(new ReportColumn(column));
                        }
                    }
                    foreach (var unboundColumn in childTableProperties.UnboundColumns) {
                        if (unboundColumn != null && unboundColumn.DataType != Column.ColumnType.VarBinary && !string.IsNullOrEmpty(unboundColumn.Name) && !unboundColumn.Name.Contains(".")) {
                            var reportField = new ReportColumn(unboundColumn);
                            var calculatedField = new CalculatedField();
                            var calculatedFieldName = "calcfield_" + MakeValidId(reportField.GetBindingName());
                            calculatedField.FieldType = reportField.GetFieldType();
                            calculatedField.DisplayName = reportField.GetDisplayName();
                            reportField.SetBindingName(DordaTro.Common.Utils.AddUniqueKey(reportControls, calculatedFieldName, calculatedField));
                            calculatedField.Name = reportField.GetBindingName();
                            calculatedField.Expression = unboundColumn.Expression;
                            calculatedField.DataMember = relation.RelationName;
                            report.CalculatedFields.Add(calculatedField);                            
                            fieldProperties.Add(reportField);                            
                        }
                    }

                    // grab display column from properties
                    ReportColumn displayColumn = null;
                    // The child table's stored preview field, if any, becomes the full-width
                    // display row, resolved the same way as the root preview field.
                    if (!string.IsNullOrEmpty(childTableProperties.PreviewFieldName)) {
                        var column = childTable.Columns[childTableProperties.PreviewFieldName];
                        if (column != null && column.DataType != typeof (byte[]) && !string.IsNullOrEmpty(column.ColumnName) && !column.ColumnName.Contains(".")) {
                            displayColumn = new ReportColumn(column);
                        } else if (column == null) {
                            var unboundColumn = childTableProperties.UnboundColumns[childTableProperties.PreviewFieldName];
                            if (unboundColumn != null && unboundColumn.DataType != Column.ColumnType.VarBinary && !string.IsNullOrEmpty(unboundColumn.Name) && !unboundColumn.Name.Contains(".")) {
                                displayColumn = new ReportColumn(unboundColumn);
                                var calculatedField = new CalculatedField();
                                var calculatedFieldName = "calcfield_" + MakeValidId(displayColumn.GetBindingName());
                                calculatedField.FieldType = displayColumn.GetFieldType();
                                calculatedField.DisplayName = displayColumn.GetDisplayName();
                                displayColumn.SetBindingName(DordaTro.Common.Utils.AddUniqueKey(reportControls, calculatedFieldName, calculatedField));
                                calculatedField.Name = displayColumn.GetBindingName();
                                calculatedField.Expression = unboundColumn.Expression;
                                // The calculated field is scoped to the relation, so its
                                // expression is evaluated against child rows.
                                calculatedField.DataMember = relation.RelationName;
                                report.CalculatedFields.Add(calculatedField);
                            }
                        }
                    }

                    // add header
                    AddHeaderTable(report, properties, bandHeader, fieldProperties, reportControls, relation.RelationName);

                    // add detail
                    AddDetailTable(report, properties, bandReport, bandDetail, relation.RelationName, relation.ChildTable, fieldProperties, displayColumn, reportControls, reportStyles, reportFormattingRules, tablePropertiesList);
                }
            }

            // bind report
            detailBand.SortFields.AddRange(detailSortFields.ToArray());

            // A caller-supplied DataSource is bound as given, DataMember is set only when it is
            // not null, and the sort string is not applied. Otherwise a DataView over the table is
            // wrapped and bound, sorted by the string built above and limited to current,
            // non-deleted rows.
            if (generatorProperties.DataSource != null) {
                // binding to datasource.
                report.DataSource = generatorProperties.DataSource;
                if (generatorProperties.DataMember != null) {                    
                    report.DataMember = generatorProperties.DataMember;
                }
                
            } else {
                // binding to datatable.
                report.DataSource = new DataViewWrapper(new DataView(dataTable, null, DordaTro.Common.Utils.NullString(sortedValues.ToString()), DataViewRowState.CurrentRows));
            }

            // fill missing rule conditions
            foreach (var reportFormattingRule in reportFormattingRules.Values) {
                // Rules whose Condition is still empty take the simple-string condition of the
                // grid format condition they were made from.
                if (reportFormattingRule.GetFormattingRule() != null && string.IsNullOrEmpty(reportFormattingRule.GetFormattingRule().Condition)) {
                    var condition = reportFormattingRule.GetFormatCondition().GetConditionAsSimpleString();
                    reportFormattingRule.GetFormattingRule().Condition = condition;
                }
            }
        }

        /// <summary>
        /// Builds the bold, centred caption table: one cell per column caption, wrapped every
        /// ColumnCount cells, with the band resized to fit. dataMember affects only the table's
        /// generated name.
        /// </summary>
        private static void AddHeaderTable(XtraReport report, ReportProperties properties, Band band, List<ReportColumn> columns, SortedList<string, Component> reportControls, String dataMember = null) {
            if (band==null) {
                return;
            }

            // create table
            int columnCount = columns.Count;
            int reportWidth = report.PageWidth - (report.Margins.Left + report.Margins.Right);
            // Header cells split the width by the total column count, so 23 columns on 650 give
            // cells 28 wide. The row count is (23 - 1) / 10 + 1 = 3 with ColumnCount 10. Zero
            // columns still give a row count of 1.
            int columnWidth = reportWidth / Math.Max(columnCount, 1);
            int rowCount = Math.Max(columnCount - 1, 0) / properties.ColumnCount + 1;

            var detailTable = new XRTable();
            var rows = new List<XRTableRow>();
            detailTable.Name = DordaTro.Common.Utils.AddUniqueKey(reportControls, MakeValidId("tableHeader" + (!string.IsNullOrEmpty(dataMember) ? "_" + dataMember : string.Empty)), detailTable);
            detailTable.Height = Report_RowHeight*rowCount;
            // The band is 10 taller than the table, so three rows give a band of 79.
            band.Height = detailTable.Height + 10;

            // loop through columns, create cells and group them into rows.
            var row = new XRTableRow();
            row.Height = Report_RowHeight;
            for (int i = 0; i < columnCount; i++) {
                var columnCell = new XRTableCell();
                columnCell.Name = DordaTro.Common.Utils.AddUniqueKey(reportControls, "headerCell_" + MakeValidId(columns[i].GetColumnName()), columnCell);
                columnCell.Width = columnWidth;
                columnCell.Text = DordaTro.Common.Utils.DecorateDisplayText(columns[i].GetDisplayName());
                row.Cells.Add(columnCell);
                // A row is closed after every ColumnCount-th cell, but only if more cells follow,
                // so an exact multiple leaves no empty trailing row. With 23 columns and
                // ColumnCount 10, rows close after cells 10 and 20, and the last row holds 3
                // cells.
                if ((i + 1) % properties.ColumnCount == 0 && i + 1 < columnCount) {
                    rows.Add(row);
                    row = new XRTableRow();
                    row.Height = Report_RowHeight;
                }
            }

            // add remaining cells
            if (row.Cells.Count > 0) {
                // When earlier rows exist, the last row is padded with unnamed empty cells up to
                // ColumnCount so its cells line up with the rows above; a lone row is left as is.
                // In the 23-column example, 7 blank cells are added.
                if (rows.Count >0 ){
                    while (row.Cells.Count < properties.ColumnCount) {
                        var columnCell = new XRTableCell();
                        columnCell.Width = columnWidth;                        
                        row.Cells.Add(columnCell);
                    }
                } 
                rows.Add(row);
            }

            // add table and rows to report
            detailTable.Width = reportWidth;
            detailTable.Font = new Font(detailTable.Font, FontStyle.Bold);
            detailTable.TextAlignment = TextAlignment.MiddleCenter;
            // A bottom border 2 wide goes on the last row when there are several rows, and on the
            // whole table otherwise.
            if (rows.Count > 1) {
                rows[rows.Count-1].Borders = BorderSide.Bottom;
                rows[rows.Count - 1].BorderWidth = 2;
            } else {
                detailTable.Borders = BorderSide.Bottom;
                detailTable.BorderWidth = 2;
            }
            detailTable.Rows.AddRange(rows.ToArray());
            band.Controls.Add(detailTable);
        }

        /// <summary>
        /// Builds the data table for one detail band: bound cells in rows of ColumnCount, an
        /// optional full-width display row, and formatting rules from the table's TableProperties.
        /// relationName prefixes every binding path, and rootReport supplies the rules' DataMember.
        /// Both are empty or null for the root detail band.
        /// </summary>
        private static void AddDetailTable(XtraReport report, ReportProperties properties, XtraReportBase rootReport, Band band, string relationName, DataTable dataTable, List<ReportColumn> columns, ReportColumn displayField, SortedList<string, Component> reportControls, SortedList<string, XRControlStyle> reportStyles, SortedList<string, FormatRuleBinding> reportFormattingRules, IList<TableProperties> listTableProperties) {
            // create table
            int columnCount = columns.Count;
            int reportWidth = report.PageWidth - (report.Margins.Left + report.Margins.Right);
            // Cells split the printable width by the smaller of the column count and ColumnCount,
            // at least 1: 3 columns on 650 give 216, and 23 columns with ColumnCount 10 give 65. A
            // display field adds one row, so 3 rows become 4 and the table height becomes 92.
            int columnWidth = reportWidth / Math.Max(Math.Min(columnCount, properties.ColumnCount), 1);
            int rowCount = Math.Max(columnCount - 1, 0) / Math.Max(properties.ColumnCount,1) + 1;
            if (displayField != null) {
                rowCount++;
            }
            // Properties for this table are loaded from the DataTable and added to the shared list
            // when missing, so later bands for the same table reuse them.
            var tableProperties = GetTableProperties(listTableProperties, dataTable.TableName);
            if (tableProperties == null) {
                tableProperties = new TableProperties();
                tableProperties.Load(dataTable);
                listTableProperties.Add(tableProperties);
            }

            var detailTable = new XRTable();
            var rows = new List<XRTableRow>();
            detailTable.Name = DordaTro.Common.Utils.AddUniqueKey(reportControls, MakeValidId("tableDetail" + (!string.IsNullOrEmpty(relationName) ? "_" + relationName : string.Empty)), detailTable);
            detailTable.Height = Report_RowHeight * rowCount;
            band.Height = detailTable.Height + 10;

            // loop through columns, create cells and group them into rows.
            var row = new XRTableRow();
            row.Height = Report_RowHeight;
            for (int i = 0; i < columnCount; i++) {
                var column = columns[i];
                // Child bands bind to the relation name, a dot and the binding name, such as
                // OrderLines.Qty. The root band binds to the bare binding name.
                var dataField = (!string.IsNullOrEmpty(relationName) ? (relationName + ".") : string.Empty) + column.GetBindingName();
                var formattingRules = new List<FormatRuleBinding>();
                if (properties.GenerateStyles) {
                    // process formatting rules for individual columns
                    foreach (var formatCondition in tableProperties.FormatConditions) {
                        // A format condition applies to this cell when its FormatColumnName
                        // matches the column name, ignoring case. Each match is converted, renamed
                        // to a name unique among all rules and added to the report's rule sheet.
                        // It is then attached to the control created for this cell.
                        if (!string.IsNullOrEmpty(formatCondition.FormatColumnName) && string.Compare(formatCondition.FormatColumnName, column.GetColumnName(), true) == 0) {
                            var rule = ConvertFormattingRule(formatCondition, report, rootReport);
                            if (rule != null) {
                                var reportFormattingRule = new FormatRuleBinding(formatCondition, rule);
                                var ruleName = DordaTro.Common.Utils.AddUniqueKey(reportFormattingRules, rule.Name, reportFormattingRule);
                                rule.Name = ruleName;
                                report.FormattingRuleSheet.Add(rule);
                                formattingRules.Add(reportFormattingRule);
                            }
                        }
                    }
                }
                var columnCell = new XRTableCell();
                columnCell.Name = DordaTro.Common.Utils.AddUniqueKey(reportControls, "cell_" + MakeValidId(column.GetColumnName()), columnCell);
                columnCell.Width = columnWidth;
                row.Cells.Add(columnCell);
                // Boolean fields get a check box bound to CheckState whatever BindToLabels says.
                // Other fields bind Text with the format string from GetFormatString, either on a
                // label inside the cell or on the cell itself.
                if (column.GetFieldType() == FieldType.Boolean) {
                    var checkBox = new XRCheckBox();
                    checkBox.Name = DordaTro.Common.Utils.AddUniqueKey(reportControls, "check_" + MakeValidId(column.GetColumnName()), checkBox);
                    checkBox.Width = columnWidth;
                    checkBox.DataBindings.Add("CheckState", null, dataField);
                    foreach (var rule in formattingRules) {
                        checkBox.FormattingRules.Add(rule.GetFormattingRule());
                    }
                    columnCell.Controls.Add(checkBox);
                } else if (properties.BindToLabels) {
                    var label = new XRLabel();
                    label.Name = DordaTro.Common.Utils.AddUniqueKey(reportControls, "label_" + MakeValidId(column.GetColumnName()), label);
                    // AutoWidth is off so the label keeps the cell width.
                    label.AutoWidth = false;
                    label.Width = columnWidth;
                    label.DataBindings.Add("Text", null, dataField, GetFormatString(column, properties));
                    foreach (var rule in formattingRules) {
                        label.FormattingRules.Add(rule.GetFormattingRule());
                    }
                    columnCell.Controls.Add(label);
                } else {
                    columnCell.DataBindings.Add("Text", null, dataField, GetFormatString(column, properties));
                    foreach (var rule in formattingRules) {
                        columnCell.FormattingRules.Add(rule.GetFormattingRule());
                    }
                }

                // Same wrapping rule as in AddHeaderTable, driven by the shared ColumnCount.
                if ((i + 1) % properties.ColumnCount == 0 && i + 1 < columnCount) {
                    rows.Add(row);
                    row = new XRTableRow();
                    row.Height = Report_RowHeight;
                }
            }

            // add remaining cells
            if (row.Cells.Count > 0) {
                if (rows.Count >0 ){
                    while (row.Cells.Count < properties.ColumnCount) {
                        var columnCell = new XRTableCell();
                        columnCell.Width = columnWidth;
                        row.Cells.Add(columnCell);
                    }
                } 
                rows.Add(row);
            }

            // add display field
            if (displayField!=null) {
                // The display row holds one cell as wide as the whole table, and its binding uses
                // no format string.
                row = new XRTableRow();
                row.Height = Report_RowHeight;
                var displayColumnCell = new XRTableCell();
                displayColumnCell.Width = reportWidth;
                row.Cells.Add(displayColumnCell);
                var dataField = (!string.IsNullOrEmpty(relationName) ? (relationName + ".") : string.Empty) + displayField.GetBindingName();
                if (properties.BindToLabels) {
                    var label = new XRLabel();
                    label.Name = DordaTro.Common.Utils.AddUniqueKey(reportControls, "label_" + MakeValidId(displayField.GetColumnName()), label);
                    label.AutoWidth = false;
                    label.Width = reportWidth;
                    label.DataBindings.Add("Text", null, dataField);
                    displayColumnCell.Controls.Add(label);
                } else {
                    displayColumnCell.DataBindings.Add("Text", null, dataField);
                }
                rows.Add(row);
            }

            // add style for whole row
            if (properties.GenerateStyles && tableProperties.FormatConditions.Count>0) {
                var formattingRules = new List<FormatRuleBinding>();
                // Conditions without a FormatColumnName apply to the whole record, so their rules
                // go on the band rather than on any cell.
                foreach (var formatCondition in tableProperties.FormatConditions) {
                    if (string.IsNullOrEmpty(formatCondition.FormatColumnName)) {
                        var rule = ConvertFormattingRule(formatCondition, report, rootReport);
                        if (rule != null) {
                            var reportFormattingRule = new FormatRuleBinding(formatCondition, rule);
                            var ruleName = DordaTro.Common.Utils.AddUniqueKey(reportFormattingRules, rule.Name, reportFormattingRule);
                            rule.Name = ruleName;
                            report.FormattingRuleSheet.Add(rule);
                            formattingRules.Add(reportFormattingRule);
                        }
                    }
                }
                foreach (var rule in formattingRules) {
                    band.FormattingRules.Add(rule.GetFormattingRule());
                }
            }

            // add table and rows to report
            detailTable.Width = reportWidth;
            // Only the last row gets a bottom border, and only when there are several rows; a
            // one-row detail table has none.
            if (rows.Count > 1) {
                rows[rows.Count - 1].Borders = BorderSide.Bottom;
            }
            detailTable.Rows.AddRange(rows.ToArray());
            band.Controls.Add(detailTable);
        }

        /// <summary>
        /// Records every descendant control of the given control by Name, depth first. A later
        /// control with the same Name replaces the earlier entry.
        /// </summary>
        private static void IterateComponents(XRControl control, SortedList<string, Component> components) {
            if (!control.CanHaveChildren) {
                return;
            }
            foreach (XRControl c in control.Controls) {
                components[c.Name] = c;
                IterateComponents(c, components);
            }
        }

        /// <summary>
        /// Adds each cross-band control and its descendants to the registry by Name.
        /// </summary>
        private static void IterateComponentCollection(XRCrossBandControlCollection controls, SortedList<string, Component> components) {
            foreach (XRCrossBandControl control in controls) {
                components[control.Name] = control;
                IterateComponents(control, components);
            }
        }

        /// <summary>
        /// Adds calculated fields by Name, so generated calcfield_ names avoid them.
        /// </summary>
        private static void IterateFieldCollection(CalculatedFieldCollection controls, SortedList<string, Component> components) {
            foreach (CalculatedField control in controls) {
                components[control.Name] = control;
            }
        }


        /// <summary>
        /// Adds one group header band grouping on groupBy. It repeats on every page and shows a 300
        /// by 25 beige label bound to the group field in both Text and Tag. The label is indented
        /// by 20 per level, so level 2 sits at left 40.
        /// </summary>
        private static void AddGroupBand(XtraReport report, ReportProperties reportProperties, GroupField groupBy, int level, SortedList<string, Component> reportControls, SortedList<string, XRControlStyle> reportStyles, SortedList<string, FormatRuleBinding> reportFormattingRules) {
            GroupHeaderBand bandHeader = new GroupHeaderBand();
            bandHeader.Name = DordaTro.Common.Utils.AddUniqueKey(reportControls, "group_" + MakeValidId(groupBy.FieldName), bandHeader);
            bandHeader.Height = 25;
            bandHeader.RepeatEveryPage = true;

            //create label
            XRLabel labelGroupField = new XRLabel();
            labelGroupField.Name = DordaTro.Common.Utils.AddUniqueKey(reportControls, "label_" + MakeValidId(groupBy.FieldName), labelGroupField);
            labelGroupField.DataBindings.Add("Text", null, groupBy.FieldName);
            labelGroupField.DataBindings.Add("Tag", null, groupBy.FieldName);
            labelGroupField.Size = new Size(300, bandHeader.Height);
            labelGroupField.Location = new Point(level * 20, 0);
            labelGroupField.BackColor = Color.Beige;
            bandHeader.Controls.Add(labelGroupField);

            //add band
            bandHeader.GroupFields.Add(groupBy);
            report.Bands.Add(bandHeader);
        }

        /// <summary>
        /// Joins the values with dots and leaves empty values out. For example, (Orders, Lines)
        /// gives Orders.Lines, and (empty, Lines) gives Lines.
        /// </summary>
        private static string GetDataMember(params string[] values) {
            var result = new StringBuilder();
            for (int i = 0; i < values.Length; i++) {
                if (i > 0) {
                    if (result.Length > 0) {
                        result.Append('.');
                    }
                }
                var v = values[i];
                if (string.IsNullOrEmpty(v)) {
                    continue;
                }
                result.Append(DordaTro.Common.Utils.NonNullString(v));
            }
            return result.ToString();
        }

        /// <summary>
        /// Keeps only letters, digits and underscores, so Order Date-1 becomes OrderDate1. Null or
        /// empty input, or input with none of these characters, gives an empty string.
        /// char.IsLetterOrDigit also accepts non-ASCII letters.
        /// </summary>
        private static string MakeValidId(string value) {
            if (string.IsNullOrEmpty(value)) {
                return string.Empty;
            }
            var result = new StringBuilder();
            foreach (var c in value) {
                if (char.IsLetterOrDigit(c) || c == '_') {
                    result.Append(c);
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Finds the entry whose Name equals the table name, first with the == operator and then
        /// with culture-sensitive String.Compare. Null entries are skipped, and a null list gives
        /// null.
        /// </summary>
        private static TableProperties GetTableProperties(IList<TableProperties> properties, string name) {
            if (properties == null) {
                return null;
            }
            foreach (var tableProperties in properties) {
                if (tableProperties != null && tableProperties.Name == name) {
                    return tableProperties;
                }
            }
            foreach (var tableProperties in properties) {
                if (tableProperties != null && string.Compare(tableProperties.Name, name) == 0) {
                    return tableProperties;
                }
            }
            return null;
        }

        /// <summary>
        /// Renders a value as C# literal text. Null, DBNull and other object types give null, and
        /// booleans give true or false. Chars and strings are quoted with double quotes by
        /// QuoteString. Date-times become a seven-part new DateTime(...) call down to milliseconds.
        /// Numbers use the invariant culture, so 1.5 stays 1.5 under a comma-decimal culture.
        /// </summary>
        private static string ConvertToString(Object value) {
            if (value == null || value == DBNull.Value) {
                return "null";
            }
            switch (Type.GetTypeCode(value.GetType())) {
                case TypeCode.Empty:
                case TypeCode.DBNull:
                case TypeCode.Object:
                    return "null";
                case TypeCode.Boolean:
                    if (!Convert.ToBoolean(value)) {
                        return "false";
                    } else {
                        return "true";
                    }
                case TypeCode.Char:
                case TypeCode.String:
                    return DordaTro.Common.Utils.QuoteString(Convert.ToString(value), "\"");
                case TypeCode.DateTime:
                    var dateTime = Convert.ToDateTime(value);
                    return string.Format("new DateTime({0}, {1}, {2}, {3}, {4}, {5}, {6})", dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second, dateTime.Millisecond);
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return string.Format(CultureInfo.InvariantCulture, "{0}", value);
                default:
                    break;
            }
             return "null";
        }

        /// <summary>
        /// Chooses the binding format string by field type. Int32 also covers byte, short, sbyte
        /// and ushort columns, and Decimal covers long, uint and ulong, so all of these get
        /// NumberFormat. Booleans, strings, None and null arguments get an empty string.
        /// </summary>
        private static string GetFormatString(ReportColumn column, ReportProperties reportProperties) {
            if (column == null || reportProperties == null) {
                return string.Empty;
            }
            switch (column.GetFieldType()) {
                case FieldType.DateTime:
                    return DordaTro.Common.Utils.NonNullString(reportProperties.DateTimeFormat);
                case FieldType.Int32:
                case FieldType.Float:
                case FieldType.Double:
                case FieldType.Decimal:
                    return DordaTro.Common.Utils.NonNullString(reportProperties.NumberFormat);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Maps a grid horizontal and vertical alignment to one report TextAlignment. Default
        /// counts as Near horizontally and as Center vertically, so Far with Bottom gives
        /// BottomRight. Any unlisted combination falls back to MiddleLeft.
        /// </summary>
        private static TextAlignment ConvertTextAlignment(HorzAlignment alignment, VertAlignment vAlignment) {
            switch (vAlignment) {
                case VertAlignment.Top:
                    switch (alignment) {
                        case HorzAlignment.Default:
                        case HorzAlignment.Near:
                            return TextAlignment.TopLeft;
                        case HorzAlignment.Far:
                            return TextAlignment.TopRight;
                        case HorzAlignment.Center:
                            return TextAlignment.TopCenter;
                    }
                    return TextAlignment.MiddleLeft;
                case VertAlignment.Default:
                case VertAlignment.Center:
                    switch (alignment) {
                        case HorzAlignment.Default:
                        case HorzAlignment.Near:
                            return TextAlignment.MiddleLeft;
                        case HorzAlignment.Far:
                            return TextAlignment.MiddleRight;
                        case HorzAlignment.Center:
                            return TextAlignment.MiddleCenter;
                    }
                    return TextAlignment.MiddleLeft;
                case VertAlignment.Bottom:
                    switch (alignment) {
                        case HorzAlignment.Default:
                        case HorzAlignment.Near:
                            return TextAlignment.BottomLeft;
                        case HorzAlignment.Far:
                            return TextAlignment.BottomRight;
                        case HorzAlignment.Center:
                            return TextAlignment.BottomCenter;
                    }
                    return TextAlignment.MiddleLeft;
            }
            return TextAlignment.MiddleLeft;
        }

        /// <summary>
        /// Builds a report formatting rule from a grid format condition, or returns null when the
        /// condition has no simple-string form. Only the appearance parts whose Use flag is set are
        /// copied, and the font is cloned so the rule holds its own Font object. A band DataMember
        /// scopes the rule, so conditions in child bands test child rows.
        /// </summary>
        private static FormattingRule ConvertFormattingRule(PythiaFormatCondition sourceRule, XtraReport report, XtraReportBase reportBase) {
            string condition = null;
            FormattingRule rule;

            condition = sourceRule.GetConditionAsSimpleString();
            if (string.IsNullOrEmpty(condition)) {
                return null;
            }
            rule = new FormattingRule();
            rule.Name = sourceRule.Name;
            rule.Condition = condition;
            if (reportBase != null && !string.IsNullOrEmpty(reportBase.DataMember)) {
                rule.DataMember = reportBase.DataMember;
            }
            if (sourceRule.Appearance.Options.UseBackColor) {
                rule.Formatting.BackColor = sourceRule.BackColor;
            }
            if (sourceRule.Appearance.Options.UseBorderColor) {
                rule.Formatting.BorderColor = sourceRule.BorderColor;
            }
            if (sourceRule.Appearance.Options.UseForeColor) {
                rule.Formatting.ForeColor = sourceRule.ForeColor;
            }
            if (sourceRule.Appearance.Options.UseFont) {
                rule.Formatting.Font = (Font)sourceRule.Font.Clone();
            }
            if (sourceRule.Appearance.Options.UseTextOptions) {
                rule.Formatting.TextAlignment = ConvertTextAlignment(sourceRule.TextOptions.HAlignment, sourceRule.TextOptions.VAlignment);
            }
            return rule;
        }

        /// <summary>
        /// Collects every component in this component's site container under its site name and
        /// recurses into each one. Components without a site or a site name are skipped.
        /// </summary>
        private static void IterateComponents(Component component, SortedList<string, Component> components) {
            if (component.Site == null || component.Site.Container == null || component.Site.Container.Components == null) {
                return;
            }
            foreach (Component site in component.Site.Container.Components) {
                if (site.Site != null && !string.IsNullOrEmpty(site.Site.Name)) {
                    components[site.Site.Name] = site;
                    IterateComponents(site, components);
                }
            }
        }

        #endregion Report generation

        /// <summary>
        /// Orders grid columns by ascending VisibleIndex, with null columns first.
        /// </summary>
        private class ColumnVisibleIndexComparer : Comparer<GridColumn> {
            public override int Compare(GridColumn x, GridColumn y) {
                if (x != null) {
                    if (y != null) {
                        return x.VisibleIndex - y.VisibleIndex;
                    } else {
                        return 1;
                    }
                } else {
                    return (y==null?0:-1);
                }
            }
        }
        /// <summary>
        /// Orders grid columns by ascending SortIndex, with null columns first.
        /// </summary>
        private class ColumnSortIndexComparer : Comparer<GridColumn> {
            public override int Compare(GridColumn x, GridColumn y) {
                if (x != null) {
                    if (y != null) {
                        return x.SortIndex - y.SortIndex;
                    } else {
                        return 1;
                    }
                } else {
                    return (y == null ? 0 : -1);
                }
            }
        }

        private partial class FormatRuleBinding {
            /// <summary>
            /// The grid condition the rule was made from; null for rules taken from the template's
            /// rule sheet.
            /// </summary>
            private PythiaFormatCondition _condition;
            /// <summary>
            /// The report rule registered in the report's FormattingRuleSheet, handed to controls
            /// and bands.
            /// </summary>
            private FormattingRule _rule;

            public FormatRuleBinding() {
            }

            public FormatRuleBinding(FormattingRule rule) {
                _rule = rule;
            }

            public FormatRuleBinding(PythiaFormatCondition condition, FormattingRule rule) {
                _condition = condition;
                _rule = rule;
            }

            public PythiaFormatCondition GetFormatCondition() {
                return _condition;
            }

            public void SetFormatCondition(PythiaFormatCondition value) {
                _condition = value;
            }

            public FormattingRule GetFormattingRule() {
                return _rule;
            }

            public void SetFormattingRule(FormattingRule value) {
                _rule = value;
            }
        }

        private partial class ReportColumn {
            /// <summary>
            /// Each constructor sets exactly one of these: a real DataTable column or an unbound
            /// column defined in TableProperties.
            /// </summary>
            private DataColumn _column;
            private Column _unboundColumn;
            /// <summary>
            /// Set once a calculated field is created; GetBindingName prefers it over the column
            /// name.
            /// </summary>
            private string _fieldName;

            public ReportColumn(DataColumn column) {
                _column = column;
            }

            public ReportColumn(Column column) {
                _unboundColumn = column;
            }

            public DataColumn GetDataColumn() {
                return _column;
            }

            public Column GetPythiaColumn() {
                return _unboundColumn;
            }

            public string GetColumnName() {
                if (_column != null) {
                    return _column.ColumnName;
                } else if (_unboundColumn != null) {
                    return _unboundColumn.Name;
                }
                return null;
            }

            /// <summary>
            /// Prefers a non-empty DataColumn caption over the column name; an unbound column has
            /// only its name.
            /// </summary>
            public string GetDisplayName() {
                if (_column != null) {
                    if (!string.IsNullOrEmpty(_column.Caption)) {
                        return _column.Caption;
                    } else {
                        return _column.ColumnName;
                    }
                } else if (_unboundColumn != null) {
                    return _unboundColumn.Name;
                }
                return null;
            }

            public string GetBindingName() {
                if (!string.IsNullOrEmpty(_fieldName)) {
                    return _fieldName;
                }
                if (_column != null) {
                    return _column.ColumnName;
                } else if (_unboundColumn != null) {
                    return _unboundColumn.Name;
                }
                // Fallback when the object wraps no column.
                return "control";
            }

            public void SetBindingName(string value) {
                _fieldName = value;
            }

            /// <summary>
            /// Maps the wrapped column's type to a report FieldType. Byte, sbyte, short and ushort
            /// map to Int32. Long, uint and ulong map to Decimal, and Single maps to Double.
            /// Object, Guid, TimeSpan and binary types map to None.
            /// </summary>
            public FieldType GetFieldType() {
                if (_column != null) {
                    var typeCode = Type.GetTypeCode(_column.DataType);
                    switch (typeCode) {
                        case TypeCode.Boolean:
                            return FieldType.Boolean;
                        case TypeCode.Byte:
                            return FieldType.Int32;
                        case TypeCode.Char:
                            return FieldType.String;
                        case TypeCode.DateTime:
                            return FieldType.DateTime;
                        case TypeCode.DBNull:
                            return FieldType.None;
                        case TypeCode.Decimal:
                            return FieldType.Decimal;
                        case TypeCode.Double:
                            return FieldType.Double;
                        case TypeCode.Empty:
                            return FieldType.None;
                        case TypeCode.Int16:
                        case TypeCode.Int32:
                            return FieldType.Int32;
                        case TypeCode.Int64:
                            return FieldType.Decimal;
                        case TypeCode.Object:
                            return FieldType.None;
                        case TypeCode.SByte:
                            return FieldType.Int32;
                        case TypeCode.Single:
                            return FieldType.Double;
                        case TypeCode.String:
                            return FieldType.String;
                        case TypeCode.UInt16:
                            return FieldType.Int32;
                        case TypeCode.UInt32:
                        case TypeCode.UInt64:
                            return FieldType.Decimal;
                        default:
                            return FieldType.None;
                    }
                } else if (_unboundColumn != null) {
                    switch (_unboundColumn.DataType) {
                        case Column.ColumnType.Boolean:
                            return FieldType.Boolean;
                        case Column.ColumnType.Byte:
                            return FieldType.Int32;
                        case Column.ColumnType.DateTime:
                            return FieldType.DateTime;
                        case Column.ColumnType.Decimal:
                            return FieldType.Decimal;
                        case Column.ColumnType.Double:
                            return FieldType.Double;
                        case Column.ColumnType.Guid:
                            return FieldType.None;
                        case Column.ColumnType.Int16:
                            return FieldType.Int32;
                        case Column.ColumnType.Int32:
                            return FieldType.Int32;
                        case Column.ColumnType.Int64:
                            return FieldType.Decimal;
                        case Column.ColumnType.SByte:
                            return FieldType.Int32;
                        case Column.ColumnType.Single:
                            return FieldType.Double;
                        case Column.ColumnType.String:
                            return FieldType.String;
                        case Column.ColumnType.TimeSpan:
                            return FieldType.None;
                        case Column.ColumnType.UInt16:
                            return FieldType.Int32;
                        case Column.ColumnType.UInt32:
                            return FieldType.Decimal;
                        case Column.ColumnType.UInt64:
                            return FieldType.Decimal;
                        case Column.ColumnType.VarBinary:
                            return FieldType.None;
                    }
                }
                return FieldType.None;
            }

            public bool HasDataColumn() {
                return _column != null;
            }

            /// <summary>
            /// True only for a wrapped unbound column; GetExpression returns null for real columns.
            /// </summary>
            public bool IsUnbound() {
                return _column == null && _unboundColumn != null;
            }

            public string GetExpression() {
                if (_unboundColumn==null) {
                    return null;
                }
                return _unboundColumn.Expression;
            }
        }
    }
}
