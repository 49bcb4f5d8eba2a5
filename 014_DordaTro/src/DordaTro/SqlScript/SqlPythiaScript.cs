using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

using Cursors;
using History;
using Items;
using LineMapping;
using Predicates;

using DordaTro.Common;
using DordaTro.SqlScript.Parsers.DirectiveScript;
using DordaTro.SqlScript.Parsers.PythiaScript;
using Global = DordaTro.SqlScript.Parsers.GlobalScript;
using Directive = DordaTro.SqlScript.Parsers.DirectiveScript;

namespace DordaTro.SqlScript
{
	/// <summary>
	/// A SQL script with its directives (#define, #if, #include …), GO separators and embedded
	/// Pythia commands (between &lt;# and #&gt;). Parse splits it into commands, one per batch;
	/// Execute runs them one after another on a connection, filling the context's DataSet with
	/// the result tables.
	/// </summary>
	public class SqlPythiaScript
	{
		#region Nested types

		public enum ScriptResult
		{
			None,
			Success,
			Failure,
			Cancelled,
		}

		/// <summary>
		/// A syntax error of the script, directives or Pythia commands, with its place in the
		/// script (lines and columns count from zero).
		/// </summary>
		public class ParseError
		{
			public SqlPythiaScriptCommand ScriptCommand { get; set; }
			public string ProjectName { get; set; }
			public string FileName { get; set; }
			public int Code { get; set; }
			public int Length { get; set; }
			public string Message { get; set; }
			public int Position { get; set; }
			public int Line { get; set; }
			public int Column { get; set; }
		}

		/// <summary>
		/// Name and properties that a TABLE command gives to the next result set of its command.
		/// </summary>
		public class ResultSetInfo
		{
			private string name;
			private readonly Dictionary<string, string> properties = new Dictionary<string, string>();

			public void SetName(string name)
			{
				this.name = name;
			}

			public string GetName()
			{
				return name;
			}

			public Dictionary<string, string> GetProperties()
			{
				return properties;
			}
		}

		public class InfoMessageEventArgs : EventArgs
		{
			private readonly ScriptInfoMessage infoMessage;

			public InfoMessageEventArgs(ScriptInfoMessage infoMessage)
			{
				this.infoMessage = infoMessage;
			}

			public ScriptInfoMessage InfoMessage
			{
				get { return infoMessage; }
			}
		}

		public class TableAddedEventArgs : EventArgs
		{
			private readonly DataTable dataTable;

			public TableAddedEventArgs(DataTable dataTable)
			{
				this.dataTable = dataTable;
			}

			public DataTable DataTable
			{
				get { return dataTable; }
			}
		}

		/// <summary>
		/// Asks for the text of a file named by #include. A handler may set Text (for example
		/// from an open editor); otherwise the file is read from disk.
		/// </summary>
		public class LoadIncludedFileEventArgs : EventArgs
		{
			private readonly string fileName;

			public LoadIncludedFileEventArgs(string fileName)
			{
				this.fileName = fileName;
			}

			public string FileName
			{
				get { return fileName; }
			}

			public string Text { get; set; }
		}

		#endregion

		public const int DefaultCommandTimeout = 30;
		private const int MaxIncludeDepth = 32;

		private readonly Defines defines = new Defines();
		private readonly CommandCollection commands;
		private readonly List<ParseError> errors = new List<ParseError>();
		private readonly List<string> events = new List<string>();
		private volatile ScriptResult result = ScriptResult.None;
		private string lastErrorMessage;
		private DbConnection connection;
		private SqlPythiaScriptCommand executingCommand;
		private ScriptExecutionContext executingContext;

		// The batch being collected while parsing.
		private StringBuilder sqlText, pythiaText, fullText;
		private List<SqlPythiaScriptCommand.ScriptPosition> sqlPositions, pythiaPositions;
		private bool inPythia, hasSql, afterSeparator;

		public SqlPythiaScript()
		{
			commands = new CommandCollection(this);
			CommandTimeout = DefaultCommandTimeout;
			StartCommand();
		}

