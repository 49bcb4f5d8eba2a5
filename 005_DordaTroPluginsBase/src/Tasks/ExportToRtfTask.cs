namespace DordaTro.Plugins.Base.Tasks
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraReports.UI;
	using DordaTro.DataStorage;

	/// <summary>
	/// Task exporting a printable object to an RTF file.
	/// </summary>
	public class ExportToRtfTask : ExportTask
	{
		/// <summary>
		/// Backing store for every option property below; the property getters and setters read and
		/// write it directly, so it must be non-null before any of them is used.
		/// </summary>
		protected RtfExportOptions _Options;

		public ExportToRtfTask()
		{
			_Options = new RtfExportOptions();
		}

		/// <summary>
		/// Task's name.
		/// </summary>
		public override string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "Export to RTF"; }
		}

		/// <summary>
		/// Task's description.
		/// </summary>
		public override string Description
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "Export to RTF."; }
		}

		/// <summary>
		/// A title of a dialog window used to specify an output RTF file name.
		/// </summary>
		public override string OutputFileNameTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "Export to RTF"; }
		}

		/// <summary>
		/// A filter used to specify an output RTF file name.
		/// </summary>
		public override string OutputFileNameFilter
		{
			// Offers both .rtf and .doc; either way the file content is written by the RTF
			// exporter.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "RTF files (*.rtf)|*.rtf|Microsoft Word files (*.doc)|*.doc|All files (*.*)|*.*"; }
		}

		/// <summary>
		/// A default extension of an output RTF file name.
		/// </summary>
		public override string OutputFileDefaultExt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "rtf"; }
		}

		/// <summary>
		/// Value indicating how a document is exported to RTF.
		/// </summary>
		[XmlStorageProperty]
		[RefreshProperties(RefreshProperties.Repaint)]
		[DescriptionAttribute("Value indicating how a document is exported to RTF.")]
		[DisplayName("Export mode")]
		[Category("Options")]
		public RtfExportMode ExportMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _Options.ExportMode; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { _Options.ExportMode = value; }
		}

		/// <summary>
		/// Value indicating whether watermarks should be included into the resulting file, when a document is exported to RTF.
		/// </summary>
		[XmlStorageProperty]
		[DefaultValue(true)]
		[TypeConverter(typeof(ExportWatermarksConverter))]
		[DisplayName("Export watermarks")]
		[DescriptionAttribute("Value indicating whether watermarks should be included into the resulting file, when a document is exported to RTF.")]
		[Category("Options")]
		public bool ExportWatermarks
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _Options.ExportWatermarks; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { _Options.ExportWatermarks = value; }
		}

		/// <summary>
		/// Range of pages to be exported.
		/// </summary>
		[XmlStorageProperty]
		[TypeConverter(typeof(RtfPageRangeConverter))]
		[DisplayName("Page range")]
		[DescriptionAttribute("Range of pages to be exported.")]
		[Category("Options")]
		public string PageRange
		{
			// The getter casts the page range to string; an empty value leaves page selection to
			// the export library.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return (string)_Options.PageRange; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { _Options.PageRange = value; }
		}

		/// <summary>
		/// Expands task's options into RtfExportOptions instance.
		/// </summary>
		/// <param name="context">A TaskExecutionContext.</param>
		/// <returns>A resulting RtfExportOptions instance.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual RtfExportOptions ExpandOptions(TaskExecutionContext context)
		{
			// A fresh copy is built so per-run changes made by an override do not alter the stored
			// settings in _Options.
			RtfExportOptions opt = new RtfExportOptions();
			// Assign copies export mode, watermark and page range settings from the task's stored
			// options into the copy.
			opt.Assign(_Options);
			return opt;
		}

		/// <summary>
		/// Exports a printable object to RTF.
		/// </summary>
		/// <param name="context">A TaskExecutionContext.</param>
		/// <param name="printable">A printable object.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ExportToFile(TaskExecutionContext context, IPrintable printable)
		{
			// The output path is resolved and prepared before the printing system is created, so
			// the export writes to the cleaned-up destination.
			string destFile = CleanupOutputFile(context);

			// The printing system is disposed after the export, whether or not ExportToRtf throws.
			using(PrintingSystem ps = CreatePrintingSystem(printable))
			    ps.ExportToRtf(destFile, (RtfExportOptions)ExpandOptions(context));
		}

		/// <summary>
		/// Assigns another Task to this instance.
		/// </summary>
		/// <param name="task">Task to assign.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Assign(Task task)
		{
			// Base settings are copied first; options are only copied when the source is also an
			// RTF export task, so other export tasks leave the current RTF options unchanged.
			base.Assign(task);
			if(task is ExportToRtfTask)
				_Options.Assign(((ExportToRtfTask)task)._Options);
		}
	}
}
