using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DordaTro.SqlScript;

namespace DordaTro.Plugins.SqlEditor.Forms
{
	/// <summary>
	/// Errors panel of the SQL editor: the parse errors of a script and the errors its commands
	/// report while running. Lines are shown in editor coordinates: ScriptOffset is the place of
	/// the run text in the editor.
	/// </summary>
	public class ParseErrorsDock : XtraUserControl
	{
		public enum ViewKind
		{
			VerticalGrid,
			HorizontalGrid,
		}

		public class ParseErrorEventArgs : EventArgs
		{
			public ParseErrorEventArgs(SqlPythiaScript.ParseError parseError)
			{
				ParseError = parseError;
			}

			public SqlPythiaScript.ParseError ParseError { get; private set; }
		}

		private readonly ListView list = new ListView();

		public ParseErrorsDock()
		{
			list.Dock = DockStyle.Fill;
			list.View = View.Details;
			list.FullRowSelect = true;
			list.HideSelection = false;
			list.Columns.Add("Line", 60);
			list.Columns.Add("Column", 60);
			list.Columns.Add("Code", 60);
			list.Columns.Add("Message", 600);
			list.DoubleClick += OnListDoubleClick;
			Controls.Add(list);
		}

		public event EventHandler<ParseErrorEventArgs> ErrorDoubleClick;

		public Point ScriptOffset { get; set; }

		public int ErrorCount
		{
			get { return list.Items.Count; }
		}

		public void Clear()
		{
			list.Items.Clear();
		}

		public void BeginUpdate()
		{
			list.BeginUpdate();
		}

		public void EndUpdate()
		{
			list.EndUpdate();
		}

		/// <summary>
		/// Adds a row for the error; its line (and, on the first line, its column) is moved by
		/// ScriptOffset into editor coordinates.
		/// </summary>
		public void AddError(SqlPythiaScript.ParseError error)
		{
			int column = error.Line == 0 ? error.Column + ScriptOffset.X : error.Column;
			ListViewItem item = new ListViewItem(new string[] {
				(error.Line + ScriptOffset.Y + 1).ToString(), (column + 1).ToString(), error.Code.ToString(), error.Message });
			item.Tag = error;
			list.Items.Add(item);
		}

		public void SetViewKind(ViewKind kind)
		{
			// Beside the editor the message column takes the room; below it every column shows.
			list.Columns[3].Width = kind == ViewKind.HorizontalGrid ? 300 : 600;
		}

		/// <summary>
		/// Errors that the script's commands report while running are added as they come.
		/// </summary>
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
			ScriptInfoMessage message = e.InfoMessage;
			if (message.Kind != ScriptInfoMessage.MessageKind.Error)
				return;

			SqlPythiaScript.ParseError error = new SqlPythiaScript.ParseError();
			error.Code = message.Code;
			error.Message = message.Message;
			error.FileName = message.FileName;
			error.Line = Math.Max(message.Line, 0);
			error.ScriptCommand = message.Command;
			AddError(error);
		}

		private void OnListDoubleClick(object sender, EventArgs e)
		{
			if (list.SelectedItems.Count == 0 || ErrorDoubleClick == null)
				return;

			ErrorDoubleClick(this, new ParseErrorEventArgs((SqlPythiaScript.ParseError)list.SelectedItems[0].Tag));
		}
	}
}
