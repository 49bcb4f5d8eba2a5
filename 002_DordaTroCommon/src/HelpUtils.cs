using System;
using System.IO;
using System.Windows.Forms;

namespace DordaTro.Common
{
	/// <summary>
	/// Opens the program's help file, at a topic page when one is given.
	/// </summary>
	public static class HelpUtils
	{
		public static string DefaultHelpFile;

		public static void ShowHelp(Control parent, string topic)
		{
			// Without a help file beside the program there is nothing to open.
			if (string.IsNullOrEmpty(DefaultHelpFile) || !File.Exists(DefaultHelpFile))
				return;
			if (string.IsNullOrEmpty(topic))
				Help.ShowHelp(parent, DefaultHelpFile);
			else
				Help.ShowHelp(parent, DefaultHelpFile, HelpNavigator.Topic, topic);
		}
	}
}
