/*
 * Holds one unit of a Pythia script: an SQL text sent to the database plus a list of Pythia
 * directives parsed from a separate directive text, together with everything one run produces.
 * TryParseScript turns the directive text into SqlPythiaCommand objects, and SetCommandText stores
 * the SQL text. Both keep lists of ScriptPosition entries sorted by CommandOffset, so offsets and
 * lines in the stored text can be mapped back to file, line and column in the source script.
 * Execute runs the Prolog directives, then the SQL text through a DbCommand, filling one output
 * record per result set, then the Epilog directives; a ScriptPausedException records the directive
 * that paused so the next Execute resumes from it. Cancel can be called while Execute runs and
 * acts through the State field and the live command and reader.
 */
namespace DordaTro.SqlScript
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Text;
    using DordaTro.SqlScript.Parsers.PythiaScript;

    /// <summary>
    /// Represents a Pythia command.
    /// </summary>
    public class SqlPythiaScriptCommand : DordaTro.Common.IOwnedType<SqlPythiaScript>
    {
        /// <summary>
        /// Creates every collection up front, so the getters below never return null and
        /// ClearOutput, SetCommandText and the position queries use them without checks; the
        /// directive collection is given this instance.
        /// </summary>
        public SqlPythiaScriptCommand()
        {
            dataTables = new System.Collections.ObjectModel.Collection<DataTable>();
            infoMessages = new ScriptInfoMessageCollection();
            output = new ScriptCommandOutputCollection();
            commandPositions = new List<ScriptPosition>();
            scriptPositions = new List<ScriptPosition>();
            pythiaCommands = new SqlPythiaCommandCollection(this);
            resultSets = new List<SqlPythiaScript.ResultSetInfo>();
        }

        #region Properties
        //============================================================
        //	Owner
        //============================================================
        SqlPythiaScript ownerPythiaScript;

        /// <summary>
        /// Gets the Pythia script to which this command belongs.
        /// </summary>
        /// <value>The script to which this command belongs.</value>
        public SqlPythiaScript Owner
        {
            get { return ownerPythiaScript; }
        }

        /// <summary>
        /// Only code that reaches the object through IOwnedType can assign the owner, because the
        /// public Owner property is read-only. Execute reads Owner without a null check, so it must
        /// be set before running.
        /// </summary>
        SqlPythiaScript DordaTro.Common.IOwnedType<SqlPythiaScript>.Owner
        {
            get { return ownerPythiaScript; }
            set { ownerPythiaScript = value; }
        }

        //============================================================
        //	DataTables
        //============================================================
        System.Collections.ObjectModel.Collection<System.Data.DataTable> dataTables;

        /// <summary>
        /// Gets a collection of <see cref="DataTable"/>s returned from database.
        /// </summary>
        public System.Collections.ObjectModel.Collection<System.Data.DataTable> DataTables
        {
            // Execute fills this with one table per result set that has columns, but only when the
            // context has a DataSet; ClearOutput empties it.
            get { return dataTables; }
        }

        //============================================================
        //	InfoMessages
        //============================================================
        ScriptInfoMessageCollection infoMessages;

        /// <summary>
        /// Gets a collection of <see cref="ScriptInfoMessage"/> messages reported for this command.
        /// </summary>
        public ScriptInfoMessageCollection InfoMessages
        {
            get { return infoMessages; }
        }

        //============================================================
        //	Title
        //============================================================
        string title;

        /// <summary>
        /// Gets or sets the title of the command.
        /// </summary>
        /// <value>The title of the command.</value>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        //============================================================
        //	StartTime
        //============================================================
        DateTime startTime;

        /// <summary>
        /// Gets or sets the start time of the command execution.
        /// </summary>
        /// <value>The start time of the command execution.</value>
        public DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        //============================================================
        //	FinishTime
        //============================================================
        DateTime finishTime;

        /// <summary>
        /// Gets or sets the finish time of the command execution.
        /// </summary>
        /// <value>The finish time of the command execution.</value>
        public DateTime FinishTime
        {
            get { return finishTime; }
            set { finishTime = value; }
        }

        //============================================================
        //	TimeToRun
        //============================================================
        TimeSpan timeToRun;

        /// <summary>
        /// Gets or sets the total amount of time needed to run the command.
        /// </summary>
        public TimeSpan TimeToRun
        {
            // Execute adds to this rather than assigning it: each SQL phase adds its elapsed
            // ticks, so a paused and resumed command sums every run until ClearOutput resets it.
            get { return timeToRun; }
            set { timeToRun = value; }
        }

        //============================================================
        //	TimeToExecute
        //============================================================
        TimeSpan timeToExecute;

        /// <summary>
        /// Gets or sets the total amount of time needed to start execution of the command.
        /// </summary>
        public TimeSpan TimeToExecute
        {
            // Sum of the per-result-set execute times in Output. The first one covers
            // ExecuteReader, and later ones cover the wait for NextResult.
            get { return timeToExecute; }
            set { timeToExecute = value; }
        }

        //============================================================
        //	TimeToFetch
        //============================================================
        TimeSpan timeToFetch;

        /// <summary>
        /// Gets or sets the total amount of time needed to fetch data returned from a command.
        /// </summary>
        public TimeSpan TimeToFetch
        {
            // Sum of the per-table fill times. Result sets without columns, and runs whose context
            // has no DataSet, add nothing.
            get { return timeToFetch; }
            set { timeToFetch = value; }
        }

        //============================================================
        //	State
        //============================================================
        CommandState state;

        /// <summary>
        /// Specifies Pythia script command execution states.
        /// </summary>
        public enum CommandState
        {
            /// <summary>
            /// A command was not yet executed.
            /// </summary>
            Initial,

            /// <summary>
            /// A command currently executing.
            /// </summary>
            Executing,

            /// <summary>
            /// A command successfully executed.
            /// </summary>
            Executed,

            /// <summary>
            /// A command execution has failed.
            /// </summary>
            Failed,

            /// <summary>
            /// A command execution has been postponed.
            /// </summary>
            Pending,

            /// <summary>
            /// A command execution has been cancelled.
            /// </summary>
            Cancelled
        }

        /// <summary>
        /// Gets or sets the current state of the command.
        /// </summary>
        /// <value>The state of the command.</value>
        public CommandState State
        {
            // Cancel writes this from outside Execute, and Execute checks it between directives
            // and after each table fill to stop early.
            get { return state; }
            set { state = value; }
        }

        //============================================================
        //	Output
        //============================================================
        ScriptCommandOutputCollection output;

        /// <summary>
        /// Gets a collection of <see cref="ScriptCommandOutput"/> objects.
        /// </summary>
        public ScriptCommandOutputCollection Output
        {
            // One record per pass of the result-set loop in Execute, which runs at least once even
            // when the SQL returns no rows.
            get { return output; }
        }

        //============================================================
        //	FullCommandText
        //============================================================
        string fullCommandText;

        /// <summary>
        /// Gets or sets full text of the Pythia script command for execution.
        /// </summary>
        public string FullCommandText
        {
            get { return fullCommandText; }
            set { fullCommandText = value; }
        }

        //============================================================
        //	CommandText
        //============================================================
        string commandText;
        /// <summary>
        /// Line mapping over the SQL text, rebuilt by SetCommandText. It stays null until text is
        /// first set, and until then CommandLineToScriptLine and MapErrorLines leave line numbers
        /// unchanged.
        /// </summary>
        LineMapping.ItemContext commandTextPositions;
        /// <summary>
        /// Source locations of pieces of CommandText, kept sorted by CommandOffset so
        /// SortedListSearch can binary-search them.
        /// </summary>
        internal List<ScriptPosition> commandPositions;

        /// <summary>
        /// Gets or sets normal code text of the Pythia script command.
        /// </summary>
        public string CommandText
        {
            get { return commandText; }
            // Setting the text through this property discards all source positions, so later line
            // lookups return their input unchanged.
            set { SetCommandText(value, null); }
        }

        /// <summary>
        /// Replaces the SQL text, its line mapping and its position list together, so all three
        /// describe the same text. The positions are copied and sorted by CommandOffset; passing
        /// null leaves the list empty.
        /// </summary>
        internal void SetCommandText(string commandText, List<ScriptPosition> positions)
        {
            this.commandText = commandText;
            commandTextPositions = new LineMapping.ItemContext(this.commandText);
            commandPositions.Clear();
            if (positions != null)
            {
                commandPositions.AddRange(positions);
                commandPositions.Sort(new CommandOffsetComparer());
            }
        }

        /// <summary>
        /// Links an offset in the stored command text (CommandOffset) to a place in a source file,
        /// given as absolute Position plus Line and Column. TryParseScript copies the last three
        /// into parse errors.
        /// </summary>
        internal class ScriptPosition
        {
            public int CommandOffset;
            public string FileName;
            public int Position;
            public int Line;
            public int Column;
        }

        /// <summary>
        /// Orders positions by ascending CommandOffset and places null entries before all others.
        /// The result is the difference of the two offsets, so only its sign matters.
        /// </summary>
        internal class CommandOffsetComparer : Comparer<ScriptPosition>
        {
            public override int Compare(ScriptPosition p1, ScriptPosition p2)
            {
                if (p1 == null) return (p2 == null) ? 0 : -1;
                if (p2 == null) return 1;
                return p1.CommandOffset - p2.CommandOffset;
            }
        }

        /// <summary>
        /// Binary search over a list sorted by CommandOffset. On an exact hit it returns true with
        /// the index of a matching entry. Otherwise it returns false with index set to the
        /// insertion point, which is the first entry whose offset exceeds pos. Example with offsets
        /// 0, 10, 25 and pos 12: mi=1 gives -2, so lb=2; mi=2 gives 13, so ub=1; the loop ends with
        /// index=2. An empty list returns false with index 0.
        /// </summary>
        internal static bool SortedListSearch(IList<ScriptPosition> list, int pos, out int index)
        {
            index = -1;
            int lb = 0, ub = list.Count - 1;
            while (lb <= ub)
            {
                int mi = (lb + ub) >> 1;
                int comparisonResult = list[mi].CommandOffset - pos;
                if (0 > comparisonResult)
                {
                    lb = mi + 1;
                    continue;
                }
                // Lowering ub before the equality test keeps the range shrinking. On a match the
                // method returns at once, so with duplicate offsets the index found need not be
                // the first of them.
                ub = mi - 1;
                if (0 == comparisonResult)
                {
                    index = mi;
                    return true;
                }
            }
            index = lb;
            return false;
        }

        /// <summary>
        /// Maps a line of CommandText to its line in the source script. The line is turned into a
        /// text position at column 0 through the line mapping, and only a position entry with
        /// exactly that CommandOffset is used. Any miss, or no text set yet, returns the given line
        /// unchanged, so a script line comes back only for lines whose start coincides with a
        /// recorded offset.
        /// </summary>
        public int CommandLineToScriptLine(int line)
        {
            int commandLinePositionIndex;
            if ((commandTextPositions == null) || (commandPositions == null))
            {
                return line;
            }
            int position = commandTextPositions.LineAndColumnToPosition(line, 0);
            if (!SortedListSearch(this.commandPositions, position, out commandLinePositionIndex)) return line;
            if ((commandLinePositionIndex < 0) || (commandLinePositionIndex >= this.commandPositions.Count)) return line;
            return this.commandPositions[commandLinePositionIndex].Line;
        }

        /// <summary>
        /// For each error of the message, passes its LineNumber through CommandLineToScriptLine and
        /// stores the result in LineInCommand. Null messages and null errors are skipped, and
        /// nothing changes before CommandText has been set.
        /// </summary>
        internal void MapErrorLines(ScriptInfoMessage message)
        {
            if (message == null)
            {
                return;
            }
            if (commandTextPositions != null)
            foreach (ScriptInfoError error in (System.Collections.ObjectModel.Collection<ScriptInfoError>)GetErrors(message))
            {
                if (error == null) continue;
                error.LineInCommand = CommandLineToScriptLine(error.LineNumber);
            }
        }

        //============================================================
        //	PythiaCommandText
        //============================================================
        string pythiaCommandText;
        /// <summary>
        /// Line mapping over the directive text, rebuilt after each successful parse.
        /// </summary>
        LineMapping.ItemContext pythiaCommandTextPositions;
        /// <summary>
        /// Source positions for the directive text, sorted by CommandOffset. GetFirstLine,
        /// GetLastLine and the per-file queries read them alongside commandPositions.
        /// </summary>
        internal List<ScriptPosition> scriptPositions;
        /// <summary>
        /// The directive that raised ScriptPausedException during the last Execute. While it is
        /// non-null, the next Execute resumes from it instead of starting over; a successful
        /// reparse resets it to null.
        /// </summary>
        SqlPythiaCommand pythiaCommand;
        /// <summary>
        /// Directives in parse order. Execute runs those with Prolog order before the SQL text and
        /// those with Epilog order after it.
        /// </summary>
        SqlPythiaCommandCollection pythiaCommands;

        /// <summary>
        /// Gets or sets text of the Pythia command line.
        /// </summary>
        public string PythiaCommandText
        {
            get { return this.pythiaCommandText; }
            // Parses the new text without source positions. On failure, the messages of all parse
            // errors are joined with CRLF into one Exception, and the stored text and directives
            // keep their previous values; the position list, however, has already been emptied.
            set
            {
                scriptPositions.Clear();
                List<SqlPythiaScript.ParseError> parseErrors = new List<SqlPythiaScript.ParseError>();
                if (!TryParseScript(value, parseErrors, null))
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (SqlPythiaScript.ParseError error in parseErrors)
                    {
                        if (sb.Length > 0)
                        {
                            sb.Append("\r\n");
                        }
                        AppendText(sb, GetErrorMessage(error));
                    }
                    throw new Exception(sb.ToString());
                }
            }
        }

        /// <summary>
        /// Parses Pythia script command text for execution.
        /// </summary>
        /// <param name="script">Command text to parse.</param>
        /// <param name="errors">A collection for reporting parser errors.</param>
        /// <param name="positions">A collection of substitution positions, may be null.</param>
        /// <returns>Returns <b>true</b>, if parsing was successful, otherwise <b>false</b>.</returns>
        internal bool TryParseScript(string script, IList<SqlPythiaScript.ParseError> errors, List<ScriptPosition> positions)
        {
            // The caller's list is copied and sorted, so error lookups can binary-search it and
            // the stored scriptPositions end up in offset order without reordering the caller's
            // list.
            List<ScriptPosition> sortedPositions = new List<ScriptPosition>();
            if (positions != null)
            {
                sortedPositions.AddRange(positions);
            }
            sortedPositions.Sort(new CommandOffsetComparer());
            // Null or empty text produces no directives and still counts as success.
            if (!string.IsNullOrEmpty(script))
            {
                Scanner scanner = new Scanner();
                Parser parser = new Parser(scanner);
                ParseTree parseTree = parser.Parse(script);
                if (parseTree.Errors.Count > 0)
                {
                    // Each parser error becomes a ParseError tied to this command, carrying the
                    // owner's project and file names when an owner is set.
                    foreach (ParseError error in parseTree.Errors)
                    {
                        SqlPythiaScript.ParseError parseError = new SqlPythiaScript.ParseError();
                        parseError.ScriptCommand = this;
                        if (Owner != null)
                        {
                            parseError.ProjectName = Owner.ProjectName;
                            parseError.FileName = Owner.FileName;
                        }
                        parseError.Code = error.Code;
                        parseError.Length = error.Length;
                        parseError.Message = error.Message;
                        // Each error's Position is an offset in the parsed text. An exact hit
                        // takes that entry; otherwise the insertion point is decremented to the
                        // nearest entry before the offset. With offsets 0, 10, 25 and an error at
                        // 12, the search returns 2, so entry 1 (offset 10) supplies Position, Line
                        // and Column. An error before the first offset gives -1, and those fields
                        // stay unset.
                        if (positions != null)
                        {
                            int index;
                            if (!SortedListSearch(sortedPositions, error.Position, out index)) index--;
                            if ((index >= 0) && (index < sortedPositions.Count))
                            {
                                ScriptPosition position = sortedPositions[index];
                                parseError.Position = position.Position;
                                parseError.Line = position.Line;
                                parseError.Column = position.Column;
                            }
                        }
                        errors.Add(parseError);
                    }
                    // Returning here leaves the previously parsed directives, text and line
                    // mapping in place.
                    return false;
                }
                // Replacing the directives also drops any remembered paused directive, so a
                // pending resume will not happen.
                pythiaCommands.Clear();
                pythiaCommand = null;
                List<SqlPythiaCommand> scriptCmd = (parseTree.Eval(null) as List<SqlPythiaCommand>);
                pythiaCommands.AddRange(scriptCmd);
            } else
            {
                pythiaCommands.Clear();
                pythiaCommand = null;
            }
            // Text, line mapping and positions are stored only after a successful parse, which
            // keeps the three consistent.
            this.pythiaCommandText = script;
            this.pythiaCommandTextPositions = new LineMapping.ItemContext(this.pythiaCommandText);
            this.scriptPositions.Clear();
            if (sortedPositions != null)
            {
                this.scriptPositions.AddRange(sortedPositions);
            }
            return true;
        }

        //============================================================
        //	ResultSets
        //============================================================
        List<SqlPythiaScript.ResultSetInfo> resultSets;

        /// <summary>
        /// Returns the live list, not a copy. Execute reads it by table index to name tables, and
        /// ClearOutput empties it.
        /// </summary>
        internal List<SqlPythiaScript.ResultSetInfo> GetResultSets()
        {
            return resultSets;
        }

        //============================================================
        //	ExecutingCommand
        //============================================================
        DbCommand executingCommand;

        /// <summary>
        /// Gets the executing database command.
        /// </summary>
        /// <value>The executing <see cref="DbCommand"/> object.</value>
        public DbCommand ExecutingCommand
        {
            // Non-null only while the SQL text runs inside Execute; Cancel uses it to stop the
            // database call.
            get { return executingCommand; }
        }

        //============================================================
        //	ExecutingReader
        //============================================================
        public PythiaDbDataReader _ExecutingReader;

        /// <summary>
        /// Gets the executing database data reader.
        /// </summary>
        /// <value>The executing <see cref="PythiaDbDataReader"/> object.</value>
        public PythiaDbDataReader ExecutingReader
        {
            // Set once the reader has been wrapped and cleared after disposal. It is null outside
            // the result-set loop, and also null when cancellation arrived before wrapping.
            get { return _ExecutingReader; }
        }

        #endregion
        #region Methods

        //============================================================
        //	ClearOutput
        //============================================================
        /// <summary>
        /// Clears execution output of the command and resets all timings to default values.
        /// </summary>
        public void ClearOutput()
        {
            // Leaves State, the parsed directives and any tables already passed to the owner's
            // DataSet untouched.
            StartTime = DateTime.MinValue;
            FinishTime = DateTime.MinValue;
            TimeToRun = TimeSpan.Zero;
            TimeToExecute = TimeSpan.Zero;
            TimeToFetch = TimeSpan.Zero;
            Output.Clear();
            DataTables.Clear();
            InfoMessages.Clear();
            resultSets.Clear();
        }

        //============================================================
        //	Execute
        //============================================================
        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="context">Execution context in which the command has to be executed.</param>
        public void Execute(ScriptExecutionContext context)
        {
            // Nothing runs when either this command or the whole script was cancelled. These early
            // returns sit outside the try, so FinishTime is not stamped for them.
            if (State == CommandState.Cancelled)
            {
                return;
            }
            if (Owner.Result == SqlPythiaScript.ScriptResult.Cancelled)
            {
                return;
            }
            // No remembered paused directive means a fresh run, so previous output and timings are
            // discarded. On a resume, the earlier output is kept and timings keep accumulating.
            if (pythiaCommand == null)
            {
                ClearOutput();
                StartTime = DateTime.Now;
                FinishTime = StartTime;
                TimeToRun = TimeSpan.Zero;
                TimeToExecute = TimeSpan.Zero;
                TimeToFetch = TimeSpan.Zero;
            }
            State = CommandState.Executing;
            try
            {
                // The paused directive is taken and cleared at once. It is set again only if some
                // directive pauses during this run.
                SqlPythiaCommand ppCmd = pythiaCommand;
                pythiaCommand = null;
                int searchFrom = 0;
                // Sets the resume point. A paused Prolog directive restarts the Prolog pass at its
                // own index, so that directive runs again. A paused Epilog directive skips the
                // Prolog pass by starting past the end. Example: with directives P0, P1, E2 and a
                // pause in P1, the next call runs P1, then the SQL text, then E2.
                if (ppCmd != null)
                {
                    if (GetExecuteOrder(ppCmd) == ExecuteOrder.Prolog)
                    {
                        searchFrom = pythiaCommands.IndexOf(ppCmd);
                    } else
                    {
                        searchFrom = int.MaxValue;
                    }
                }
                for (int i = searchFrom; i < pythiaCommands.Count; i++)
                {
                    // Checked before each directive, so a Cancel on the command or the script
                    // stops the pass between directives.
                    if ((State == CommandState.Cancelled) || (Owner.Result == SqlPythiaScript.ScriptResult.Cancelled))
                    {
                        return;
                    }
                    SqlPythiaCommand pyc = pythiaCommands[i];
                    if (GetExecuteOrder(pyc) == ExecuteOrder.Prolog)
                    {
                        try
                        {
                            // A non-null string from the owner is an error text. Throwing it sends
                            // control to the general catch below, which marks the command Failed
                            // and reports the message.
                            string err = Owner.ExecutePythiaCommand(context, this, pyc);
                            if (err != null)
                            {
                                throw new Exception(err);
                            }
                        }
                        catch (ExecutionControl.ScriptPausedException)
                        {
                            // Recording the directive before rethrowing lets the outer handler
                            // mark the command Pending and lets the next Execute resume from here.
                            pythiaCommand = pyc;
                            throw;
                        }
                    }
                }
                // SQL text that is empty after DordaTro.Common.Utils.TrimString skips the database
                // phase entirely, but the Epilog directives still run.
                if (!IsBlank(DordaTro.Common.Utils.TrimString(CommandText)))
                {
                    // A resume from an Epilog directive comes after an earlier call got past the
                    // SQL phase, so the text is not sent again.
                    if ((ppCmd == null) || (ppCmd.ExecuteOrder == ExecuteOrder.Prolog))
                    {
                        int startTickCount;
                        int updateTickCount;
                        // startTickCount spans the whole SQL phase for TimeToRun, while
                        // updateTickCount is reset per result set to time each one.
                        startTickCount = Environment.TickCount;
                        updateTickCount = startTickCount;
                        // The command runs on the context's connection and inside the context's
                        // transaction.
                        executingCommand = (DbCommand)CreateCommand2(context.Connection);
                        executingCommand.Transaction = context.Transaction;
                        try
                        {
                            // The timeout comes from the owning script's CommandTimeout.
                            executingCommand.CommandTimeout = GetCommandTimeout(Owner);
                            // Execute a command:
                            ScriptCommandOutput curCmdOut = new ScriptCommandOutput();
                            curCmdOut.StartExecute = GetNow();
                            int commandIndex = 0;
                            SetDbCommandText(executingCommand, CommandText);
                            updateTickCount = Environment.TickCount;
                            DbDataReader reader;
                            // The output record is added to Output only inside the loop, so an
                            // exception from ExecuteReader leaves no record for this run.
                            reader = executingCommand.ExecuteReader(CommandBehavior.Default);
                            // The reader is wrapped only if no cancellation arrived while
                            // ExecuteReader ran. Otherwise the raw reader is the one disposed in
                            // the finally below.
                            this._ExecutingReader = null;
                            if (State != CommandState.Cancelled)
                            {
                                if (Owner.Result != SqlPythiaScript.ScriptResult.Cancelled)
                                {
                                    this._ExecutingReader = new PythiaDbDataReader(reader, true);
                                }
                            }
                            try
                            {
                                // Runs once per result set. Each pass completes the current output
                                // record and prepares a fresh one for the next set.
                                do
                                {
                                    // The record is added before its timings are filled in;
                                    // because it is the same object, the later assignments show up
                                    // in Output.
                                    this.Output.Add(curCmdOut);
                                    // For the first result set this covers ExecuteReader. For
                                    // later ones it covers the preceding NextResult call, because
                                    // updateTickCount is reset at the end of each pass.
                                    curCmdOut.TimeToExecute = TimeSpan.FromMilliseconds(Environment.TickCount - updateTickCount);
                                    TimeToExecute += curCmdOut.TimeToExecute;
                                    curCmdOut.StartFetch = DateTime.Now;
                                    // Tables are built only when the context supplies a DataSet
                                    // and the reader was wrapped. Result sets with no columns,
                                    // such as those from updates, produce only an output record.
                                    if ((context.DataSet != null) &&
                                        (this._ExecutingReader != null))
                                    {
                                        if (this._ExecutingReader.FieldCount > 0)
                                        {
                                            DataTable table = new DataTable();
                                            int updateTime = Environment.TickCount;
                                            Adapters.SchemaDataAdapter adapter = new Adapters.SchemaDataAdapter();
                                            try
                                            {
                                                // The owner's handler is attached before any fill,
                                                // so errors raised while filling reach the script.
                                                adapter.FillError += new System.Data.FillErrorEventHandler(this.Owner.OnFillError);
                                                // commandIndex counts only result sets that produced
                                                // a table, so the n-th table takes the n-th
                                                // ResultSetInfo. Example: infos A, unnamed, B give
                                                // three tables named A, an owner-generated name, and
                                                // B; a fourth table also gets a generated name.
                                                if ((commandIndex < GetResultSets().Count) && (IsBlank(GetResultSets()[commandIndex].GetName()) == false))
                                                {
                                                    SqlPythiaScript.ResultSetInfo curTable = GetResultSets()[commandIndex];
                                                    SetTableName(table, GetResultSetName(curTable));
                                                    // Each property of a named result set is stored on
                                                    // the table under a prefixed key, so a property
                                                    // Width becomes SqlPythia\Properties\Width.
                                                    foreach (KeyValuePair<string, string> pair in (Dictionary<string, string>)curTable.GetProperties())
                                                    {
                                                        SetExtendedProperty(table.ExtendedProperties, "SqlPythia\\Properties\\" + pair.Key, pair.Value);
                                                    }
                                                } else
                                                {
                                                    table.TableName = Owner.GetNewTableName(context.DataSet);
                                                }
                                                commandIndex++;
                                                // ApplySchema builds the columns from the reader's
                                                // source schema. PrepareTable then receives the
                                                // table before adapter.FillTable reads its rows.
                                                FillTable(adapter, table, SchemaType.Source, this._ExecutingReader);
                                                this.Owner.PrepareTable(this._ExecutingReader, table);
                                                adapter.FillTable(table, this._ExecutingReader);
                                                // A cancellation noticed after the fill stops the
                                                // database command; an error that follows is handled
                                                // by the cancel filter below.
                                                if ((this.State == CommandState.Cancelled) || (Owner.Result == SqlPythiaScript.ScriptResult.Cancelled))
                                                {
                                                    executingCommand.Cancel();
                                                }
                                            }
                                            finally
                                            {
                                                if (adapter != null)
                                                {
                                                    DisposeObject(adapter);
                                                }
                                            }
                                            // The finished table is recorded on the output record,
                                            // in DataTables, and through the owner in the
                                            // context's DataSet.
                                            curCmdOut.Table = table;
                                            curCmdOut.TimeToFetch = TimeSpan.FromMilliseconds(GetTickCount() - updateTime);
                                            TimeToFetch += curCmdOut.TimeToFetch;
                                            DataTables.Add(table);
                                            Owner.AppendTable(context, context.DataSet, table);
                                        }
                                    }
                                    // Recorded for every result set, including those without
                                    // columns.
                                    SetRecordCount(curCmdOut, this._ExecutingReader.RecordsAffected);
                                    curCmdOut.ReaderResult = GetReaderResult(this._ExecutingReader);
                                    // CommandTime spans execute plus fetch for this result set,
                                    // measured from the same start as its TimeToExecute.
                                    curCmdOut.CommandTime = ToTimeSpan(Environment.TickCount - updateTickCount);
                                    curCmdOut.FinishExecute = DateTime.Now;
                                    // A fresh record and tick start prepare the next result set.
                                    // If NextResult returns false, this new record is never added
                                    // to Output.
                                    curCmdOut = new ScriptCommandOutput();
                                    curCmdOut.StartExecute = DateTime.Now;
                                    updateTickCount = GetTickCount();
                                }
                                while (this._ExecutingReader.NextResult());
                            }
                            finally
                            {
                                // Only one of the two is disposed here: the wrapper when it was
                                // created, otherwise the raw reader.
                                if (this._ExecutingReader != null)
                                {
                                    this._ExecutingReader.Dispose();
                                }
                                else
                                {
                                    reader.Dispose();
                                }
                                this._ExecutingReader = null;
                            }
                        }
                        finally
                        {
                            // Runs even on failure, so the command is released, ExecutingCommand
                            // reads null again, and the SQL phase time is added to TimeToRun.
                            DisposeComponent(this.executingCommand);
                            this.executingCommand = null;
                            this.TimeToRun += TimeSpan.FromMilliseconds(GetTickCount() - startTickCount);
                        }
                    }
                }
                // The Epilog pass starts at 0 unless resuming from a paused Epilog directive,
                // which then runs again first. A resume from a Prolog directive also starts this
                // pass at 0.
                searchFrom = 0;
                if (ppCmd != null)
                {
                    if (ppCmd.ExecuteOrder == ExecuteOrder.Epilog)
                    {
                        searchFrom = pythiaCommands.IndexOf(ppCmd);
                    }
                }
                for (int i = searchFrom; i < GetCommandCount(pythiaCommands); i++)
                {
                    if ((State == CommandState.Cancelled) || (Owner.Result == SqlPythiaScript.ScriptResult.Cancelled))
                    {
                        return;
                    }
                    SqlPythiaCommand pyc = pythiaCommands[i];
                    if (pyc.ExecuteOrder == ExecuteOrder.Epilog)
                    {
                        try
                        {
                            string err = Owner.ExecutePythiaCommand(context, this, pyc);
                            if (err != null)
                            {
                                throw new Exception(err);
                            }
                        }
                        catch (ExecutionControl.ScriptPausedException)
                        {
                            pythiaCommand = pyc;
                            throw;
                        }
                    }
                }
                // Reached only when every pass finished without a pause, a cancel or an error.
                State = CommandState.Executed;
            }
            catch (ExecutionControl.ScriptPausedException)
            {
                // A pause leaves the command Pending. pythiaCommand already names the resume
                // point, and the finally still stamps FinishTime.
                State = CommandState.Pending;
            }
            catch (Exception) when ((State == CommandState.Cancelled) || (Owner.Result == SqlPythiaScript.ScriptResult.Cancelled))
            {
                // The provider's error for a cancelled call (or the missing reader) is the cancel itself.
                State = CommandState.Cancelled;
            }
            catch (Exception ex)
            {
                // Any other error, including error texts returned by directives, ends as Failed.
                // It is reported through the owner with code -1 and source Exception and is not
                // rethrown.
                State = CommandState.Failed;
                ScriptInfoMessage message = new ScriptInfoMessage();
                message.Kind = ScriptInfoMessage.MessageKind.Error;
                SetMessageCode(message, -1);
                message.Source = "Exception";
                message.Message = (string)GetExceptionMessage(ex);
                Owner.ReportInfoMessage(context, message);
            } finally
            {
                // Stamped on every exit from the try, including pause, cancel and the returns
                // inside the directive loops.
                this.FinishTime = DateTime.Now;
            }
        }

        //============================================================
        //	Cancel
        //============================================================
        /// <summary>
        /// Cancels execution of the command.
        /// </summary>
        public void Cancel()
        {
            DbCommand executingCmd;
            PythiaDbDataReader executingDbDataReader;

            // Only a running or paused command moves to Cancelled; other states stay as they are.
            // Any live command and reader are cancelled in every case.
            CommandState curState = this.state;
            if ((curState == CommandState.Executing) || (curState == CommandState.Pending))
            {
                this.state = CommandState.Cancelled;
            }
            // Each field is read once into a local, so the null check and the call use the same
            // object even if Execute clears the field in between.
            executingCmd = this.executingCommand;
            executingDbDataReader = this._ExecutingReader;
            if (executingCmd != null)
            {
                CancelDbCommand(executingCmd);
            }
            if (executingDbDataReader != null)
            {
                executingDbDataReader.Cancel();
            }
        }

        //============================================================
        //	RetrieveInformation
        //============================================================
        public void RetrieveInformation(ScriptExecutionContext context)
        {
            // Runs only TitleCommand directives and ignores any exception they throw, so one
            // failure does not stop the rest. The SQL text is not run and State is not changed.
            for (int searchFrom = 0; searchFrom < pythiaCommands.Count; searchFrom++)
            {
                SqlPythiaCommand pyc = pythiaCommands[searchFrom];
                if (pyc is TitleCommand)
                {
                    try
                    {
                        pyc.Execute(context, this);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        //============================================================
        //	GetFirstLine
        //============================================================
        public void GetFirstLine(out string fileName, out int line)
        {
            // Both lists are sorted by CommandOffset, so their first entries are the candidates;
            // the one with the smaller offset wins, and a tie goes to the SQL text's entry. With
            // no positions at all, fileName is null and line is -1.
            ScriptPosition firstPosition = null;
            fileName = null;
            line = -1;
            if (commandPositions.Count > 0)
            {
                firstPosition = commandPositions[0];
            }
            if (GetPositionCount(scriptPositions) > 0)
            {
                if (firstPosition == null || scriptPositions[0].CommandOffset < firstPosition.CommandOffset)
                {
                    firstPosition = scriptPositions[0];
                }
            }
            if (firstPosition != null)
            {
                fileName = firstPosition.FileName;
                line = firstPosition.Line;
            }
        }

        //============================================================
        //	GetFirstLineInFile
        //============================================================
        public int GetFirstLineInFile(string fileName)
        {
            // Takes the first SQL-text entry for the file, which has the lowest offset but not
            // necessarily the lowest line. Then it takes the first directive entry for the file
            // and returns the smaller of the two lines. The result is -1 if the file appears in
            // neither list. File names are compared with string.Compare, which is case-sensitive
            // and culture-aware.
            int result = -1;
            for (int i = 0; i < commandPositions.Count; i++)
            {
                ScriptPosition position = commandPositions[i];
                if (string.Compare(position.FileName, fileName) == 0)
                {
                    result = position.Line;
                    break;
                }
            }
            for (int i = 0; i < scriptPositions.Count; i++)
            {
                ScriptPosition position = scriptPositions[i];
                if (string.Compare(position.FileName, fileName) != 0)
                {
                    continue;
                }
                if ((result < 0) || (position.Line < result))
                {
                    result = position.Line;
                }
                break;
            }
            return result;
        }

        //============================================================
        //	GetLastLine
        //============================================================
        public void GetLastLine(out string fileName, out int line)
        {
            // Mirror of GetFirstLine using the last entries: the larger offset wins, and a tie
            // keeps the SQL text's entry.
            ScriptPosition lastPosition = null;
            fileName = null;
            line = -1;

            if (commandPositions.Count > 0)
            {
                lastPosition = commandPositions[commandPositions.Count - 1];
            }

            if (scriptPositions.Count > 0)
            {
                if ((lastPosition == null) || (scriptPositions[scriptPositions.Count - 1].CommandOffset > lastPosition.CommandOffset))
                {
                    lastPosition = scriptPositions[GetPositionCount(scriptPositions) - 1];
                }
            }
            if (lastPosition != null)
            {
                fileName = lastPosition.FileName;
                line = lastPosition.Line;
            }
        }

        //============================================================
        //	GetLastLineInFile
        //============================================================
        public int GetLastLineInFile(string fileName)
        {
            // Mirror of GetFirstLineInFile that scans each list from the end and keeps the larger
            // of the two lines found.
            int result = -1;
            for (int i = commandPositions.Count - 1; i >= 0; i--)
            {
                ScriptPosition position = commandPositions[i];
                if (string.Compare(position.FileName, fileName) == 0)
                {
                    result = position.Line;
                    break;
                }
            }
            for (int i = scriptPositions.Count - 1; i >= 0; i--)
            {
                ScriptPosition position = scriptPositions[i];
                if (CompareFileNames(position.FileName, fileName) != 0)
                {
                    continue;
                }
                if ((result < 0) || (position.Line > result))
                {
                    result = position.Line;
                }
                break;
            }
            return result;
        }

        //============================================================
        //	ContainsLine
        //============================================================
        public bool ContainsLine(string fileName, int line)
        {
            int minLine = -1;
            foreach (ScriptPosition position in commandPositions)
            {
                if (CompareFileNames(position.FileName, fileName) != 0)
                {
                    continue;
                }
                if (position.Line == line)
                {
                    return true;
                }
                if ((minLine >= 0) && (minLine <= line) && (position.Line >= line))
                {
                    return true;
                }
                minLine = position.Line;
            }
            minLine = -1;
            foreach (ScriptPosition position in scriptPositions)
            {
                if (string.Compare(position.FileName, fileName) != 0)
                {
                    continue;
                }
                if (position.Line == line)
                {
                    return true;
                }
                if ((minLine >= 0) && (minLine <= line) && (position.Line >= line))
                {
                    return true;
                }
                minLine = position.Line;
            }
            return false;
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Each helper casts its object arguments to a fixed type and performs one member access,
        /// so an argument of the wrong type throws InvalidCastException at run time.
        /// </summary>
        static object GetErrorMessage(object x)
        {
            return ((SqlPythiaScript.ParseError)x).Message;
        }
        static object AppendText(object x, object value)
        {
            return ((StringBuilder)x).Append((string)value);
        }
        static object GetErrors(object x)
        {
            return ((ScriptInfoMessage)x).Errors;
        }
        static void DisposeObject(object x)
        {
            ((IDisposable)x).Dispose();
        }
        static ExecuteOrder GetExecuteOrder(object x)
        {
            return ((SqlPythiaCommand)x).ExecuteOrder;
        }
        static bool IsBlank(object x)
        {
            return string.IsNullOrEmpty((string)x);
        }
        static object CreateCommand2(object x)
        {
            return ((DbConnection)x).CreateCommand();
        }
        static int GetCommandTimeout(object x)
        {
            return ((SqlPythiaScript)x).CommandTimeout;
        }
        static DateTime GetNow()
        {
            return DateTime.Now;
        }
        static void SetDbCommandText(object x, object value)
        {
            ((DbCommand)x).CommandText = (string)value;
        }
        static object GetResultSetName(object x)
        {
            return ((SqlPythiaScript.ResultSetInfo)x).GetName();
        }
        static void SetTableName(object x, object value)
        {
            ((DataTable)x).TableName = (string)value;
        }
        /// <summary>
        /// DataTable.ExtendedProperties is a PropertyCollection, which derives from Hashtable, so
        /// this cast succeeds for the table properties set in Execute.
        /// </summary>
        static void SetExtendedProperty(object x, object key, object value)
        {
            ((System.Collections.Hashtable)x)[key] = value;
        }
        static void FillTable(object x, object table, SchemaType schemaType, object reader)
        {
            ((Adapters.SchemaDataAdapter)x).ApplySchema((DataTable)table, schemaType, (IDataReader)reader);
        }
        static int GetTickCount()
        {
            return Environment.TickCount;
        }
        static void SetRecordCount(object x, int value)
        {
            ((ScriptCommandOutput)x).RecordCount = value;
        }
        static DbDataReaderResult GetReaderResult(object x)
        {
            return ((PythiaDbDataReader)x).Result;
        }
        /// <summary>
        /// Takes a double, so the int tick difference passed in is widened without loss.
        /// </summary>
        static TimeSpan ToTimeSpan(double x)
        {
            return TimeSpan.FromMilliseconds(x);
        }
        /// <summary>
        /// DbCommand derives from Component, so this disposes the database command created in
        /// Execute.
        /// </summary>
        static void DisposeComponent(object x)
        {
            ((System.ComponentModel.Component)x).Dispose();
        }
        static int GetCommandCount(object x)
        {
            // The directive collection is cast to Collection<SqlPythiaCommand>, so its type must
            // derive from that class for the Epilog pass to run.
            return ((System.Collections.ObjectModel.Collection<SqlPythiaCommand>)x).Count;
        }
        static void SetMessageCode(object x, int value)
        {
            ((ScriptInfoMessage)x).Code = value;
        }
        static object GetExceptionMessage(object x)
        {
            return ((Exception)x).Message;
        }
        static void CancelDbCommand(object x)
        {
            ((DbCommand)x).Cancel();
        }
        static int GetPositionCount(object x)
        {
            return ((List<ScriptPosition>)x).Count;
        }
        static int CompareFileNames(object x, object value)
        {
            // Case-sensitive and culture-aware like the direct string.Compare calls above, so
            // names that differ only in case count as different files.
            return string.Compare((string)x, (string)value);
        }
        #endregion
    }
}
