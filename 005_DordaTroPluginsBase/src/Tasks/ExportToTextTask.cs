/*
 * Exports a printable source to a plain text file through a DevExpress printing system. Its
 * settings are stored in one TextExportOptions object, which the Encoding,
 * QuoteStringsWithSeparators and Separator properties forward to. ExportToFile gets the output
 * file name from CleanupOutputFile, builds a printing system for the printable, and exports with a
 * copy of the settings from ExpandOptions.
 */
namespace DordaTro.Plugins.Base.Tasks
{
  using System.ComponentModel;
  using System.Drawing.Design;
  using DevExpress.XtraPrinting;
  using DordaTro.DataStorage;
  using System.Text;

  /// <summary>
  /// Exports data to txt file.
  /// </summary>
  public class ExportToTextTask : ExportTask
  {
    #region Protected members

    /// <summary>
    /// Stored settings that the forwarding properties need in place from construction on. Exports
    /// use a copy of this object rather than the object itself.
    /// </summary>
    protected TextExportOptions _Options;

    public ExportToTextTask()
    {
        _Options = new TextExportOptions();
    }

    #endregion


    #region Public members

    /// <summary>
    /// Returns name of the <see cref="Task"/>.
    /// </summary>
    public override string Name
    {
      get { return "Export to Text"; }
    }

    /// <summary>
    /// Returns description of the <see cref="Task"/>.
    /// </summary>
    public override string Description
    {
      get { return "Export to Text."; }
    }

    public override string OutputFileNameTitle
    {
      get { return "Export to text"; }
    }

    public override string OutputFileNameFilter
    {
      get { return "Text files (*.txt)|*.txt|All files (*.*)|*.*"; }
    }

    public override string OutputFileDefaultExt
    {
      get { return "txt"; }
    }

    [XmlStorageProperty]
    [Category("Options")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [TypeConverter(typeof(DevExpress.XtraPrinting.Native.EncodingConverter))]
    [Description("Encoding of the text-based file to which a is exported.")]
    public Encoding Encoding
    {
      get { return _Options.Encoding; }
      set { _Options.Encoding = value; }
    }

    [TypeConverter(typeof(QuoteStringsWithSeparatorsConverter))]
    [XmlStorageProperty]
    [DisplayName("Quote strings with separators")]
    [Category("Options")]
    [Description("Value indicating whether a string with separators should be placed in quotation marks when a document is exported to a Text-based file.")]
    public bool QuoteStringsWithSeparators
    {
      get { return _Options.QuoteStringsWithSeparators; }
      set { _Options.QuoteStringsWithSeparators = value; }
    }

    [Description("Symbol(s) to separate text elements when a document is exported to a Text-based file.")]
    [XmlStorageProperty]
    [Localizable(true)]
    [Category("Options")]
    [RefreshProperties(RefreshProperties.Repaint)]
    public string Separator
    {
      get { return _Options.Separator; }
      set { _Options.Separator = value; }
    }

    /// <summary>
    /// Unlike the MHT task, no text is expanded from the context here. The copy only keeps a run
    /// from sharing the stored object, and a subclass can override this method to adjust per-run
    /// settings.
    /// </summary>
    public virtual TextExportOptions ExpandOptions(TaskExecutionContext context)
    {
      TextExportOptions options = new TextExportOptions();
      options.Assign(_Options);
      return options;
    }

    public override void ExportToFile(TaskExecutionContext context, IPrintable printable)
    {
      string fileName = CleanupOutputFile(context);
      // The printing system is disposed after the export ends, whether normally or by exception.
      using (PrintingSystem printingSystem = CreatePrintingSystem(printable))
      {
        TextExportOptions options = ExpandOptions(context);
        printingSystem.ExportToText(fileName, options);
      }
    }

    public override void Assign(Task task)
    {
      base.Assign(task);
      // Copies settings only from another text export task. Other task types leave the current
      // options unchanged after base.Assign.
      if (task is ExportToTextTask)
        _Options.Assign(((ExportToTextTask)task)._Options);
    }

    #endregion
  }
}
