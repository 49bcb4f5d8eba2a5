using System.ComponentModel;
using Alsing.SourceCode;
using System.Reflection;
using DevExpress.XtraReports.Design;
using System.Drawing;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.XtraReports;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Serialization;
using DevExpress.XtraReports.UI;
using DordaTro.Common;
using DordaTro.Dialogs;

namespace DordaTro.Plugins.Base
	{
	/// <summary>
	/// Report control showing syntax highlighted text
	/// </summary>
	[DesignerAttribute(typeof(XRSyntaxTextDesigner))]
	[ToolboxBitmap(typeof(XRSyntaxText))]
	[XRDesignerAttribute("DordaTro.Plugins.Base.XRSyntaxTextDesigner,DordaTro.Plugins.Base")]
	[Description("Syntax edit")]
	[DXDisplayName(typeof(ResourceFinder), "Properties.Resources", "SyntaxTextName", "SyntaxText")]
	[DefaultBindableProperty("Text")]
	[DisplayName("Syntax textbox")]
	public class XRSyntaxText:XRRichText
		{
		/// <summary>
		/// Gets or sets HTML document
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new string Html
			{
			get { return base.Html; }
			set { base.Html = value; }
			}
			
		/// <summary>
		/// Gets or sets RTF document
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Bindable(false)]
		public override string Rtf
			{
			get { return base.Rtf; }
			set { base.Rtf = value; }
			}
		
		/// <summary>
		/// Gets or sets the string that is currently assigned to the syntax text box.
		/// </summary>
		[DescriptionAttribute("Text to highlight syntax.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[BindableAttribute(true)]
		public override string Text
		    {
			// The text lives in the syntax document, not in the base control, so the base text is
			// never read back.
			get { return _syntaxDocument.Text; }
			// Every assignment re-exports the whole document to RTF, so the printed output always
			// follows the text.
			set { _syntaxDocument.Text = value; UpdateRtf(); }
			}
		
		/// <summary>
		/// Gets or sets serialized string and passes it to the Text property.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SerializableString SerializedText
			{
			get { return new SerializableString(Text); }
			// A null wrapper or null value becomes an empty string, so the document never receives
			// null.
			set { Text = value == null ? string.Empty : DordaTro.Common.Utils.NonNullString(value.Value); }
			}
			
		/// <summary>
		/// Specify the text that is displayed in the XRRichTextBase.
		/// </summary>
		[Editor("DevExpress.XtraReports.Design.StringArrayEditor,DevExpress.XtraReports.v9.3", typeof(UITypeEditor))]
		[DescriptionAttribute("Gets or sets the text lines in the XRRichText control.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[SRCategoryAttribute(ReportStringId.CatLayout)]
		public string[] Lines
		    {
			get { return _syntaxDocument.Lines; }
			set
				{
				_syntaxDocument.Lines = value;
				// Lines changes the same document as Text, so both stay in step and the RTF is
				// refreshed the same way.
				UpdateRtf();
				}
		    }
		/// <summary>
		/// Gets or sets the RTF text of the XRRichTextBase object which is going to be serialized.
		/// </summary>
		[DescriptionAttribute("Gets or sets the RTF text of the XRRichTextBase object which is going to be serialized.")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public SerializableString RtfText
			{
			// Always returns null and ignores assignments, so no RTF copy is stored; the control
			// is rebuilt from its text and syntax instead.
			get { return null; }
			set {  }
			}
		/// <summary>		
		/// Returns the name of the XRRichTextBase's property whose value is displayed in the designer.
		/// </summary>
		protected override string DisplayPropertyName
			{
			// Makes the designer show the plain text rather than the RTF markup.
			get { return "Text";}
			}
			
		/// <summary>
		/// Document holding the highlighted text
		/// </summary>
		[Browsable(false)]
		public SyntaxDocument SyntaxDocument
			{
			get { return _syntaxDocument;  }
			}
		
		private SyntaxDocument _syntaxDocument = new SyntaxDocument();
		
		/// <summary>
		/// Creates text edit control
		/// </summary>
		public XRSyntaxText()
			{
			// Initialises the parser from the default syntax value before any text is set, so the
			// first export already uses a parser.
			UpdateSyntax();
			}
		
		/// <summary>
		/// File with definition of highlighted syntax
		/// </summary>
		[DescriptionAttribute("Syntax definition")]
		[DefaultValue(SyntaxHighlighters.SyntaxFile.None)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[SRCategoryAttribute(ReportStringId.CatLayout)]
		public SyntaxHighlighters.SyntaxFile Syntax
			{
			get { return _syntax;  }
			// Changing the syntax re-initialises the parser and re-exports, so the existing text
			// is recoloured at once.
			set { _syntax = value; UpdateSyntax(); }
			}

		private SyntaxDefinition GetParser()
			{
			return SyntaxHighlighters.GetSyntaxDefinition(_syntax);
			}

		private void UpdateRtf()
			{
			// The RTF is regenerated from the document with the current parser colouring and a
			// fixed monospace font; setting Rtf directly is overwritten on the next text or syntax
			// change.
			Rtf = _syntaxDocument.ExportToRTF((Alsing.SourceCode.TextRange)null, "Courier New");
			}

		private void UpdateSyntax()
			{
			var parser = GetParser();
			// Init must run before UpdateRtf, otherwise the export would use the previous syntax
			// definition.
			_syntaxDocument.Parser.Init(parser);
			UpdateRtf();
			}
		internal const string PythiaScriptSyntaxFile = "SyntaxFiles.PythiaScript.syn";
		internal readonly Assembly fAsmbly = typeof(SyntaxEditor).Assembly;
		#region fields
		private SyntaxHighlighters.SyntaxFile _syntax;
		#endregion
		}
	}
