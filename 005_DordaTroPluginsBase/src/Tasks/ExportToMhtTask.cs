/*
 * Exports a printable source to a single MHT file through a DevExpress printing system. Its export
 * settings live in one MhtExportOptions object, and every public option property reads and writes
 * that object directly. When run, ExportToFile takes the output file name from CleanupOutputFile,
 * builds a printing system for the printable, and passes it a per-run copy of the settings from
 * ExpandOptions. In that copy, the title has defines from the execution context substituted.
 * Assign copies the base task state and, when the source is also an MHT export task, its stored
 * settings.
 */
namespace DordaTro.Plugins.Base.Tasks
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Drawing.Design;
  using DevExpress.XtraPrinting;
  using DevExpress.XtraPrinting.Native;
  using DordaTro.DataStorage;

  /// <summary>
  /// Exports data to MHT file.
  /// </summary>
  public class ExportToMhtTask : ExportTask
  {
    #region Protected members

    /// <summary>
    /// Holds the settings as configured. Each option property below forwards to it, so it must
    /// exist before any property is read or set. It is never handed to the export itself, only
    /// copied.
    /// </summary>
    protected MhtExportOptions _Options;

    public ExportToMhtTask()
    {
        _Options = new MhtExportOptions();
    }

    #endregion


    #region Public members

    /// <summary>
    /// Returns name of the <see cref="Task"/>.
    /// </summary>
    public override string Name
    {
      get { return "Export to MHT"; }
    }

    /// <summary>
    /// Returns description of the <see cref="Task"/>.
    /// </summary>
    public override string Description
    {
      get { return "Export to MHT."; }
    }

    public override string OutputFileNameTitle
    {
      get { return "Export to MHT"; }
    }

    public override string OutputFileNameFilter
    {
      // Filter string for a file dialog, where display text and pattern alternate around the pipe
      // characters. This gives one MHT entry and one all-files entry.
      get { return "MHT files (*.mht)|*.mht|All files (*.*)|*.*"; }
    }

    public override string OutputFileDefaultExt
    {
      get { return "mht"; }
    }

    /// <summary>
    /// A character set of the MHT file.
    /// </summary>
    [DefaultValue("utf-8")]
    [XmlStorageProperty]
    [Category("Options")]
    [Localizable(true)]
    [DisplayName("Character set")]
    [Description("Encoding name used when exporting a document to HTML.")]
    [TypeConverter(typeof(CharSetConverter))]
    public string CharacterSet
    {
      // Reads and writes go straight to the options object, so a change is seen by the next
      // ExpandOptions call and by Assign.
      get { return _Options.CharacterSet; }
      set { _Options.CharacterSet = value; }
    }

    [DisplayName("Export mode")]
    [RefreshProperties(RefreshProperties.Repaint)]
    [XmlStorageProperty]
    [Description("Value indicating how a document is exported to HTML.")]
    [Category("Options")]
    public HtmlExportMode ExportMode
    {
      get { return _Options.ExportMode; }
      set { _Options.ExportMode = value; }
    }

    [DisplayName("Page border color")]
    [XmlStorageProperty]
    [Description("Color of page borders when a document is exported to HTML page-by-page.")]
    [TypeConverter(typeof(HtmlPageBorderColorConverter))]
    [Category("Options")]
    public Color PageBorderColor
    {
      get { return _Options.PageBorderColor; }
      set { _Options.PageBorderColor = value; }
    }

    [DisplayName("Page border width")]
    [Description("Width (in pixels) of page borders when a document is exported to HTML page-by-page.")]
    [XmlStorageProperty]
    [Category("Options")]
    [DefaultValue(1)]
    [TypeConverter(typeof(HtmlPageBorderWidthConverter))]
    public int PageBorderWidth
    {
      get { return _Options.PageBorderWidth; }
      set { _Options.PageBorderWidth = value; }
    }

    [TypeConverter(typeof(HtmlPageRangeConverter))]
    [XmlStorageProperty]
    [Category("Options")]
    [DisplayName("Page range")]
    [Description("Range of pages to be exported.")]
    public string PageRange
    {
      get { return _Options.PageRange; }
      set { _Options.PageRange = value; }
    }

    [Description("Value indicating whether secondary symbols should be removed from the resulting HTML file, to reduce its size.")]
    [Category("Options")]
    [DefaultValue(false)]
    [XmlStorageProperty]
    [DisplayName("Remove secondary symbols")]
    public bool RemoveSecondarySymbols
    {
      get { return _Options.RemoveSecondarySymbols; }
      set { _Options.RemoveSecondarySymbols = value; }
    }

    [Description("Title of the created HTML file.")]
    [Category("Options")]
    [XmlStorageProperty]
    [DefaultValue("Document")]
    [Localizable(true)]
    public string Title
    {
      get { return _Options.Title; }
      set { _Options.Title = value; }
    }

    /// <summary>
    /// Builds a fresh copy of the stored settings and replaces defines only in the copy's title.
    /// The stored title template keeps its placeholders, so it can be expanded again on the next
    /// run with different defines. Only Title is expanded; the other settings pass through
    /// unchanged.
    /// </summary>
    public virtual MhtExportOptions ExpandOptions(TaskExecutionContext context)
    {
      MhtExportOptions options = new MhtExportOptions();
      options.Assign(_Options);
      options.Title = Task.ReplaceDefinesInLine(_Options.Title, context.Defines);
      return options;
    }

    public override void ExportToFile(TaskExecutionContext context, IPrintable printable)
    {
      string fileName = CleanupOutputFile(context);
      // The printing system is disposed once the export returns or throws.
      using (PrintingSystem printingSystem = CreatePrintingSystem(printable))
        printingSystem.ExportToMht(fileName, ExpandOptions(context));
    }

    public override void Assign(Task task)
    {
      base.Assign(task);
      // Settings are copied only between tasks of this type. From any other task only the base
      // state is taken, and the current options stay as they are.
      if (task is ExportToMhtTask)
        _Options.Assign(((ExportToMhtTask)task)._Options);
    }

    #endregion
  }
}