		#region Properties and events

		public Defines Defines
		{
			get { return defines; }
		}

		public string ProjectName { get; set; }

		/// <summary>
		/// The script's file; #include names are relative to it.
		/// </summary>
		public string FileName { get; set; }

		/// <summary>
		/// Seconds a command may run (0: no limit); PRAGMA commandtimeout sets it.
		/// </summary>
		public int CommandTimeout { get; set; }

		/// <summary>
		/// Names registered by EVENT commands, which WAIT EVENT waits for.
		/// </summary>
		public List<string> Events
		{
			get { return events; }
		}

		public CommandCollection Commands
		{
			get { return commands; }
		}

		public List<ParseError> Errors
		{
			get { return errors; }
		}

		public ScriptResult Result
		{
			get { return result; }
		}

		public string LastErrorMessage
		{
			get { return lastErrorMessage; }
		}

		public DbConnection Connection
		{
			get { return connection; }
		}

		public event EventHandler<InfoMessageEventArgs> InfoMessage;
		public event EventHandler<TableAddedEventArgs> TableAdded;
		public event EventHandler<LoadIncludedFileEventArgs> LoadIncludedFile;

		#endregion

		#region Parsing

		/// <summary>
		/// Forgets the commands, errors and results of the last parse and run.
		/// </summary>
		public void Reset()
		{
			commands.Clear();
			errors.Clear();
			events.Clear();
			result = ScriptResult.None;
			lastErrorMessage = null;
			StartCommand();
		}

		public void Parse(ScriptExecutionContext context, string[] lines)
		{
			Parse(context, string.Join("\r\n", lines));
		}

		/// <summary>
		/// Splits the script into commands, applying the directives with the current Defines.
		/// Syntax errors go to Errors.
		/// </summary>
		public void Parse(ScriptExecutionContext context, string text)
		{
			Reset();
			connection = context != null ? context.Connection : null;
			ParseFile(text ?? string.Empty, FileName, 0);
			FinishCommand();
			// TITLE commands name their command before it runs.
			foreach (SqlPythiaScriptCommand command in commands)
				command.RetrieveInformation(context);
		}

		private void ParseFile(string text, string fileName, int depth)
		{
			ItemContext lines = new ItemContext(text);
			Global.ParseTree tree = new Global.Parser(new Global.Scanner()).Parse(text);
			if (tree.Errors.Count > 0)
			{
				foreach (Global.ParseError error in tree.Errors)
					AddError(fileName, lines, error.Code, error.Message, error.Position, error.Length);
				return;
			}

			CursorCollection cursor = (CursorCollection)tree.Eval();
			cursor.SetLabel(fileName);
			cursor.SetTextAndContext(text, lines);
			Stack<HistoryEntry> history = cursor.GetHistory();
			IndexedItem item;
			while ((item = cursor.Next()) != null)
			{
				int next = cursor.GetPosition();
				string piece = text.Substring(item.Index, (next < cursor.Count ? cursor[next].Index : text.Length) - item.Index);
				bool active = history.Count == 0 || history.Peek().Active;
				if (item is BooleanProbes)
				{
					ApplyDirective(cursor, (BooleanProbes)item, active, depth);
					continue;
				}
				if (!active)
					continue;
				if (item is global::Nodes.IndexedNode)
				{
					FinishCommand();
					afterSeparator = true;
					continue;
				}
				int index = item.Index;
				if (afterSeparator && item is Global.TextValue)
				{
					// The rest of the GO line belongs to no command.
					int lineEnd = piece.IndexOf('\n') + 1;
					if (lineEnd > 0 && piece.Substring(0, lineEnd).Trim().Length == 0)
					{
						piece = piece.Substring(lineEnd);
						index += lineEnd;
					}
				}
				afterSeparator = false;
				fullText.Append(piece);
				if (item is Global.PythiaScriptStartValue || item is Global.PythiaScriptEndValue)
				{
					inPythia = item is Global.PythiaScriptStartValue;
					continue;
				}
				if (inPythia)
				{
					AppendText(pythiaText, pythiaPositions, piece, cursor, index);
				}
				else
				{
					hasSql |= item is Global.TextValue && piece.Trim().Length > 0;
					AppendText(sqlText, sqlPositions, piece, cursor, index);
				}
			}
			if (history.Count > 0)
				AddError(fileName, lines, 0x1001, "#endif expected.", text.Length, 0);
		}

