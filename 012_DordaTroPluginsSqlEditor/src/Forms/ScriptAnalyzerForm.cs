using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DordaTro.Dialogs;
using DordaTro.SqlScript;

namespace DordaTro.Plugins.SqlEditor.Forms
{
	/// <summary>
	/// Shows how a script is parsed before it runs: its commands with their lines, the SQL and
	/// Pythia text each one sends, the defines in force after parsing, and the parse errors.
	/// </summary>
	public class ScriptAnalyzerForm : BaseForm
	{
		private readonly ListView commands = new ListView();
		private readonly TextBox details = new TextBox();

		public ScriptAnalyzerForm(SqlPythiaScript script, ScriptExecutionContext context, string sourceCode)
		{
			Text = "Script analyzer";
			Width = 800;
			Height = 600;
			StartPosition = FormStartPosition.CenterParent;

			commands.Dock = DockStyle.Top;
			commands.Height = 250;
			commands.View = View.Details;
			commands.FullRowSelect = true;
			commands.HideSelection = false;
			commands.Columns.Add("#", 40);
			commands.Columns.Add("Lines", 80);
			commands.Columns.Add("Command", 600);
			commands.SelectedIndexChanged += OnSelectedCommandChanged;

			details.Dock = DockStyle.Fill;
			details.Multiline = true;
			details.ReadOnly = true;
			details.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			details.WordWrap = false;

			Controls.Add(details);
			Controls.Add(commands);

			script.Parse(context, sourceCode);

			for (int i = 0; i < script.Commands.Count; i++)
			{
				SqlPythiaScriptCommand command = script.Commands[i];
				string fileName;
				int first, last;
				command.GetFirstLine(out fileName, out first);
				command.GetLastLine(out fileName, out last);
				string text = !string.IsNullOrEmpty(command.Title) ? command.Title : (command.CommandText ?? string.Empty).Trim();
				ListViewItem item = new ListViewItem(new string[] { (i + 1).ToString(), string.Format("{0}-{1}", first + 1, last + 1), text.Replace("\r", " ").Replace("\n", " ") });
				item.Tag = command;
				commands.Items.Add(item);
			}

			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> define in script.Defines)
				lines.Add(string.Format("#define {0} {1}", define.Key, define.Value));
			if (script.Errors.Count > 0)
			{
				lines.Add(string.Empty);
				lines.Add(script.GetParseErrorsText());
			}
			details.Text = string.Join(Environment.NewLine, lines.ToArray());
		}

		private void OnSelectedCommandChanged(object sender, EventArgs e)
		{
			if (commands.SelectedItems.Count == 0)
				return;

			SqlPythiaScriptCommand command = (SqlPythiaScriptCommand)commands.SelectedItems[0].Tag;
			details.Text = string.Format("SQL:{0}{1}{0}{0}Pythia:{0}{2}", Environment.NewLine, command.CommandText, command.PythiaCommandText);
		}
	}
}
