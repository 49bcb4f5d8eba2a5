using System;
using System.Collections.Generic;
using System.ComponentModel;
using Alsing.SourceCode;
using DordaTro.DataStorage;

namespace DordaTro.Plugins.SqlEditor
{
	/// <summary>
	/// Stored styles of one syntax highlighter, matched to the definition's styles by name.
	/// </summary>
	[XmlStorageType]
	public class SyntaxHighlighterParameters
	{
		private readonly SyntaxStyleParameterList styles = new SyntaxStyleParameterList();

		[ReadOnly(true)]
		[XmlStorageProperty]
		public string Name { get; set; }

		[XmlStorageProperty]
		public SyntaxStyleParameterList Styles
		{
			get { return styles; }
		}

		private SyntaxStyleParameters GetStyle(string name)
		{
			return styles.Find(delegate(SyntaxStyleParameters style) { return string.Compare(style.Name, name, true) == 0; });
		}

		/// <summary>
		/// Gives the definition's styles the stored colours and font styles.
		/// </summary>
		public void ApplySyntax(SyntaxDefinition syntax)
		{
			foreach (TextStyle textStyle in syntax.Styles)
			{
				SyntaxStyleParameters style = GetStyle(textStyle.Name);
				if (style == null)
					continue;
				textStyle.BackColor = style.BackColor;
				textStyle.ForeColor = style.ForeColor;
				textStyle.Bold = style.Bold;
				textStyle.Italic = style.Italic;
				textStyle.Underline = style.Underline;
			}
		}

		/// <summary>
		/// Makes Styles hold one entry per named style of the definition: stored entries keep
		/// their values, new ones take the definition's, entries of styles it lacks are dropped.
		/// </summary>
		public void Update(SyntaxDefinition syntax)
		{
			List<SyntaxStyleParameters> kept = new List<SyntaxStyleParameters>();
			foreach (TextStyle textStyle in syntax.Styles)
			{
				if (string.IsNullOrEmpty(textStyle.Name))
					continue;
				SyntaxStyleParameters style = GetStyle(textStyle.Name);
				if (style == null)
				{
					style = new SyntaxStyleParameters();
					style.Name = textStyle.Name;
					style.BackColor = textStyle.BackColor;
					style.ForeColor = textStyle.ForeColor;
					style.Bold = textStyle.Bold;
					style.Italic = textStyle.Italic;
					style.Underline = textStyle.Underline;
				}
				kept.Add(style);
			}
			styles.Clear();
			styles.AddRange(kept);
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