		/// <summary>
		/// Applies one directive line: defines, conditional blocks and includes.
		/// </summary>
		private void ApplyDirective(CursorCollection cursor, BooleanProbes probe, bool active, int depth)
		{
			Directive.ParseTree tree = new Directive.ParseTree();
			tree.Defines = defines;
			new Directive.Parser(new Directive.Scanner()).Parse(probe.Text, tree);
			if (tree.Errors.Count > 0)
			{
				foreach (Directive.ParseError error in tree.Errors)
					AddError(cursor.GetLabel(), cursor.GetContext(), error.Code, error.Message, probe.Index + error.Position, error.Length);
				return;
			}

			object directive = tree.Eval();
			Stack<HistoryEntry> history = cursor.GetHistory();
			if (directive is ConditionalBlock && !((ConditionalBlock)directive).IsElse)
				history.Push(new HistoryEntry(active, ((ConditionalBlock)directive).Value));
			else if (directive is IfDefDirective)
				history.Push(new HistoryEntry(active, defines.ContainsKey(((IfDefDirective)directive).Name)));
			else if (directive is IfNDefDirective)
				history.Push(new HistoryEntry(active, !defines.ContainsKey(((IfNDefDirective)directive).Name)));
			else if (directive is ConditionalBlock || directive is ElseDirective || directive is EndIfDirective)
			{
				if (history.Count == 0)
					AddError(cursor.GetLabel(), cursor.GetContext(), 0x1001, "#if expected before " + probe.Text.Trim() + ".", probe.Index, probe.Text.Length);
				else if (directive is EndIfDirective)
					history.Pop();
				else
					history.Peek().NextBranch(directive is ElseDirective || ((ConditionalBlock)directive).Value);
			}
			else if (!active)
				return;
			else if (directive is DefineDirective)
				defines[((DefineDirective)directive).Name] = ((DefineDirective)directive).Value;
			else if (directive is UndefDirective)
				defines.Remove(((UndefDirective)directive).Name);
			else if (directive is IncludeDirective)
				IncludeFile(cursor, probe, Utils.UnquoteString(((IncludeDirective)directive).FileName), depth);
		}

		private void IncludeFile(CursorCollection cursor, BooleanProbes probe, string fileName, int depth)
		{
			string baseName = cursor.GetLabel();
			if (!Path.IsPathRooted(fileName) && !string.IsNullOrEmpty(baseName))
				fileName = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(baseName)), fileName);

			LoadIncludedFileEventArgs e = new LoadIncludedFileEventArgs(fileName);
			EventHandler<LoadIncludedFileEventArgs> handler = LoadIncludedFile;
			if (handler != null)
				handler(this, e);
			string text = e.Text;
			if (text == null && File.Exists(fileName))
				text = File.ReadAllText(fileName);

