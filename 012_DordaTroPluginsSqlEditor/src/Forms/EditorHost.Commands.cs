/*
 * Adds the SQL editor's interactive commands to the host frame: a schema autocomplete popup,
 * command-by-command navigation, clipboard and undo wrappers, and the find/replace dialog. A
 * custom window message reaches WndProc, which opens the popup. The popup reads the FROM/JOIN
 * clauses of the query around the caret so that aliases can be resolved into table entries, then
 * asks the connection's metadata for candidates. Navigation re-parses the whole document into
 * script commands on every call and selects the one it picks. The editor field is shared by all of
 * these.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Alsing.Windows.Forms.SyntaxBox;
using DordaTro.Dialogs.SyntaxEditorDialogs;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.SqlScript;
using DordaTro.Common;
using Alsing.SourceCode;
using DordaTro.Dialogs;
using TextRange = Alsing.SourceCode.TextRange;

namespace DordaTro.Plugins.SqlEditor.Forms
{
	public partial class EditorHost : BaseFrame
	{
		/// <summary>
		/// Does nothing unless the connection is open and the caret row lies inside the document.
		/// The name chain left of the caret is split into parts without delimiters and matched
		/// against the parsed FROM/JOIN entries. The popup is placed below the caret and shown
		/// modelessly, with messages pumped until it hides. On OK with a selection, the text from
		/// the popup's search start up to the caret is replaced by the chosen full name.
		/// </summary>
		internal static void ShowSchemaPopup(DbConnection connection, EditorControl editorControl)
		{
			if (connection == null || connection.State != ConnectionState.Open)
				return;

			SyntaxDocument document = (SyntaxDocument)editorControl.Document;
			if (document == null)
				return;

			TextPoint position = editorControl.Caret.Position;
			if (position.Y < 0 || position.Y >= document.Count)
				return;

			string line = document[position.Y].Text;

			// The caret column minus one is the last character before the caret.
			List<string> names = TokenizeTableFromCreateTableStatement(line, position.X - 1);
			for (int i = 0; i < names.Count; i++)
				names[i] = StripAnyDelimiters(names[i]);

			List<BasePopupItem> items = null;
			using (new WaitCursor())
			{
				string script = GetQuery(document, position.Y);

				List<TableEntry> entries = ParseEntries(script);
				items = GetAutocompleteItemsForMetadata(connection, names, entries);
			}

			using (SchemaPopupForm popupForm = new SchemaPopupForm(editorControl, items))
			{
				TextPoint newPosition;

				EditViewControl editView = editorControl.ActiveViewControl as EditViewControl;
				if (editView == null || editView.Painter == null)
					return;

				Point pixelPos = editorControl.PointToScreen(editView.Painter.GetCaretPixelPos());
				// Shifting down by a character width as well as a row height keeps the popup clear
				// of the current line.
				pixelPos.Y += editView.View.CharWidth;
				pixelPos.Y += editView.View.RowHeight;

				popupForm.Location = pixelPos;

				popupForm.Show(editorControl);

				// wait until popup form is closed
				while (popupForm.Visible)
				{	
					Application.DoEvents();
				}

				if (popupForm.DialogResult != DialogResult.OK)                        
					return;

				if (popupForm.SelectedItem == null)
					return;
			
				position = popupForm.StartSearchPosition;

				newPosition = editorControl.Caret.Position;

				TextRange tr;

				string newText;

				// If the typed name began with an opening bracket, the start moves back one column
				// so that the bracket is deleted and not doubled.
				if (position.X > 0 && newPosition.Y >= 0)
				{
					tr = new TextRange();
					tr.FirstRow = newPosition.Y;
					tr.LastRow = newPosition.Y;
					tr.FirstColumn = position.X - 1;
					tr.LastColumn = position.X;
					string prevChar = document.GetRange(tr);

					if (prevChar == "[")
						position.X--;
				}

				TextRange range = new TextRange();
				range.FirstRow = newPosition.Y;
				range.LastRow = newPosition.Y;
				range.FirstColumn = position.X;
				range.LastColumn = newPosition.X;
			
				document.DeleteRange(range, true);

				// The caret is moved to the deletion start so that the insertion below lands where
				// the old text began.
				editorControl.Caret.Position.X = position.X;

				newPosition = editorControl.Caret.Position;

				newText = popupForm.SelectedItem.FullName;

				// Inside a bracketed name a closing bracket is escaped by doubling it. Example:
				// a]b becomes [a]]b]. If the text already begins with an opening bracket, only the
				// closing one is appended.
				if (RequiresBrackets(newText))
				{
					newText = newText.Replace("]", "]]");

					if (!string.IsNullOrEmpty(newText) && newText[0] != '[')
						newText = string.Format("[{0}]", newText);
					else
					{	
						newText = string.Format("{0}]", newText);
					}
				}

				TextPoint end = document.InsertText(newText, newPosition.X, newPosition.Y, true);
			
				// Leaving the caret after the inserted name allows typing to continue straight on.
				editView.Caret.SetPos(end);

				editorControl.Focus();
			}
		}

		#region Overrides

		[System.Diagnostics.DebuggerStepThrough]
		protected override void WndProc(ref Message msg)
		{
			int msgId = msg.Msg;

			// Timer id 1 shows the elapsed run time and timer id 2 opens the schema popup once.
			if (msgId == 0x0113) // WM_TIMER
			{
				// Timer ids go through the lower 32 bits of WParam, and other ids are ignored.
				// Every message, handled or not, still reaches the base WndProc afterwards.
				switch ((uint)msg.WParam.ToInt32())
				{
					case 1:
						UpdateElapsedTime();
						break;

					case 2:
						TimerTimer();
						break;
				}
			}
			else if (msgId == UserMessage && CheckConnection(false, true))
			{
				ShowSchemaPopup(Connection, editor);
			}

			base.WndProc(ref msg);
		}

		#endregion

		#region Schema popup

		/// <summary>
		/// Merges on the database/schema/object triple, so repeated references to one table collect
		/// their aliases in a single entry. An alias is added only if it is non-empty and not
		/// already present under a case-sensitive comparison. A new entry is created only when no
		/// triple matches.
		/// </summary>
		private static void AppendEntry(List<TableEntry> list, string databaseName, string schemaName, string objectName, string aliasName)
		{
			TableEntry tableEntry = null;
			foreach (TableEntry entry in list)
			{
				if (entry.Equals(databaseName, schemaName, objectName))
				{
					tableEntry = entry;
					break;
				}
			}

			if (tableEntry != null)
			{
				if (!string.IsNullOrEmpty(aliasName))
				{
					bool found = false;
					for (int i = 0; i < tableEntry.GetAliases().Count; i++)
					{
						if (string.Compare(tableEntry.GetAliases()[i], aliasName) == 0)
						{
							found = true;
							break;
						}
					}

					if (!found)
					{
						tableEntry.GetAliases().Add(aliasName);
						return;
					}
				}

				return;
			}

			tableEntry = new TableEntry(databaseName, schemaName, objectName, aliasName);
			list.Add(tableEntry);
		}

		/// <summary>
		/// Scans the text for each "from" or "join" keyword followed by a dotted name and an alias
		/// word. Each name part may be bracketed, double-quoted, back-quoted or bare, and the
		/// keyword is matched case-insensitively.
		/// </summary>
		private static List<TableEntry> ParseEntries(string line)
		{
			List<TableEntry> result = new List<TableEntry>();

			string sqlTableExpression = @"\b(from|join)\s+
(?<table>(
(
	(\[(?<part>([^\]]*))\])|
	(\""(?<part>([^\""]*))\"")|
	(`(?<part>([^`]*)`))|
	(?<part>(\w*))
)\.?
)+)
\s*(?<alias>\w+)";

			const RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant;
			Regex regex = new Regex(sqlTableExpression, options);

			MatchCollection matches = regex.Matches(line);
			foreach (Match match in matches)
			{
				if (!match.Success)
					continue;

				Group group = match.Groups["table"];

				string tableName = group != null && group.Success ? group.Value : null;

				group = match.Groups["alias"];

				string aliasName = group != null && group.Success ? group.Value : null;

				if (string.IsNullOrEmpty(tableName))
					continue;

				// Parts are pushed in order of appearance, so popping yields the rightmost part
				// first: object, then schema, then database. Missing leading parts stay null.
				Stack<string> names = new Stack<string>();

				group = match.Groups["part"];
				if (group != null && group.Success)
				{
					foreach (Capture capture in group.Captures)
					{
						names.Push(capture.Value);
					}
				}

				// When the matched table text does not end in a dot, the topmost capture is
				// dropped before the name parts are assigned.
				if (names.Count > 0 && tableName[tableName.Length - 1] != '.')
				{
					names.Pop();
				}

				string objectName = names.Count > 0 ? names.Pop() : null;
				string schemaName = names.Count > 0 ? names.Pop() : null;
				string databaseName = names.Count > 0 ? names.Pop() : null;

				AppendEntry(result, databaseName, schemaName, objectName, aliasName);
			}

			return result;
		}

		/// <summary>
		/// Looks up an entry by alias, ignoring case. The first entry holding that alias wins, and
		/// null is returned when no alias matches.
		/// </summary>
		private static TableEntry FindEntry(List<TableEntry> entries, string name)
		{
			foreach (TableEntry entry in entries)
			{
				foreach (string aliasName in entry.GetAliases())
				{
					if (string.Compare(aliasName, name, true) == 0)
						return entry;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the index of the first command whose lines include the given line of the named
		/// file. Returns -1 for a null script or when no command covers the line.
		/// </summary>
		internal static int FindCommandIndex(SqlPythiaScript script, string fileName, int line)
		{
			if (script == null)
				return -1;

			for (int i = 0; i < script.Commands.Count; i++)
			{
				SqlPythiaScriptCommand command = script.Commands[i];
				if (command.ContainsLine(fileName, line))
					return i;
			}

			return -1;
		}

		/// <summary>
		/// Re-parses the whole document each time, then selects the command chosen by mode relative
		/// to the first selected row.
		/// </summary>
		public void Navigate(NavigationMode mode)
		{
			int firstLine;
			int lastLine;

			SqlPythiaScript script = null;
			ScriptExecutionContext context = null;

			firstLine = Math.Max(editor.Selection.Bounds.FirstRow, 0);
			lastLine = firstLine;

			ctrlParseErrors.ScriptOffset = new Point(0, 0);

			int commandIndex = -1;

			script = new SqlPythiaScript()
			{
				ProjectName =
					Project != null ? Project.Name : null,
				FileName =
					ProjectFile != null ? ProjectFile.FileName : null,
			};

			script.LoadIncludedFile += 
				new EventHandler<SqlPythiaScript.LoadIncludedFileEventArgs>(Script_LoadIncludedFile);

			ctrlParseErrors.Clear();
			context = new ScriptExecutionContext(Connection, null, this.DataSet);

			List<string> lines = new List<string>();

			int i;

			for (i = 0; i < document.Count; i++)
				lines.Add(document[i].Text);

			script.Parse(context, lines.ToArray());

			switch (mode)
			{
				case NavigationMode.First:
					commandIndex = 0;
					break;

				case NavigationMode.Last:
					commandIndex = script.Commands.Count - 1;
					break;

				case NavigationMode.Current:
					commandIndex = FindCommandIndex(script, script.FileName, firstLine);
					break;

				case NavigationMode.Next:
					commandIndex = FindCommandIndex(script, script.FileName, firstLine);

					// A caret outside every command gives -1, so Next moves to command 0. On the
					// last command it returns without changing the selection.
					if (commandIndex < -1 || commandIndex >= script.Commands.Count - 1)
						return;

					commandIndex++;
					break;

				case NavigationMode.Previous:
					commandIndex = FindCommandIndex(script, script.FileName, firstLine);

					// Previous returns when the caret is outside every command or already on the
					// first one.
					if (commandIndex <= 0 || commandIndex > script.Commands.Count)
						return;

					commandIndex--;
					break;
			}

			// When no valid command is found, for example First on a script with no commands, the
			// selection falls back to the caret's own row.
			if (commandIndex >= 0 && commandIndex < script.Commands.Count)
			{
				firstLine = script.Commands[commandIndex].GetFirstLineInFile(script.FileName);
				lastLine = script.Commands[commandIndex].GetLastLineInFile(script.FileName);
			}

			firstLine = Math.Max(firstLine, 0);
			lastLine = Math.Min(lastLine, document.Count - 1);

			// remove empty lines at begin and end

			if (firstLine >= 0 && firstLine < document.Count - 1)
			{
				if (string.IsNullOrWhiteSpace(document[firstLine].Text))
				{
					firstLine++;
				}
			}
			
			if (lastLine > 0 && lastLine < document.Count)
			{
				if (string.IsNullOrEmpty(document[lastLine].Text.Trim()))
				{
					lastLine--;
				}
			}

			// The column bounds 0 and Int32.MaxValue select whole lines.
			editor.Selection.Bounds.SetBounds(0, firstLine, Int32.MaxValue, lastLine);
			editor.Caret.SetPos(new TextPoint(0, firstLine));

			editor.GenerateFoldingMarkers();
		}
		#endregion

		#region Editor commands

		public void Undo()
		{
			if (editor.CanUndo)
				editor.Undo();
		}

		public void Redo()
		{
			if (editor.CanRedo)
				editor.Redo();
		}

		public void Paste()
		{
			if (editor.CanPaste)
				editor.Paste();
		}

		/// <summary>
		/// Cut is guarded by CanCopy because it needs a non-empty selection, just as copying does.
		/// </summary>
		public void Cut()
		{
			if (editor.CanCopy)
				editor.Cut();
		}

		/// <summary>
		/// Changes the editor's CopyAsRTF flag only for this one copy. The finally block restores
		/// the previous value even if Copy throws.
		/// </summary>
		private void CopyMaybeAsRtf(bool copyAsRtf)
		{
			if (!editor.CanCopy)
				return;

			bool copyRtf = editor.CopyAsRTF;
			try
			{
				editor.CopyAsRTF = copyAsRtf;

				editor.Copy();
			}
			finally
			{
				editor.CopyAsRTF = copyRtf;
			}
		}
		public void Copy()
		{
			CopyMaybeAsRtf(false);
		}

		public void CopyAsRtf()
		{
			CopyMaybeAsRtf(true);
		}

		/// <summary>
		/// Seeds the search text with the selection, or with the word at the caret when the
		/// selection is empty. The dialog is centred over the editor, with each offset clamped at
		/// zero so it never starts left of or above the editor's top-left corner, and it is shown
		/// modelessly, owned by this frame.
		/// </summary>
		public void ShowFindDialog(bool replace)
		{
			if (editor.ActiveViewControl == null)
				return;

			Form parentForm = FindForm();
			if (parentForm == null)
				return;

			string word = null;

			EditViewControl activeViewControl = editor.ActiveViewControl as EditViewControl;
			if (activeViewControl != null)
			{
				if(activeViewControl.Selection != null)
					word = activeViewControl.Selection.Text;

				if (string.IsNullOrEmpty(word) && activeViewControl.Caret != null && activeViewControl.Caret.CurrentWord != null)
					word = activeViewControl.Caret.CurrentWord.Text;
			}

			Point ownerLocation = editor.PointToScreen(new Point(0, 0));

			EditorFindReplaceForm form = new EditorFindReplaceForm(activeViewControl, word, replace);
			form.Left = ownerLocation.X + Math.Max(((editor.Width - form.Width) / 2), 0);
			form.Top = ownerLocation.Y + Math.Max(((editor.ClientHeight - form.Height) / 2), 0);

			form.Show(this);
		}
		#endregion
	}
}
