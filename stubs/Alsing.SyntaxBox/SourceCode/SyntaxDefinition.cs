// Stand-in for Alsing SyntaxBox (Alsing.SourceCode.SyntaxDefinition, TextStyle,
// SyntaxDefinitionLoader): a language's named styles, keyword groups and scopes (comments,
// strings), read from a .syn XML text, and the row colouring worked out from them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

namespace Alsing.SourceCode
{
    /// <summary>How a kind of text is shown.</summary>
    public class TextStyle
    {
        public string Name { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Underline { get; set; }
    }

    public class SyntaxDefinition
    {
        internal class Scope
        {
            public string Start, End;
            public TextStyle Style;
        }

        internal struct Segment
        {
            public int Start, Length;
            public TextStyle Style;
        }

        internal readonly Dictionary<string, TextStyle> Keywords = new Dictionary<string, TextStyle>(StringComparer.OrdinalIgnoreCase);
        internal readonly Dictionary<string, TextStyle> CaseSensitiveKeywords = new Dictionary<string, TextStyle>(StringComparer.Ordinal);
        internal readonly List<Scope> Scopes = new List<Scope>();
        // Characters other than letters, digits and '_' that keywords hold (for example '#' in #define).
        internal string WordChars = "";

        public string Name { get; set; }

        public List<TextStyle> Styles { get; } = new List<TextStyle>();

        internal TextStyle GetStyle(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            foreach (TextStyle s in Styles)
                if (string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase))
                    return s;
            TextStyle style = new TextStyle { Name = name };
            Styles.Add(style);
            return style;
        }

        internal void AddKeyword(string word, TextStyle style, bool caseSensitive)
        {
            (caseSensitive ? CaseSensitiveKeywords : Keywords)[word] = style;
            foreach (char c in word)
                if (!IsPlainWordChar(c) && WordChars.IndexOf(c) < 0)
                    WordChars += c;
        }

        private static bool IsPlainWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }

        internal bool IsWordChar(char c)
        {
            return IsPlainWordChar(c) || WordChars.IndexOf(c) >= 0;
        }

        /// <summary>
        /// Splits one row into styled pieces. state is the index of the scope still open at the
        /// row's start (-1 for none) and becomes the one still open at its end.
        /// </summary>
        internal List<Segment> Parse(string line, ref int state)
        {
            List<Segment> result = new List<Segment>();
            int i = 0;
            while (i < line.Length || state >= 0)
            {
                if (state >= 0)
                {
                    // Inside a scope: it runs to its end marker or, failing that, past this row.
                    Scope open = Scopes[state];
                    int end = line.IndexOf(open.End, i, StringComparison.Ordinal);
                    int stop = end < 0 ? line.Length : end + open.End.Length;
                    if (stop > i)
                        result.Add(new Segment { Start = i, Length = stop - i, Style = open.Style });
                    if (end < 0)
                        return result;
                    state = -1;
                    i = stop;
                    continue;
                }
                int scope = FindScopeAt(line, i);
                if (scope >= 0)
                {
                    Scope s = Scopes[scope];
                    if (string.IsNullOrEmpty(s.End))
                    {
                        // A scope without an end marker (a line comment) runs to the end of the row.
                        result.Add(new Segment { Start = i, Length = line.Length - i, Style = s.Style });
                        return result;
                    }
                    int from = i;
                    i += s.Start.Length;
                    int end = line.IndexOf(s.End, i, StringComparison.Ordinal);
                    if (end < 0)
                    {
                        result.Add(new Segment { Start = from, Length = line.Length - from, Style = s.Style });
                        state = scope;
                        return result;
                    }
                    i = end + s.End.Length;
                    result.Add(new Segment { Start = from, Length = i - from, Style = s.Style });
                    continue;
                }
                if (IsWordChar(line[i]))
                {
                    int from = i;
                    while (i < line.Length && IsWordChar(line[i]))
                        i++;
                    string word = line.Substring(from, i - from);
                    TextStyle style;
                    if (CaseSensitiveKeywords.TryGetValue(word, out style) || Keywords.TryGetValue(word, out style))
                        result.Add(new Segment { Start = from, Length = i - from, Style = style });
                    continue;
                }
                i++;
            }
            return result;
        }

        private int FindScopeAt(string line, int i)
        {
            for (int k = 0; k < Scopes.Count; k++)
                if (string.CompareOrdinal(line, i, Scopes[k].Start, 0, Scopes[k].Start.Length) == 0)
                    return k;
            return -1;
        }
    }

    /// <summary>
    /// Reads a syntax definition from the XML of a .syn file. The root element's Name attribute
    /// names the language. Every Style element (Name, ForeColor, BackColor as a colour name or
    /// #RRGGBB, Bold, Italic, Underline) adds a style. Every PatternGroup or Keywords element with a
    /// Style attribute adds as keywords the words of its Patterns child or its own text (split at
    /// white space) and the Text attributes of its Pattern children; CaseSensitive="true" makes
    /// them case-sensitive. Every element with a Start attribute (a Scope) colours with its Style
    /// the text from Start up to End, across rows; without End it runs to the end of the row.
    /// </summary>
    public class SyntaxDefinitionLoader
    {
        public SyntaxDefinition LoadXML(string xml)
        {
            XmlDocument x = new XmlDocument();
            x.LoadXml(xml);
            SyntaxDefinition d = new SyntaxDefinition();
            d.Name = x.DocumentElement.GetAttribute("Name");
            foreach (XmlElement e in x.GetElementsByTagName("Style"))
            {
                TextStyle s = d.GetStyle(e.GetAttribute("Name"));
                if (s == null)
                    continue;
                s.ForeColor = ReadColor(e, "ForeColor");
                s.BackColor = ReadColor(e, "BackColor");
                s.Bold = ReadBool(e, "Bold");
                s.Italic = ReadBool(e, "Italic");
                s.Underline = ReadBool(e, "Underline");
            }
            foreach (XmlElement e in x.SelectNodes("//*[@Style]"))
            {
                TextStyle style = d.GetStyle(e.GetAttribute("Style"));
                if (e.HasAttribute("Start"))
                {
                    if (e.GetAttribute("Start").Length > 0)
                        d.Scopes.Add(new SyntaxDefinition.Scope { Start = e.GetAttribute("Start"), End = e.GetAttribute("End"), Style = style });
                }
                else if (e.Name == "PatternGroup" || e.Name == "Keywords")
                {
                    bool caseSensitive = ReadBool(e, "CaseSensitive");
                    XmlNode words = e.SelectSingleNode("Patterns") ?? e;
                    foreach (string w in words.InnerText.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                        d.AddKeyword(w, style, caseSensitive);
                    foreach (XmlElement p in e.SelectNodes(".//Pattern[@Text]"))
                        d.AddKeyword(p.GetAttribute("Text"), style, caseSensitive);
                }
            }
            return d;
        }

        private static Color ReadColor(XmlElement e, string name)
        {
            string v = e.GetAttribute(name);
            return string.IsNullOrEmpty(v) ? Color.Empty : ColorTranslator.FromHtml(v);
        }

        private static bool ReadBool(XmlElement e, string name)
        {
            return string.Equals(e.GetAttribute(name), "true", StringComparison.OrdinalIgnoreCase);
        }
    }
}
