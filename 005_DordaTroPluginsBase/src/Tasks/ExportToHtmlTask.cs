#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DordaTro.DataStorage;

#endregion

namespace DordaTro.Plugins.Base.Tasks
{
	/// <summary>
	///		Task for HTML export report.
	/// </summary>
	public class ExportToHtmlTask : ExportTask
	{
		#region Protected Members

		/// <summary>
		/// Every persisted option property reads and writes through this object and has no field of
		/// its own.
		/// </summary>
		protected HtmlExportOptions _Options;

		public ExportToHtmlTask()
		{
			_Options = new HtmlExportOptions();
		}

		#endregion

		#region Public Properties

		/// <summary>
		///		Gets the task name.
		/// </summary>
		/// <value>The name.</value>
		public override string Name => "Export to HTML";

		/// <summary>
		///		Gets the task description.
		/// </summary>
		/// <value>The description.</value>
		public override string Description => "Export to HTML.";

		/// <summary>
		///		Gets a title displayed in the export file save dialog.
		/// </summary>
		/// <value>The output file name title.</value>
		public override string OutputFileNameTitle => "Export to HTML";

		/// <summary>
		///		Gets a filter displayed in the export file save dialog.
		/// </summary>
		/// <value>The output file name filter.</value>
		public override string OutputFileNameFilter => "Html files (*.htm;*.html)|*.htm;*.html|All files (*.*)|*.*";

		/// <summary>
		///		Gets extension appended by default to the export file name.
		/// </summary>
		public override string OutputFileDefaultExt => "html";

		/// <summary>
		/// Value indicating the character set that should be used.
		/// </summary>
		[XmlStorageProperty,
		Category("Options"),
		DisplayName("Character set"),
		TypeConverter(typeof(CharSetConverter)),
		DefaultValue("utf-8"),
		Localizable(true),
		Description("Encoding name used when exporting a document to HTML.")]
		public string CharacterSet
		{
			get
			{
				// DefaultValue on these properties only affects the designer and serialization.
				// The value actually used comes from this options object.
				return _Options.CharacterSet;
			}
			set
			{
				_Options.CharacterSet = value;
			}
		}
		/// <summary>
		/// Value indicating how a document is exported to HTML.
		/// </summary>
		[XmlStorageProperty,
		Category("Options"),
		DisplayName("Export mode"),
		RefreshProperties(RefreshProperties.Repaint),
		Description("Value indicating how a document is exported to HTML.")]
		public HtmlExportMode ExportMode
		{
			get
			{
				return _Options.ExportMode;
			}
			set
			{
				_Options.ExportMode = value;
			}
		}
		/// <summary>
		/// Color of page borders when a document is exported to HTML page-by-page.
		/// </summary>
		[XmlStorageProperty,
		Category("Options"),
		DisplayName("Page border color"),
		TypeConverter(typeof(HtmlPageBorderColorConverter)),
		Description("Color of page borders when a document is exported to HTML page-by-page.")]
		public Color PageBorderColor
		{
			get
			{
				return _Options.PageBorderColor;
			}
			set
			{
				_Options.PageBorderColor = value;
			}
		}
		/// <summary>
		/// Width (in pixels) of page borders when a document is exported to HTML page-by-page.
		/// </summary>
		[XmlStorageProperty,
		Category("Options"),
		DisplayName("Page border width"),
		TypeConverter(typeof(HtmlPageBorderWidthConverter)),
		DefaultValue(1),
		Description("Width (in pixels) of page borders when a document is exported to HTML page-by-page.")]
		public int PageBorderWidth
		{
			get
			{
				return _Options.PageBorderWidth;
			}
			set
			{
				_Options.PageBorderWidth = value;
			}
		}
		/// <summary>
		/// Range of pages to be exported.
		/// </summary>
		[XmlStorageProperty,
		Category("Options"),
		DisplayName("Page range"),
		TypeConverter(typeof(HtmlPageRangeConverter)),
		Description("Range of pages to be exported.")]
		public string PageRange
		{
			get
			{
				return _Options.PageRange;
			}
			set
			{
				// The range string is stored and passed to the exporter without any checks here.
				_Options.PageRange = value;
			}
		}
		/// <summary>
		/// Value indicating whether secondary symbols should be removed from the resulting HTML file, to reduce its size.
		/// </summary>
		[XmlStorageProperty,
		Category("Options"),
		DisplayName("Remove secondary symbols"),
		DefaultValue(false),
		Description("Value indicating whether secondary symbols should be removed from the resulting HTML file, to reduce its size.")]
		public bool RemoveSecondarySymbols
		{
			get
			{
				return _Options.RemoveSecondarySymbols;
			}
			set
			{
				_Options.RemoveSecondarySymbols = value;
			}
		}
		/// <summary>
		/// Title of the created HTML file.
		/// </summary>
		[XmlStorageProperty,
		Category("Options"),
		DefaultValue("Document"),
		Localizable(true),
		Description("Title of the created HTML file.")]
		public string Title
		{
			get
			{
				return _Options.Title;
			}
			set
			{
				_Options.Title = value;
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		///		Expands options, replaces defines in options and returns valid html export options object.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <returns>Html export options.</returns>
		public virtual HtmlExportOptions ExpandOptions(TaskExecutionContext context)
		{
			HtmlExportOptions result = null;

			result = new HtmlExportOptions();

			// The stored options are copied so that expanding defines never changes the task's
			// saved settings between runs.
			result.Assign(_Options);

			// Only Title gets define replacement. The character set, page range and other options
			// are passed literally.
			result.Title = ReplaceDefinesInLine(_Options.Title, context.Defines);

			return result;
		}

		/// <summary>
		///		Copies the settings of the specified task into the current instance.
		/// </summary>
		/// <param name="task">The source task.</param>
		public override void Assign(Task task)
		{
			base.Assign(task);

			// HTML options are copied only from another HTML task. Any other task contributes just
			// the base output settings.
			if (!(task is ExportToHtmlTask))
				return;

			// Options are copied into the existing object, so property accessors keep pointing at
			// the same instance.
			_Options.Assign(((ExportToHtmlTask) task)._Options);
		}

		/// <summary>
		///		Exports <see cref="XtraReport"/> to file.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="printable"><see cref="IPrintable"/> object to export.</param>
		public override void ExportToFile(TaskExecutionContext context, IPrintable printable)
		{
			// Cleanup runs before the document is built, so an existing file that must not be
			// overwritten fails the task without rendering the report.
			var outputFileName = CleanupOutputFile(context);

			// The using block disposes the printing system after export, even when the export
			// throws.
			using (var ps = CreatePrintingSystem(printable))
			{
				// Options are expanded for each export, so the title reflects the defines of this
				// execution context.
				var options = ExpandOptions(context);

				ps.ExportToHtml(outputFileName, options);
			}
		}

		#endregion
	}
}
