using System;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DordaTro.SqlScript;

namespace DordaTro.Plugins.SqlEditor.Forms
{
	/// <summary>
	/// Output panel of the SQL editor: the messages of a running script as they come, and after
	/// the run the list of its commands; selecting a command shows its text and its messages.
	/// </summary>
	public class CommandOutputDock : XtraUserControl
	{
		public enum ViewKind
		{
			VerticalGrid,
			HorizontalGrid,
		}

		private readonly SplitContainer split = new SplitContainer();
		private readonly ListView commands = new ListView();
		private readonly TextBox output = new TextBox();

		public CommandOutputDock()
		{
			commands.Dock = DockStyle.Fill;
			commands.View = View.Details;
			commands.FullRowSelect = true;
			commands.HideSelection = false;
			commands.Columns.Add("Command", 300);
			commands.Columns.Add("State", 80);
			commands.Columns.Add("Time", 80);
			commands.SelectedIndexChanged += OnSelectedCommandChanged;

			output.Dock = DockStyle.Fill;
			output.Multiline = true;
			output.ReadOnly = true;
			output.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			output.WordWrap = false;

			split.Dock = DockStyle.Fill;
			split.Panel1.Controls.Add(commands);
			split.Panel2.Controls.Add(output);
			Controls.Add(split);
		}

		public int SplitterPosition
		{
			get { return split.SplitterDistance; }
			set
			{
				// Kept inside the panel's present size, so a position given before layout fits.
				int size = split.Orientation == Orientation.Vertical ? split.Width : split.Height;
				split.SplitterDistance = Math.Max(split.Panel1MinSize, Math.Min(value, size - split.Panel2MinSize - split.SplitterWidth));
			}
		}

		/// <summary>
		/// Below the editor the command list and the output stand side by side; beside it, one
		/// above the other.
		/// </summary>
		public void SetViewKind(ViewKind kind)
		{
			split.Orientation = kind == ViewKind.VerticalGrid ? Orientation.Vertical : Orientation.Horizontal;
		}

		public void Clear()
		{
			commands.Items.Clear();
			output.Clear();
		}

		public void BeginUpdate()
		{
			commands.BeginUpdate();
		}

		public void EndUpdate()
		{
			commands.EndUpdate();
		}

		public void AddScriptCommand(SqlPythiaScriptCommand command)
		{
			string text = !string.IsNullOrEmpty(command.Title) ? command.Title : command.CommandText;
			text = (text ?? string.Empty).Trim().Replace("\r", " ").Replace("\n", " ");
			ListViewItem item = new ListViewItem(new string[] { text, command.State.ToString(), command.TimeToRun.ToString() });
			item.Tag = command;
			commands.Items.Add(item);
		}

		public void StartListenScript(SqlPythiaScript script)
		{
			script.InfoMessage += OnScriptInfoMessage;
		}

		public void StopListenScript(SqlPythiaScript script)
		{
			script.InfoMessage -= OnScriptInfoMessage;
		}

		private void OnScriptInfoMessage(object sender, SqlPythiaScript.InfoMessageEventArgs e)
		{
			output.AppendText(FormatMessage(e.InfoMessage));
		}

		private static string FormatMessage(ScriptInfoMessage message)
		{
			return string.Format("{0:T} {1} {2}: {3}\r\n", message.Time, message.Kind, message.Code, message.Message);
		}

		private void OnSelectedCommandChanged(object sender, EventArgs e)
		{
			if (commands.SelectedItems.Count == 0)
				return;

			SqlPythiaScriptCommand command = (SqlPythiaScriptCommand)commands.SelectedItems[0].Tag;
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(command.CommandText);
			sb.AppendLine();
			foreach (ScriptInfoMessage message in command.InfoMessages)
				sb.Append(FormatMessage(message));
			output.Text = sb.ToString();
		}
	}
}