			if (text == null || depth >= MaxIncludeDepth)
				AddError(baseName, cursor.GetContext(), 0x1001, "Cannot include file \"" + fileName + "\".", probe.Index, probe.Text.Length);
			else
				ParseFile(text, fileName, depth + 1);
		}

		/// <summary>
		/// Appends a piece of script text to the batch, noting where each of its lines comes from.
		/// </summary>
		private static void AppendText(StringBuilder target, List<SqlPythiaScriptCommand.ScriptPosition> positions, string piece, CursorCollection cursor, int index)
		{
			for (int offset = 0; offset < piece.Length; offset = piece.IndexOf('\n', offset) + 1)
			{
				SqlPythiaScriptCommand.ScriptPosition position = new SqlPythiaScriptCommand.ScriptPosition();
				position.CommandOffset = target.Length + offset;
				position.FileName = cursor.GetLabel();
				position.Position = index + offset;
				cursor.GetContext().PositionToLineAndColumn(position.Position, out position.Line, out position.Column);
				positions.Add(position);
				if (piece.IndexOf('\n', offset) < 0)
					break;
			}
			target.Append(piece);
		}

		private void StartCommand()
		{
			sqlText = new StringBuilder();
			pythiaText = new StringBuilder();
			fullText = new StringBuilder();
			sqlPositions = new List<SqlPythiaScriptCommand.ScriptPosition>();
			pythiaPositions = new List<SqlPythiaScriptCommand.ScriptPosition>();
			inPythia = false;
			hasSql = false;
		}

		/// <summary>
		/// Makes a command of the batch collected so far, unless it holds neither SQL nor Pythia
		/// commands; a batch of comments only is not sent to the database.
		/// </summary>
		private void FinishCommand()
		{
			string pythia = pythiaText.ToString();
			if (hasSql || pythia.Trim().Length > 0)
			{
				SqlPythiaScriptCommand command = new SqlPythiaScriptCommand();
				commands.Add(command);
				command.FullCommandText = fullText.ToString();
				command.SetCommandText(hasSql ? sqlText.ToString() : string.Empty, sqlPositions);
				command.TryParseScript(pythia, errors, pythiaPositions);
			}
			StartCommand();
		}

		private void AddError(string fileName, ItemContext lines, int code, string message, int position, int length)
		{
			ParseError error = new ParseError();
			error.ProjectName = ProjectName;
			error.FileName = fileName;
			error.Code = code;
			error.Message = message;
			error.Position = position;
			error.Length = length;
			int line, column;
			lines.PositionToLineAndColumn(position, out line, out column);
			error.Line = line;
			error.Column = column;
			errors.Add(error);
		}

		/// <summary>
		/// One line per error: file, line and column (counted from one) and the message.
		/// </summary>
		public string GetParseErrorsText()
		{
			StringBuilder sb = new StringBuilder();
			foreach (ParseError error in errors)
			{
				sb.AppendFormat(CultureInfo.InvariantCulture, "{0}({1},{2}): {3}", Utils.NonNullString(error.FileName),
					error.Line + 1, error.Column + 1, error.Message);
				sb.AppendLine();
			}
			return sb.ToString();
		}

		#endregion

		#region Execution

		/// <summary>
		/// Runs the parsed commands in order. A command that waits (WAIT) is run again after the
		/// ones behind it; the first failure stops the script.
		/// </summary>
		public void Execute(ScriptExecutionContext context)
		{
			connection = context.Connection;
			result = ScriptResult.None;
			lastErrorMessage = null;
			events.Clear();
			executingContext = context;
			DbConnectionHelper helper = DbConnectionHelper.Create(context.Connection);
			helper.InfoMessage += delegate(object sender, InfoMessageEventArgs e) { ReportInfoMessage(context, e.InfoMessage); };
			try
			{
				foreach (SqlPythiaScriptCommand command in commands)
					command.State = SqlPythiaScriptCommand.CommandState.Initial;

				bool progress = true;
				bool pending = false;
				while (progress && result == ScriptResult.None)
				{
					progress = false;
					pending = false;
					foreach (SqlPythiaScriptCommand command in commands.ToArray())
					{
						if (result != ScriptResult.None)
							break;
						if (command.State != SqlPythiaScriptCommand.CommandState.Initial && command.State != SqlPythiaScriptCommand.CommandState.Pending)
							continue;
						executingCommand = command;
						command.Execute(context);
						executingCommand = null;
						if (command.State == SqlPythiaScriptCommand.CommandState.Executed)
							progress = true;
						else if (command.State == SqlPythiaScriptCommand.CommandState.Pending)
							pending = true;
						else if (command.State == SqlPythiaScriptCommand.CommandState.Failed && result == ScriptResult.None)
							result = ScriptResult.Failure;
					}
				}
				if (result == ScriptResult.None && pending)
				{
					ScriptInfoMessage message = new ScriptInfoMessage();
					message.Kind = ScriptInfoMessage.MessageKind.Error;
					message.Code = -1;
					message.Message = "Script cannot go on: commands wait for tables or events that no command gives.";
					ReportInfoMessage(context, message);
					result = ScriptResult.Failure;
				}
				if (result == ScriptResult.None)
					result = ScriptResult.Success;
			}
			finally
			{
				executingCommand = null;
				executingContext = null;
				helper.Dispose();
			}
		}

		/// <summary>
		/// Stops the run: the executing command is cancelled and no further command starts.
		/// </summary>
		public void Cancel()
		{
			result = ScriptResult.Cancelled;
			foreach (SqlPythiaScriptCommand command in commands.ToArray())
				command.Cancel();
		}

		/// <summary>
		/// Runs the query with the current Defines and gives the view of its first result table
		/// (null when it has none). The connection is opened for the run when it is closed.
		/// </summary>
		public DataView GetDataView(DbConnection connection, string text)
		{
			bool open = connection.State != ConnectionState.Open;
			if (open)
				connection.Open();
			try
			{
				DataSet dataSet = new DataSet();
				ScriptExecutionContext context = new ScriptExecutionContext(connection, null, dataSet);
				Parse(context, text);
				if (errors.Count > 0)
					throw new Exception(GetParseErrorsText());
				Execute(context);
				if (result != ScriptResult.Success)
					throw new Exception(lastErrorMessage);
				return dataSet.Tables.Count > 0 ? dataSet.Tables[0].DefaultView : null;
			}
			finally
			{
				if (open)
					connection.Close();
			}
		}

		/// <summary>
		/// Runs one Pythia command for a script command; commands that change the DataSet run on
		/// the context's synchronization context. Gives null on success, else the error message;
		/// a pause (WAIT) is passed on.
		/// </summary>
		internal string ExecutePythiaCommand(ScriptExecutionContext context, SqlPythiaScriptCommand command, SqlPythiaCommand pythiaCommand)
		{
			Exception error = null;
			Action run = delegate
			{
				try
				{
					pythiaCommand.Execute(context, command);
				}
				catch (Exception ex)
				{
					error = ex;
				}
			};
			if (pythiaCommand.NeedsSynchronization)
				Synchronize(context, run);
			else
				run();
			if (error is ExecutionControl.ScriptPausedException)
				throw error;
			return error != null ? error.Message : null;
		}

		/// <summary>
		/// A row the adapter cannot load is reported and skipped.
		/// </summary>
		internal void OnFillError(object sender, FillErrorEventArgs e)
		{
			ScriptInfoMessage message = new ScriptInfoMessage();
			message.Kind = ScriptInfoMessage.MessageKind.Error;
			message.Code = -1;
			message.Source = "Fill";
			message.Message = e.Errors != null ? e.Errors.Message : "Row cannot be loaded.";
			ReportInfoMessage(executingContext, message);
			e.Continue = true;
		}

		/// <summary>
		/// "Table1", "Table2" …: the first such name the DataSet does not hold.
		/// </summary>
		internal string GetNewTableName(DataSet dataSet)
		{
			int i = 1;
			while (dataSet.Tables.Contains("Table" + i.ToString(CultureInfo.InvariantCulture)))
				i++;
			return "Table" + i.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Keeps the reader's schema of each column under SqlPythia\Schema\*, as strings.
		/// </summary>
		internal void PrepareTable(PythiaDbDataReader reader, DataTable table)
		{
			DataTable schema = reader.GetSchemaTable();
			for (int i = 0; i < table.Columns.Count && i < reader.FieldCount; i++)
			{
				PropertyCollection properties = table.Columns[i].ExtendedProperties;
				properties["SqlPythia\\Schema\\DataTypeName"] = reader.GetDataTypeName(i);
				if (schema == null || i >= schema.Rows.Count)
					continue;
				foreach (string name in new string[] { "BaseTableName", "BaseColumnName", "ColumnSize", "NumericPrecision", "NumericScale", "IsExpression", "AllowDBNull" })
				{
					if (schema.Columns.Contains(name) && !schema.Rows[i].IsNull(name))
						properties["SqlPythia\\Schema\\" + name] = Convert.ToString(schema.Rows[i][name], CultureInfo.InvariantCulture);
				}
			}
		}

		/// <summary>
		/// Adds a result table to the DataSet. When the DataSet already holds a table of that name
		/// (made by CREATE TABLE or an earlier result), the rows are appended to it instead, so its
		/// own columns, computed ones included, stay.
		/// </summary>
		internal void AppendTable(ScriptExecutionContext context, DataSet dataSet, DataTable table)
		{
			Synchronize(context, delegate
			{
				DataTable target = dataSet.Tables.Contains(table.TableName) ? dataSet.Tables[table.TableName] : null;
				if (target == null)
				{
					dataSet.Tables.Add(table);
					target = table;
				}
				else
				{
					AppendRows(target, table);
				}
				EventHandler<TableAddedEventArgs> handler = TableAdded;
				if (handler != null)
					handler(this, new TableAddedEventArgs(target));
			});
		}

		private static void AppendRows(DataTable target, DataTable source)
		{
			foreach (DictionaryEntry property in source.ExtendedProperties)
				target.ExtendedProperties[property.Key] = property.Value;
			foreach (DataColumn column in source.Columns)
			{
				if (!target.Columns.Contains(column.ColumnName))
					target.Columns.Add(column.ColumnName, column.DataType);
				foreach (DictionaryEntry property in column.ExtendedProperties)
					target.Columns[column.ColumnName].ExtendedProperties[property.Key] = property.Value;
			}
			target.BeginLoadData();
			foreach (DataRow row in source.Rows)
			{
				DataRow newRow = target.NewRow();
				foreach (DataColumn column in source.Columns)
				{
					DataColumn targetColumn = target.Columns[column.ColumnName];
					if (!targetColumn.ReadOnly)
						newRow[targetColumn] = row[column];
				}
				target.Rows.Add(newRow);
			}
			target.EndLoadData();
		}

		/// <summary>
		/// Files a message with the executing command, works out its script line and raises
		/// InfoMessage. An error message becomes LastErrorMessage.
		/// </summary>
		internal void ReportInfoMessage(ScriptExecutionContext context, ScriptInfoMessage message)
		{
			SqlPythiaScriptCommand command = executingCommand;
			if (command != null)
			{
				message.Command = command;
				command.InfoMessages.Add(message);
				command.MapErrorLines(message);
				foreach (ScriptInfoError error in message.Errors)
				{
					if (error.LineNumber >= 0 && message.Line < 0)
						message.Line = error.LineInCommand;
				}
				string fileName;
				int firstLine;
				command.GetFirstLine(out fileName, out firstLine);
				message.FileName = fileName;
				if (message.Line < 0)
				{
					// Without a line from the provider: the line where the command's SQL starts
					// (after white space and comments), or for Pythia commands only, their first line.
					string text = Utils.NonNullString(command.CommandText);
					int start = Regex.Match(text, @"^(?:\s+|--[^\n]*|/\*.*?\*/)*", RegexOptions.Singleline).Length, line, column;
					new ItemContext(text).PositionToLineAndColumn(start, out line, out column);
					message.Line = start < text.Length ? command.CommandLineToScriptLine(line) : command.GetFirstLineInFile(fileName);
				}
			}
			if (message.Kind == ScriptInfoMessage.MessageKind.Error)
				lastErrorMessage = message.Message;
			EventHandler<InfoMessageEventArgs> handler = InfoMessage;
			if (handler != null)
				Synchronize(context, delegate { handler(this, new InfoMessageEventArgs(message)); });
		}

		/// <summary>
		/// Runs the action on the context's synchronization context (the user interface thread),
		/// or directly when there is none.
		/// </summary>
		private static void Synchronize(ScriptExecutionContext context, Action action)
		{
			SynchronizationContext synchronizationContext = context != null ? context.SynchronizationContext : null;
			if (synchronizationContext != null)
				synchronizationContext.Send(delegate { action(); }, null);
			else
				action();
		}

		#endregion
	}
}
