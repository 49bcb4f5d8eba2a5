using System;
using System.ComponentModel;
using System.Drawing;
using DordaTro.DataStorage;

namespace DordaTro.Plugins.SqlEditor
{
	/// <summary>
	/// Stored colours and font style of one style of a syntax highlighter (keywords, comments …).
	/// </summary>
	[XmlStorageType]
	public class SyntaxStyleParameters : ICloneable
	{
		[ReadOnly(true)]
		[XmlStorageProperty]
		public string Name { get; set; }

		[XmlStorageProperty]
		[DisplayName("Back color")]
		public Color BackColor { get; set; }

		[XmlStorageProperty]
		[DisplayName("Fore color")]
		public Color ForeColor { get; set; }

		[XmlStorageProperty]
		public bool Bold { get; set; }

		[XmlStorageProperty]
		public bool Italic { get; set; }

		[XmlStorageProperty]
		public bool Underline { get; set; }

		public void Assign(SyntaxStyleParameters source)
		{
			Name = source.Name;
			BackColor = source.BackColor;
			ForeColor = source.ForeColor;
			Bold = source.Bold;
			Italic = source.Italic;
			Underline = source.Underline;
		}

		public object Clone()
		{
			SyntaxStyleParameters clone = new SyntaxStyleParameters();
			clone.Assign(this);
			return clone;
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
