/*
 * Describes a chart document type built on DevExpress XtraCharts: its identity, file extension and
 * dialog filter, icons, editor frame and the export tasks it offers. A new file is created by
 * running the DevExpress chart wizard on a temporary ChartControl, copying the series, argument
 * and value field names it chose into this template, and saving the chart to the given stream. The
 * three data-member properties are the ones marked for XML storage. The property grid edits them,
 * with value fields picked through the nested ValueDataMembersEditor from the numeric columns of
 * the template's dataset schema.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Wizard;

using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.Plugins.Chart.Forms;
using DordaTro.Plugins.Chart.Tasks;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.Common;
using DordaTro.DataStorage;

namespace DordaTro.Plugins.Chart {
	///<summary>
	///Represents a template for SQL Pythia .chart files.
	///</summary>
	public class ChartTemplate : ItemDataTemplate {
		///<summary>
		///Template name.
		///</summary>
		public const string TemplateName= "Chart";

		///<summary>
		///.chart file filter.
		///</summary>
		public const string PythiaChartFilter= "Chart files (*.pythiachart)|*.pythiachart|All files (*.*)|*.*";

		///<summary>
		///.chart files' extension.
		///</summary>
		public const string PythiaChartExtension= "pythiachart";


		///<summary>Default instance of ChartTemplate.</summary>
		public static readonly ChartTemplate DefaultTemplate= new ChartTemplate();



		/// <summary>
		/// A fixed GUID, so every instance, including DefaultTemplate, reports the same identity.
		/// </summary>
		public override Guid ID { get { return new Guid("{87E17506-0258-40c0-A0BF-9BCA51A85517}"); } }

		public override string Name { get { return TemplateName; } }
		public override string Description { get { return "SQL Pythia Chart"; } }
		public override string Extension { get { return PythiaChartExtension; } }
		public override string FileDialogFilter { get { return PythiaChartFilter; } }
		/// <summary>
		/// New files are named after the template, using the same text as Name.
		/// </summary>
		public override string NewFileName { get { return TemplateName; } }




		/// <summary>
		/// Field name used to split rows into generated series; null until set by the wizard or the
		/// property grid.
		/// </summary>
		private string _SeriesDataMember;
		[Category("Data")]
		[DisplayName("Series")]
		[Description("Name of the data field whose values are used to automatically generate and populate series.")]
		[TypeConverter(typeof(ColumnNameConverter))]
		[XmlStorageProperty]
		public string SeriesDataMember { get { return _SeriesDataMember; } set { _SeriesDataMember= value; } }

		private string _ArgumentDataMember;
		[Category("Data")]
		[DisplayName("Argument")]
		[Description("Name of the data field that contains the arguments of the series' points.")]
		[TypeConverter(typeof(ColumnNameConverter))]
		[XmlStorageProperty]
		public string ArgumentDataMember { get { return _ArgumentDataMember; } set { _ArgumentDataMember= value; } }

		/// <summary>
		/// The list instance is created once and never replaced, because the setter copies into it
		/// instead of reassigning.
		/// </summary>
		private List<string> _ValueDataMembers= new List<string>();
		[Category("Data")]
		[DisplayName("Values")]
		[Description("Names of the data fields that contain information on the data values of the series' points.")]
		[Editor(typeof(ValueDataMembersEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ListTypeConverter))]
		[XmlStorageProperty]
		public List<string> ValueDataMembers { get { return _ValueDataMembers; } set { _ValueDataMembers.Clear(); if(value != null) _ValueDataMembers.AddRange(value); } }



		/// <summary>
		/// Takes the series, argument and value members that the chart wizard set on the chart, as
		/// LoadChart applies the template's members.
		/// </summary>
		internal void AssignDataMembers(ChartControl chart)
		{
			SeriesDataMember= chart.SeriesDataMember;
			ArgumentDataMember= chart.SeriesTemplate.ArgumentDataMember;
			// A new list is built from the chart's value members, and the setter copies it again
			// into the existing backing list.
			ValueDataMembers= new List<string>(chart.SeriesTemplate.ValueDataMembers);
		}

		public override BaseFrame CreateEditor()
		{
			return new ChartHost();
		}

		/// <summary>
		/// Only sizes 16, 32 and 48 have embedded images; any other size, such as 24, yields null.
		/// </summary>
		protected override Image LoadImage(int ImageSize)
		{
			switch(ImageSize)
			{
				case 16:
					return Utils.GetEmbeddedResourceImage(Assembly.GetExecutingAssembly(), "Images.area_chart_16.png");
				case 32:
					return Utils.GetEmbeddedResourceImage(Assembly.GetExecutingAssembly(), "Images.area_chart_32.png");
				case 48:
					return Utils.GetEmbeddedResourceImage(Assembly.GetExecutingAssembly(), "Images.area_chart_48.png");
			}

			return null;
		}

		/// <summary>
		/// 创建chartcontrol对象使用DevExpres赋值
		/// </summary>
		public override void CreateNewFile(Stream stream)
		{
			using(ChartControl chart= new ChartControl())
			{
				ChartWizard wizard= new ChartWizard(chart);

				// If the wizard is confirmed, its choices are copied into the template before
				// saving, so the stored members match the saved chart.
				if(wizard.ShowDialog() == DialogResult.OK)
				{
					AssignDataMembers(chart);
					chart.SaveToStream(stream);
				}
				else
				{
					// On cancel, the base template's default new-file content is written instead
					// of a chart.
					base.CreateNewFile(stream);
				}
			}
		}


		/// <summary>
		/// Modal property-grid editor for ValueDataMembers; it returns either a new list from the
		/// dialog or the unchanged input value.
		/// </summary>
		public class ValueDataMembersEditor : UITypeEditor {
			private static DialogResult ShowEditorDialog(Form form, IServiceProvider provider)
			{
				// When no editor service is available, the form is shown as an ordinary modal
				// dialog.
				IWindowsFormsEditorService service= provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
				if(service == null)
					return form.ShowDialog();
				return service.ShowDialog(form);
			}

			public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
			{
				IWindowsFormsEditorService editorService;


				// Without a context, an edited instance, a provider or an editor service, nothing
				// is edited and the original value is returned.
				if(context != null && context.Instance != null && provider != null) {
					editorService= (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
					if(editorService == null)
						return value;
				}
				else
					return value;

				ChartTemplate template= context.Instance as ChartTemplate;
				// Editing needs an existing file, because the column list comes from that file's
				// dataset schema.
				if(template == null || template.File == null) {
					InfoBox.Show(Solution.MainForm, Solution.ProgramName, "File is not created.", "Tasks can be edited only for existing file.", InfoBoxIcon.Information);
					return value;
				}

				List<string> possibleValueColumns= new List<string>();
				List<string> currentValueColumns= new List<string>();

				DataSet schema= template.GetDataSetSchema();
				// If the schema or table name is missing, or the table is not found, the dialog
				// still opens with no selectable columns.
				if(schema != null && !string.IsNullOrEmpty(template.TableName)) {
					DataTable table= schema.Tables[template.TableName];
					if(table != null)
						foreach(DataColumn column in table.Columns) {
							// Only numeric column types are offered, so an Int32 or Decimal column
							// is listed while a String or DateTime column is skipped.
							switch(Type.GetTypeCode(column.DataType)) {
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
								possibleValueColumns.Add(column.ColumnName);
								break;
							}
						}
				}

				// The current selection is copied, so cancelling the dialog leaves the original
				// list untouched.
				if(value != null && value is List<string>)
					currentValueColumns.AddRange(value as List<string>);

				using(DordaTro.Plugins.Chart.Forms.ValueDataMembersEditor form= new DordaTro.Plugins.Chart.Forms.ValueDataMembersEditor(possibleValueColumns, currentValueColumns)) {
					if(ShowEditorDialog(form, provider) == DialogResult.OK)
						return form.GetValueDataMembers();
					else
						return value;
				}
			}
			public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
			{
				return UITypeEditorEditStyle.Modal;
			}
		}

		private void CleanupExecute()
		{
		}

		public override void BeginExecute(TaskExecutionContext context)
		{
			CleanupExecute();
		}

		public override void EndExecute(TaskExecutionContext context)
		{
			CleanupExecute();
		}

		/// <summary>
		/// Builds a new list on each call, holding eight export task descriptors in a fixed order:
		/// HTML, MHT, RTF, PDF, two Excel formats, image and XPS.
		/// </summary>
		public override IList<TaskDescriptor> ListTaskDescriptors()
		{
			List<TaskDescriptor> descriptors= new List<TaskDescriptor>();

			descriptors.Add(new ChartExportHtmlTaskDescriptor());
			descriptors.Add(new ChartExportMhtTaskDescriptor());
			descriptors.Add(new ChartExportRtfTaskDescriptor());
			descriptors.Add(new ChartExportPdfTaskDescriptor());
			descriptors.Add(new ChartExportExcelTaskDescriptor());
			descriptors.Add(new ChartExportExcelXTaskDescriptor());
			descriptors.Add(new ChartExportImageTaskDescriptor());
			descriptors.Add(new ChartExportXpsTaskDescriptor());

			return descriptors;
		}

		/// <summary>
		/// Supplies no control for showing execution results.
		/// </summary>
		public override Control CreateExecuteResultControl()
		{
			return null;
		}
	}
}
