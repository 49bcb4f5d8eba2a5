// Stand-in for the export options of DevExpress.XtraPrinting (DevExpress WinForms suite): the option
// classes, their enums and the property-grid converters that the export tasks use. TableExportWriter
// reads them when it writes each format.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace DevExpress.XtraPrinting
{
    public enum ExportTarget { Xls, Xlsx, Html, Mht, Pdf, Text, Csv, Rtf, Image, Xps }
    public enum TextExportMode { Value, Text }
    public enum HtmlExportMode { SingleFile, SingleFilePageByPage, DifferentFiles }
    public enum RtfExportMode { SingleFile, SingleFilePageByPage }
    public enum ImageExportMode { SingleFile, SingleFilePageByPage, DifferentFiles }
    public enum PdfJpegImageQuality { Lowest, Low, Medium, High, Highest }
    public enum ChangingPermissions { None, InsertingDeletingRotating, FillingSigning, CommentingFillingSigning, AnyExceptExtractingPages }
    public enum PrintingPermissions { None, LowResolution, HighResolution }

    /// <summary>Base of all option sets: Assign copies every settable property, and nested option sets deeply.</summary>
    public partial class ExportOptionsBase
    {
        public virtual void Assign(ExportOptionsBase source)
        {
            if (source == null || !GetType().IsInstanceOfType(source) && !source.GetType().IsInstanceOfType(this)) return;
            Type common = GetType().IsInstanceOfType(source) ? GetType() : source.GetType();
            foreach (PropertyInfo p in common.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.GetIndexParameters().Length > 0) continue;
                if (typeof(ExportOptionsBase).IsAssignableFrom(p.PropertyType))
                    ((ExportOptionsBase)p.GetValue(this, null)).Assign((ExportOptionsBase)p.GetValue(source, null));
                else if (p.CanWrite)
                    p.SetValue(this, p.GetValue(source, null), null);
            }
        }
    }

    public partial class PageByPageExportOptionsBase : ExportOptionsBase
    {
        public string PageRange { get; set; } = "";
    }

    public partial class PdfDocumentOptions : ExportOptionsBase
    {
        public string Author { get; set; } = "";
        public string Keywords { get; set; } = "";
        public string Subject { get; set; } = "";
        public string Title { get; set; } = "";
    }

    public partial class PdfPermissionsOptions : ExportOptionsBase
    {
        public ChangingPermissions ChangingPermissions { get; set; }
        public bool EnableCopying { get; set; }
        public bool EnableScreenReaders { get; set; } = true;
        public PrintingPermissions PrintingPermissions { get; set; }
    }

    public partial class PdfPasswordSecurityOptions : ExportOptionsBase
    {
        public string OpenPassword { get; set; } = "";
        public string PermissionsPassword { get; set; } = "";
        public PdfPermissionsOptions PermissionsOptions { get; } = new PdfPermissionsOptions();
    }

    public partial class PdfExportOptions : PageByPageExportOptionsBase
    {
        public bool ConvertImagesToJpeg { get; set; } = true;
        public bool Compressed { get; set; } = true;
        public PdfJpegImageQuality ImageQuality { get; set; } = PdfJpegImageQuality.Highest;
        public string NeverEmbeddedFonts { get; set; } = "";
        public PdfDocumentOptions DocumentOptions { get; } = new PdfDocumentOptions();
        public PdfPasswordSecurityOptions PasswordSecurityOptions { get; } = new PdfPasswordSecurityOptions();
    }

    public partial class HtmlExportOptionsBase : PageByPageExportOptionsBase
    {
        public string CharacterSet { get; set; } = "utf-8";
        public HtmlExportMode ExportMode { get; set; }
        public Color PageBorderColor { get; set; } = Color.Black;
        public int PageBorderWidth { get; set; } = 1;
        public bool RemoveSecondarySymbols { get; set; }
        public string Title { get; set; } = "Document";
    }

    public partial class HtmlExportOptions : HtmlExportOptionsBase { }
    public partial class MhtExportOptions : HtmlExportOptionsBase { }

    public partial class RtfExportOptions : PageByPageExportOptionsBase
    {
        public RtfExportMode ExportMode { get; set; }
        public bool ExportWatermarks { get; set; } = true;
    }

    public partial class TextExportOptionsBase : ExportOptionsBase
    {
        public Encoding Encoding { get; set; } = Encoding.UTF8;
        public bool QuoteStringsWithSeparators { get; set; }
        public string Separator { get; set; } = "\t";
        public TextExportMode TextExportMode { get; set; } = TextExportMode.Text;
    }

    public partial class TextExportOptions : TextExportOptionsBase
    {
        public TextExportOptions() { }
        public TextExportOptions(string separator, Encoding encoding, TextExportMode textExportMode)
        {
            Separator = separator;
            Encoding = encoding;
            TextExportMode = textExportMode;
        }
    }

    public partial class CsvExportOptions : TextExportOptionsBase
    {
        public CsvExportOptions() { Separator = ","; QuoteStringsWithSeparators = true; }
    }

    public partial class XlsExportOptionsBase : ExportOptionsBase
    {
        public string SheetName { get; set; } = "Sheet1";
        public bool ShowGridLines { get; set; }
        public TextExportMode TextExportMode { get; set; }
        public bool ExportHyperlinks { get; set; } = true;
    }

    public partial class XlsExportOptions : XlsExportOptionsBase
    {
        public bool Suppress65536RowsWarning { get; set; }
        public bool Suppress256ColumnsWarning { get; set; }
    }

    public partial class XlsxExportOptions : XlsExportOptionsBase { }
    public partial class XpsExportOptions : PageByPageExportOptionsBase { }

    public partial class ImageExportOptions : PageByPageExportOptionsBase
    {
        public ImageExportMode ExportMode { get; set; }
        public ImageFormat Format { get; set; } = ImageFormat.Png;
        public Color PageBorderColor { get; set; } = Color.Black;
        public int PageBorderWidth { get; set; } = 1;
        public int Resolution { get; set; } = 96;
    }
}

namespace DevExpress.XtraPrinting.Native
{
    /// <summary>Shows an encoding by its name and lists the machine's encodings.</summary>
    public partial class EncodingConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType); }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) { return destinationType == typeof(string) || base.CanConvertTo(context, destinationType); }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string s = value as string;
            if (s == null) return base.ConvertFrom(context, culture, value);
            EncodingInfo info = Encoding.GetEncodings().FirstOrDefault(e => e.DisplayName == s);
            return info != null ? info.GetEncoding() : Encoding.GetEncoding(s);
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            Encoding e = value as Encoding;
            if (destinationType == typeof(string) && e != null) return e.WebName;
            return base.ConvertTo(context, culture, value, destinationType);
        }
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(Encoding.GetEncodings().Select(e => e.GetEncoding()).ToArray());
        }
    }

    /// <summary>Lists the image formats an image export can write.</summary>
    public partial class PSImageFormatConverter : ImageFormatConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new[] { ImageFormat.Bmp, ImageFormat.Emf, ImageFormat.Wmf, ImageFormat.Gif, ImageFormat.Jpeg, ImageFormat.Png, ImageFormat.Tiff, ImageFormat.Exif });
        }
    }

    /// <summary>Lists the usual HTML character sets.</summary>
    public partial class CharSetConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new[] { "utf-8", "utf-16", "us-ascii", "iso-8859-1", "iso-8859-2", "iso-8859-5", "windows-1250", "windows-1251", "windows-1252", "koi8-r" });
        }
    }
}
