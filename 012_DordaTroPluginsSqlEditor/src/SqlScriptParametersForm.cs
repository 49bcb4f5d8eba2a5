/*
 * Holds the SQL editor's settings as a property-grid-editable object: appearance and behaviour
 * options plus a list of per-syntax highlighter parameters. Properties tagged XmlStorageProperty
 * are the ones marked for storage. Update() makes the Syntaxes list match the syntax definitions
 * SyntaxHighlighters currently provides, and PrepareForEditing runs it before the object is
 * edited. Once Initialize() has been called, each UpdateSyntax event loads a fresh instance and
 * pushes its matching highlighter parameters onto the definition carried by the event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alsing.SourceCode;
using Alsing.Windows.Forms.SyntaxBox;
using DordaTro.Common;
using DordaTro.DataStorage;
using DordaTro.Dialogs;
using DordaTro.Plugins.Base;

namespace DordaTro.Plugins.SqlEditor
{
    /// <summary>
    /// A named subclass exists so the TypeConverter attribute can be attached to the list type,
    /// which a plain generic List&lt;T&gt; cannot carry.
    /// </summary>
    [TypeConverter(typeof(ListTypeConverter))]
    public class SyntaxList : List<SyntaxHighlighterParameters>
    {

    }
    
    public class SqlScriptParametersObject : ParametersObject
    {
        /// <summary>
        /// Call this once at startup; each further call adds another subscription, so the static
        /// handler would then run once per call for every event.
        /// </summary>
        public static void Initialize()
        {
            SyntaxHighlighters.UpdateSyntax += UpdateSyntaxDefinition;
        }

        public override string Name
        {
            get { return "SqlScript"; }
        }

        public override string DisplayName
        {
            get { return "SQL Script"; }
        }
        #region Appearance
        
        private bool _showLineNumbers;
        private bool _showTabGuides;
        private bool _showWhitespace;
        private bool _showScopeIndicator;
        private bool _splitView;
        /// <summary>
        /// The initializers for _showGutterMargin, _gutterWidth, _tabSize, _smoothScroll, _folding,
        /// _highLightActiveLine and _highLightedLineColor must match the DefaultValue attributes on
        /// their properties. Otherwise a property grid shows the untouched value as changed, and
        /// Reset sets a different value.
        /// </summary>
        private bool _showGutterMargin = true;
        private int _gutterWidth = 19;
        private bool _showEOLMarker;
        private int _tabSize = 4;
        private bool _tabsToSpaces;


        [Category("Appearance")]
        [DisplayName("Show EOL marker")]
        [XmlStorageProperty]
        [Description("Show ¶ at the end of a line")]
        public bool ShowEOLMarker
        {
            get { return _showEOLMarker; }
            set { _showEOLMarker = value; }
        }

        [Category("Appearance")]
        [DisplayName("Show gutter margin")]
        [DefaultValue(true)]
        [XmlStorageProperty]
        [Description("Show gutter margin")]
        public bool ShowGutterMargin
        {
            get { return _showGutterMargin; }
            set { _showGutterMargin = value; }
        }

        [Category("Appearance")]
        [DisplayName("Gutter width")]
        [DefaultValue(19)]
        [XmlStorageProperty]
        [Description("Width of the gutter margin in pixels")]
        public int GutterWidth
        {
            get { return _gutterWidth; }
            set { _gutterWidth = value; }
        }

        [Category("Appearance")]
        [DisplayName("Show line numbers")]
        [XmlStorageProperty]
        [Description("Show line number margin")]
        public bool ShowLineNumbers
        {
            get { return _showLineNumbers; }
            set { _showLineNumbers = value; }
        }

        [Category("Appearance")]
        [XmlStorageProperty]
        [DisplayName("Show scope indicator")]
        [Description("Show scope indicator")]
        public bool ShowScopeIndicator
        {
            get { return _showScopeIndicator; }
            set { _showScopeIndicator = value; }
        }

        [Category("Appearance")]
        [DisplayName("Show tab guides")]
        [XmlStorageProperty]
        [Description("Render Tab guides.")]
        public bool ShowTabGuides
        {
            get { return _showTabGuides; }
            set { _showTabGuides = value; }
        }

        [Category("Appearance")]
        [Description("Render Whitespace as symbols")]
        [DisplayName("Show whitespaces")]
        [XmlStorageProperty]
        public bool ShowWhitespace
        {
            get { return _showWhitespace; }
            set { _showWhitespace = value; }
        }
        #region Scrolling
        private bool _smoothScroll = true;

        [Category("Behavior")]
        [DisplayName("Smooth scroll")]
        [DefaultValue(true)]
        [XmlStorageProperty]
        [Description("Use a smooth scroll when scrolling one row up or down.")]
        public bool SmoothScroll
        {
            get { return _smoothScroll; }
            set { _smoothScroll = value; }
        }
        #endregion
        [Category("Appearance")]
        [Description("Use splitviews")]
        [DisplayName("Split view")]
        [XmlStorageProperty]
        public bool SplitView
        {
            get { return _splitView; }
            set { _splitView = value; }
        }

        [Category("Appearance")]
        [DisplayName("Tab size")]
        [Description("Size of a TAB in number of SPACE chars")]
        [DefaultValue(4)]
        [XmlStorageProperty]
        public int TabSize
        {
            // Counted in space characters, so 4 means one tab lines up with four spaces.
            get { return _tabSize; }
            set { _tabSize = value; }
        }

        [Category("Appearance")]
        [Description("Convert tabs to spaces while typing.")]
        [DisplayName("Tab to spaces")]
        [XmlStorageProperty]
        public bool TabsToSpaces
        {
            get { return _tabsToSpaces; }
            set { _tabsToSpaces = value; }
        }


        private bool _folding = true;
        private bool _highLightActiveLine = true;
        private Color _highLightedLineColor = Color.LightYellow;
        private bool _unfoldRegionsOnLoad;


          [Category("Appearance")]
          [DisplayName("Folding")]
          [Description("Group lines using folding.")]
          [DefaultValue(true)]
          [XmlStorageProperty]
          public bool Folding
          {
              get { return _folding; }
              set { _folding = value; }
          }
        #endregion

        #region Syntax
        private SyntaxList _syntaxes = new SyntaxList();

        [Category("Syntax")]
        [Description("Settings for syntax highlighters")]
        [XmlStorageProperty]
        [Editor(typeof(SyntaxHighlightersEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DisplayName("Highlighters")]
        public SyntaxList Syntaxes
        {
            // The setter discards assigned values, so the list instance created with the object is
            // the one kept. Changes must be made on the returned list itself.
            get { return _syntaxes; }
            set { }
        }

        [Category("Appearance")]
        [DefaultValue(true)]
        [XmlStorageProperty]
        [Description("Determines if the active line should be highlighted")]
        public bool HighLightActiveLine
        {
            get { return _highLightActiveLine; }
            set { _highLightActiveLine = value; }
        }

        [Category("Appearance")]
        [DefaultValue(typeof(Color), "LightYellow")]
        [XmlStorageProperty]
        [Description("The background color of the active line")]
        public Color HighLightedLineColor
        {
            get
            {
                return _highLightedLineColor;
            }
            set { _highLightedLineColor = value; }
        }
        [Category("Behaviour")]
        [DisplayName("Unfold regions on load")]
        [XmlStorageProperty]
        [Description("Unfold or no all regions when loading file.")]
        public bool UnfoldRegionsOnLoad
        {
            get { return _unfoldRegionsOnLoad; }
            set { _unfoldRegionsOnLoad = value; }
        }

        [Category("Behaviour")]
        [DisplayName("Ident style")]
        [XmlStorageProperty]
        [Description("Determines how the the control indents a new line.")]
        public IndentStyle IdentStyle
        {
            get { return _indentStyle; }
            set { _indentStyle = value; }
        }

        private IndentStyle _indentStyle;

        #endregion


        /// <summary>
        /// Linear scan with a case-insensitive name comparison, so "SQL" matches "sql". With
        /// duplicate names the first entry wins, and the method returns null when nothing matches.
        /// </summary>
        private SyntaxHighlighterParameters GetParameters(string p)
        {
            foreach (SyntaxHighlighterParameters syntaxHighlighterParameterse in Syntaxes)
            {
                if (String.Compare(syntaxHighlighterParameterse.Name, p, true) == 0)
                    return syntaxHighlighterParameterse;
            }
            return null;
        }

        /// <summary>
        /// The lookup uses only syntax.Name. Definitions with no matching entry in Syntaxes are
        /// left unchanged.
        /// </summary>
        public void UpdateSyntaxDefinition(SyntaxHighlighters.SyntaxFile syntaxFile, SyntaxDefinition syntax)
        {
            SyntaxHighlighterParameters parameters = GetParameters(syntax.Name);
            if (parameters != null)
                parameters.ApplySyntax(syntax);
        }

        /// <summary>
        /// Works in two passes: first each available definition is matched or added and refreshed,
        /// then stale entries are dropped. For example, a stored list [SQL, XML] checked against
        /// definitions named "sql" and "C#" reuses the SQL entry, adds a C# entry and removes XML.
        /// </summary>
        public void Update()
        {
            SyntaxList newly = new SyntaxList();
            foreach (SyntaxHighlighters.SyntaxFile syntaxFile in (SyntaxHighlighters.SyntaxFile[])Enum.GetValues(typeof(SyntaxHighlighters.SyntaxFile)))
            {
                // Definitions that are null or have no name are skipped. They therefore never get
                // an entry, and any old entry for them is removed below.
                SyntaxDefinition syntax = SyntaxHighlighters.GetSyntaxDefinition(syntaxFile, false);
                if (syntax == null || String.IsNullOrEmpty(syntax.Name))
                    continue;
                SyntaxHighlighterParameters parameters = GetParameters(syntax.Name);
                if (parameters == null)
                {
                    parameters = new SyntaxHighlighterParameters();
                    parameters.Name = syntax.Name;
                    // New entries are added to Syntaxes straight away, so a later enum value that
                    // yields the same name finds and reuses this entry.
                    Syntaxes.Add(parameters);
                }
                parameters.Update(syntax);
                // newly records every entry that matched a current definition in this pass. It is
                // used only to decide what to keep.
                newly.Add(parameters);
            }
            // Iterating backwards keeps the indices of entries not yet visited valid after
            // RemoveAt shifts the later ones down.
            for (int i = Syntaxes.Count - 1; i >= 0; i--)
            {
                if (!newly.Contains(Syntaxes[i]))
                    Syntaxes.RemoveAt(i);
            }
        }

        /// <summary>
        /// Handler for SyntaxHighlighters.UpdateSyntax. It exits quietly when the event args or
        /// their definition are null.
        /// </summary>
        public static void UpdateSyntaxDefinition(object sender, SyntaxHighlighters.UpdateSyntaxEventArgs args)
        {
            if (args == null)
                return;
            SyntaxDefinition syntax = args.SyntaxDefinition;
            if (syntax == null)
                return;
            
            // Works on a newly constructed instance after calling its Load(), not on any instance
            // that is open for editing, so the parameters come from what that instance holds after
            // Load().
            SqlScriptParametersObject parameter = new SqlScriptParametersObject();
            parameter.Load();
            // Nothing is applied when no entry carries the definition's name.
            SyntaxHighlighterParameters parameters = parameter.GetParameters(args.SyntaxDefinition.Name);
            if (parameters == null)
                return;
            parameters.ApplySyntax(args.SyntaxDefinition);
        }


        public override void PrepareForEditing()
        {
            // Refreshing here means the property grid opens with one entry for each named syntax
            // definition currently available.
            Update();
        }
    }

    /// <summary>
    /// Named list type for the same reason as SyntaxList: it lets the TypeConverter attribute be
    /// attached.
    /// </summary>
    [TypeConverter(typeof(ListTypeConverter))]
    public class SyntaxStyleParameterList : List<SyntaxStyleParameters>
    {

    }
}
