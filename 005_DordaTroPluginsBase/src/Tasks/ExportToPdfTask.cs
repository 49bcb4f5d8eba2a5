/*
 * Configures and runs an export of a printable document to a PDF file through the DevExpress
 * printing system. All settings live in a single PdfExportOptions instance held by the task, and
 * every public setting property reads and writes straight through to that instance or its
 * DocumentOptions and PasswordSecurityOptions sub-objects, so there is no other option state to
 * keep in step. When exporting, ExportToFile takes a fresh copy of those options, substitutes the
 * execution context's defines into the document metadata and password strings, and hands the copy
 * to the printing system. The stored options keep their unexpanded text.
 */
using System;
using System.ComponentModel;
using DordaTro.Common;
using DordaTro.DataStorage;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DordaTro.Plugins.Base.Tasks
{
    /// <summary>
    /// Export task whose user-visible settings are thin wrappers over one PdfExportOptions object,
    /// so adding a setting means adding a property that forwards to the matching option.
    /// </summary>
    public class ExportToPdfTask : ExportTask
    {
        /// <summary>
        /// The only store for this task's settings. It is created once in the constructor and never
        /// replaced, and Assign fills it in place, so references to it stay valid for the task's
        /// lifetime.
        /// </summary>
        protected PdfExportOptions _Options;

        public ExportToPdfTask()
        {
            // Every property accessor below dereferences _Options and its sub-option objects
            // without null checks, so this instance must exist before any property is touched.
            _Options = new PdfExportOptions();
        }
        public override string Name
        {
            get
            {
                return "Export to PDF";
            }
        }
        public override string Description
        {
            get
            {
                return "Export to PDF.";
            }
        }
        public override string OutputFileNameTitle
        {
            get
            {
                return "Export to PDF";
            }
        }
        public override string OutputFileNameFilter
        {
            get
            {
                // Standard file-dialog filter: display text and pattern alternate, separated by
                // '|'. That gives two choices here, PDF files first and then all files.
                return "Adobe PDF files (*.pdf)|*.pdf|All files (*.*)|*.*";
            }
        }
        public override string OutputFileDefaultExt
        {
            get
            {
                // Given without a leading dot.
                return "pdf";
            }
        }
        
        /// <summary>
        /// The DefaultValue attributes in this class only tell designers and serializers which
        /// value counts as the default. The value a new task actually starts with is whatever the
        /// new PdfExportOptions holds.
        /// </summary>
        [ XmlStorageProperty()]
        [DefaultValue(true)]
        [Category("Options")]
        [DisplayName("Convert images to JPEG")]
        [Description("Wherer images should be converted to JPEG.")]
        public bool ConvertImagesToJpeg
        {
            get
            {
                return _Options.ConvertImagesToJpeg;
            }
            set
            {
                _Options.ConvertImagesToJpeg = value;
            }
        }
        
        /// <summary>
        /// Virtual, so a subclass can change how the range string is stored or read. The text is
        /// passed through as-is and is not expanded with defines at export time.
        /// </summary>
        [XmlStorageProperty()]
        [DefaultValue("")]
        [Category("Options")]
        [DisplayName("Page range")]
        [Description("Range of pages to be exported.")]
        public virtual string PageRange
        {
            get
            {
                return _Options.PageRange;
            }
            set
            {
                _Options.PageRange = value;
            }
        }
        
        [XmlStorageProperty()]
        [DefaultValue(true)]
        [Category("Options")]
        [Description("Value indicating whether the resulting PDF file should be compressed.")]
        public bool Compressed
        {
            get
            {
                return _Options.Compressed;
            }
            set
            {
                _Options.Compressed = value;
            }
        }

        /// <summary>
        /// Unlike its neighbours, this has no DefaultValue attribute, so tools comparing against a
        /// declared default have none to use for it.
        /// </summary>
        [XmlStorageProperty()]
        [Category("Options")]
        [DisplayName("Image quality")]
        [Description("Quality of images in the resulting PDF file.")]
        public PdfJpegImageQuality ImageQuality
        {
            get
            {
                return _Options.ImageQuality;
            }
            set
            {
                _Options.ImageQuality = value;
            }
        }

        /// <summary>
        /// Forwarded verbatim. ExpandOptions does not run define substitution on this string.
        /// </summary>
        [XmlStorageProperty()]
        [DefaultValue("")]
        [Category("Options")]
        [DisplayName("Never embedded fonts")]
        [Description("Semicolon-delimited string of values with the font names which should not be embedded in the resulting PDF file.")]
        public string NeverEmbeddedFonts
        {
            get
            {
                return _Options.NeverEmbeddedFonts;
            }
            set
            {
                _Options.NeverEmbeddedFonts = value;
            }
        }

        /// <summary>
        /// Holds the raw text, which may contain define references. These are resolved only in
        /// ExpandOptions at export time, so reading this property back returns the unexpanded form.
        /// </summary>
        [XmlStorageProperty()]
        [DefaultValue("")]
        [Category("Document")]
        [Description("Name to be added as an Author property of the resulting PDF file.")]
        [Localizable(true)]
        public string Author
        {
            get
            {
                return _Options.DocumentOptions.Author;
            }
            set
            {
                _Options.DocumentOptions.Author = value;
            }
        }

        [XmlStorageProperty()]
        [DefaultValue("")]
        [Category("Document")]
        [Description("Name to be added as a Keywords property of the resulting PDF file.")]
        [Localizable(true)]
        public string Keywords
        {
            get
            {
                return _Options.DocumentOptions.Keywords;
            }
            set
            {
                _Options.DocumentOptions.Keywords = value;
            }
        }

        [XmlStorageProperty()]
        [DefaultValue("")]
        [Category("Document")]
        [Description("Name to be added as a Subject property of the resulting PDF file.")]
        [Localizable(true)]
        public string Subject
        {
            get
            {
                return _Options.DocumentOptions.Subject;
            }
            set
            {
                _Options.DocumentOptions.Subject = value;
            }
        }

        [XmlStorageProperty()]
        [DefaultValue("")]
        [Category("Document")]
        [Description("Name to be added as a Title property of the resulting PDF file.")]
        [Localizable(true)]
        public string Title
        {
            get
            {
                return _Options.DocumentOptions.Title;
            }
            set
            {
                _Options.DocumentOptions.Title = value;
            }
        }

        /// <summary>
        /// Both the getter and the setter pass through Utils.NonNullString, so stored and returned
        /// values are normalised the same way. ExpandOptions reads the option directly and does not
        /// go through this getter.
        /// </summary>
        [XmlStorageProperty()]
        [DefaultValue("")]
        [Category("Password")]
        [DisplayName("Open password")]
        [Description("Password for opening the exported PDF document.")]
        public string OpenPassword
        {
            get
            {
                return Utils.NonNullString(_Options.PasswordSecurityOptions.OpenPassword);
            }
            set
            {
                _Options.PasswordSecurityOptions.OpenPassword = Utils.NonNullString(value);
            }
        }        

        /// <summary>
        /// Same normalisation as OpenPassword. This string is also subject to define substitution
        /// at export time.
        /// </summary>
        [XmlStorageProperty()]
        [DefaultValue("")]
        [Category("Password")]
        [DisplayName("Permissions password")]
        [Description("PDF permissions password for the document.")]
        public string PermissionsPassword
        {
            get
            {
                return Utils.NonNullString(_Options.PasswordSecurityOptions.PermissionsPassword);
            }
            set
            {
                _Options.PasswordSecurityOptions.PermissionsPassword = Utils.NonNullString(value);
            }
        }

        /// <summary>
        /// The property shares its name with its enum type. C# resolves ChangingPermissions.None in
        /// the attribute to the enum member, which is why this compiles.
        /// </summary>
        [XmlStorageProperty()]
        [DefaultValue(ChangingPermissions.None)]
        [Category("Password")]
        [DisplayName("Changing permissions")]
        [Description("Document changing permissions.")]
        public ChangingPermissions ChangingPermissions
        {
            get
            {
                return _Options.PasswordSecurityOptions.PermissionsOptions.ChangingPermissions;
            }
            set
            {
                _Options.PasswordSecurityOptions.PermissionsOptions.ChangingPermissions = value;
            }
        }

        /// <summary>
        /// Like the other permission settings, this forwards into
        /// PasswordSecurityOptions.PermissionsOptions rather than to a field of its own.
        /// </summary>
        [XmlStorageProperty()]
        [DefaultValue(false)]
        [Category("Password")]
        [DisplayName("Enable copying")]
        [Description("Permissions for copying the exported PDF document.")]
        public bool EnableCopying
        {
            get
            {
                return _Options.PasswordSecurityOptions.PermissionsOptions.EnableCopying;
            }
            set
            {
                _Options.PasswordSecurityOptions.PermissionsOptions.EnableCopying = value;
            }
        }

        [XmlStorageProperty()]
        [DefaultValue(true)]
        [Category("Password")]
        [DisplayName("Enable screen readers")]
        [Description("Permissions for screen readers access to the exported PDF document.")]
        public bool EnableScreenReaders
        {
            get
            {
                return _Options.PasswordSecurityOptions.PermissionsOptions.EnableScreenReaders;
            }
            set
            {
                _Options.PasswordSecurityOptions.PermissionsOptions.EnableScreenReaders = value;
            }
        }

        /// <summary>
        /// Stored alongside the other permission options and copied into the export options
        /// unchanged.
        /// </summary>
        [XmlStorageProperty()]
        [DefaultValue(PrintingPermissions.None)]
        [Category("Password")]
        [DisplayName("Printing permissions")]
        [Description("Document printing permissions.")]
        public PrintingPermissions PrintingPermissions
        {
            get
            {
                return _Options.PasswordSecurityOptions.PermissionsOptions.PrintingPermissions;
            }
            set
            {
                _Options.PasswordSecurityOptions.PermissionsOptions.PrintingPermissions = value;
            }
        }

        /// <summary>
        /// Builds the options for one export without mutating the task. Each call starts from a new
        /// object, so exports run with different defines each expand from the original text. For
        /// example, if Title holds a define reference that context.Defines maps, the returned copy
        /// carries the substituted title while _Options still holds the reference. Only the six
        /// strings below are expanded. The method is virtual so subclasses can expand more.
        /// </summary>
        public virtual PdfExportOptions ExpandOptions(TaskExecutionContext context)
        {
            PdfExportOptions options = new PdfExportOptions();
            // Copies every setting first, so the following lines only need to overwrite the
            // strings that take define substitution.
            options.Assign(_Options);
            options.DocumentOptions.Author = ReplaceDefinesInLine(_Options.DocumentOptions.Author, context.Defines);
            options.DocumentOptions.Keywords = ReplaceDefinesInLine(_Options.DocumentOptions.Keywords, context.Defines);
            options.DocumentOptions.Subject = ReplaceDefinesInLine(_Options.DocumentOptions.Subject, context.Defines);
            options.DocumentOptions.Title = ReplaceDefinesInLine(_Options.DocumentOptions.Title, context.Defines);
            options.PasswordSecurityOptions.OpenPassword = ReplaceDefinesInLine(_Options.PasswordSecurityOptions.OpenPassword, context.Defines);
            options.PasswordSecurityOptions.PermissionsPassword = ReplaceDefinesInLine(_Options.PasswordSecurityOptions.PermissionsPassword, context.Defines);
            return options;
        }
        /// <summary>
        /// Gets the target path from CleanupOutputFile before any rendering starts. The options are
        /// expanded per call, using this context's defines.
        /// </summary>
        public override void ExportToFile(TaskExecutionContext context, IPrintable printable)
        {
            string outputFileName = CleanupOutputFile(context);
            // The using block disposes the printing system even if the PDF export throws.
            using (PrintingSystem ps = CreatePrintingSystem(printable))
            {
                ps.ExportToPdf(outputFileName, ExpandOptions(context));
            }
        }
        /// <summary>
        /// The base part is always copied. The PDF options are copied only when the source is an
        /// ExportToPdfTask or a subclass, so assigning from a different export type leaves this
        /// task's PDF settings untouched. The existing _Options instance is filled in place rather
        /// than the reference being shared.
        /// </summary>
        public override void Assign(Task task)
        {
            base.Assign(task);
            if (task is ExportToPdfTask)
                _Options.Assign(((ExportToPdfTask)task)._Options);
        }
    }
}
