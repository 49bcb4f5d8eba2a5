#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Xml.Serialization;
using DevExpress.XtraPrinting;
using DordaTro.DataStorage;

#endregion

namespace DordaTro.Plugins.Base.Tasks
{
	/// <summary>
	///		Base task for reports export.
	/// </summary>
	public class ExportTask : Task
	{
		#region Private Members

		private string _outputFileName;
		private bool _overwriteOutputFile;

		#endregion

		#region Constructors and Initializer

		/// <summary>
		///		Initializes a new instance of the <see cref="ExportTask"/> class.
		/// </summary>
		public ExportTask()
		{
		}

		#endregion

		#region Public Properties

		/// <summary>
		///		Gets or sets the output file name.
		/// </summary>
		[XmlStorageProperty,
		Category("Output"),
		DisplayName("Output file name"),
		Description("Output file name."),
		Editor(typeof(OutputFileNameEditor), typeof(UITypeEditor))]
		public string OutputFileName
		{
			get { return _outputFileName; }
			set { _outputFileName = value; }
		}

		/// <summary>
		///		Gets or sets a value indicating whether output file should be overwritten.
		/// </summary>
		/// <value>The overwrite.</value>
		[XmlStorageProperty,
		Category("Output"),
		DisplayName("Overwrite"),
		Description("Overwrite output file if one already exists.")]
		public bool OverwriteOutputFile
		{
			get { return _overwriteOutputFile; }
			set { _overwriteOutputFile = value; }
		}

		/// <summary>
		///		Gets a title displayed in the export file save dialog.
		/// </summary>
		/// <value>The output file name title.</value>
		[Browsable(false)]
		public virtual string OutputFileNameTitle => "Export";

		/// <summary>
		///		Gets a filter displayed in the export file save dialog.
		/// </summary>
		/// <value>The output file name filter.</value>
		[Browsable(false)]
		public virtual string OutputFileNameFilter => "All files (*.*)|*.*";

		/// <summary>
		///		Gets extension appended by default to the export file name.
		/// </summary>
		[Browsable(false)]
		public virtual string OutputFileDefaultExt => string.Empty;

		#endregion

		#region Public Methods

		/// <summary>
		///		Copies the settings of the specified task into the current instance.
		/// </summary>
		/// <param name="task">The source task.</param>
		public override void Assign(Task task)
		{
			base.Assign(task);

			// Base settings are always copied; the output name and overwrite flag are copied only
			// when the source is also an ExportTask.
			if (!(task is ExportTask))
				return;

			var exportTask = (ExportTask)task;

			_outputFileName = exportTask._outputFileName;

			_overwriteOutputFile = exportTask._overwriteOutputFile;
		}

		/// <summary>
		///		Expands the output file path into valid full path.
		/// </summary>
		/// <param name="context">The context.</param>
		public string ExpandOutputFileName(TaskExecutionContext context)
		{
			var result = OutputFileName;

			// Defines are replaced before the rooted check, so a placeholder can expand to an
			// absolute path and skip the project folder.
			result = ReplaceDefinesInLine(result, context.Defines);

			// Rooted paths are returned as they are, even when a project is available.
			if (Path.IsPathRooted(result))
				return result;

			// Without a template, file or project, a relative path is returned unchanged and file
			// APIs resolve it against the process current directory.
			if (Template != null && Template.File != null && Template.File.Project != null)
			{
				var projectDir = Template.File.Project.BinDirectory;
				result = Path.Combine(projectDir, result);
			}

			return result;
		}

		/// <summary>
		///		Cleans up the output file.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <returns>Path to the output file.</returns>
		public string CleanupOutputFile(TaskExecutionContext context)
		{
			var result = ExpandOutputFileName(context);

			// A null or empty expanded name skips the existence check and is returned as it is.
			if (!string.IsNullOrEmpty(result) && File.Exists(result))
			{
				if (OverwriteOutputFile)
					File.Delete(result);

				// The file is checked again after the delete, so a file that survived deletion
				// gets a different error from one kept because overwrite is off.
				if (File.Exists(result))
				{
					if (OverwriteOutputFile)
						throw new Exception("Output file cannot be deleted.");
					else
						throw new Exception("Output file already exists.");
				}
			}

			return result;
		}

		/// <summary>
		///		Creates new instance of <see cref="PrintingSystem"/> and <see cref="PrintableComponentLink"/> components.
		/// </summary>
		/// <param name="printable">Printable object.</param>
		/// <returns>Printing system.</returns>
		/// <remarks>Synchronized with lock on static object.</remarks>
		protected virtual PrintingSystem CreatePrintingSystem(IPrintable printable)
		{
			// The shared static lock allows only one document to be created at a time across all
			// tasks that use it.
			lock (Task.LockObject)
			{
				var ps = new PrintingSystem();

				var link = new PrintableComponentLink(ps);
				link.Component = printable;
				ps.Links.Add(link);
				// The document is built before returning. The caller owns the printing system and
				// must dispose it.
				link.CreateDocument(ps);

				return ps;
			}
		}

		/// <summary>
		///		Exports <see cref="XtraReport"/> to file.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="printable"><see cref="IPrintable"/> object to export.</param>
		public virtual void ExportToFile(TaskExecutionContext context, IPrintable printable)
		{
		}

		#endregion
	}
}
