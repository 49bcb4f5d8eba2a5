/*
 * Implements the editing side of the SQL editor frame: reading and writing script text with
 * PlainTextCodePage, highlighting GO rows, routing editor shortcut keys, and building autocomplete
 * lists from a live DbConnection. Loading takes two calls in order: LoadFromStream fills the
 * document and puts the result grid into a locked, busy state, then PostLoadFile refreshes the
 * data source and starts loadWorker. TokenizeTableFromCreateTableStatement splits a dotted,
 * possibly quoted name that ends at a caret position into its parts by calling
 * ComputeLastWordAndDelimiter repeatedly. GetAutocompleteItemsForMetadata turns a word list into
 * schema queries. GetQuery and IsBatchSeparator cut out the statement block around a line, bounded
 * by GO separators.
 */
#pragma warning disable 109

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Alsing.SourceCode;
using Alsing.Windows.Forms.SyntaxBox;
using DordaTro.Common;
using DordaTro.Plugins.Base.Forms;
using DordaTro.SqlScript;

namespace DordaTro.Plugins.SqlEditor.Forms
{
    public partial class EditorHost : BaseFrame
    {
        /// <summary>
        /// Refreshes the status bar buttons from the connection of the script that raised the
        /// message; senders that are not a SqlPythiaScript, or scripts without a connection, are
        /// ignored.
        /// </summary>
        private void Connection_InfoMessage(object sender, SqlPythiaScript.InfoMessageEventArgs e)
        {
            var cmd = sender as SqlPythiaScript;
            if (cmd != null)
            {
                var connection = cmd.Connection;
                if (connection != null)
                    ChangeStatusBarButtons(connection);
            }
        }

        public override void LoadFromFile(string fileName, bool isFileSaved = true)
        {
            base.LoadFromFile(fileName, isFileSaved);
        }

        //Loads a stream of text into the editor from a configured StreamReader.
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            // Disposing the StreamReader also closes the passed stream, unlike SaveToStream, which
            // leaves its stream open.
            using (var reader = new StreamReader(stream, PlainTextCodePage))
            {
                //Load the stream set to the editor's Text Property
                document.Text = reader.ReadToEnd();
            }
            if (unfoldAllOnLoad)
            {
                //if loading from file, unfold all markers and set tag to "Loaded"
                document.Tag = "Loaded";
                document.UnFoldAll();
            }
            // The result grid is locked, marked modified and given a wait cursor, and script
            // commands are disabled; nothing in this method undoes that, and PostLoadFile starts
            // loadWorker afterwards.
            GridData.ReadOnly = true;
            GridData.IsModified = true;
            GridData.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            EnableScriptCommands(false);
        }

        /// <summary>
        /// Must follow the stream load; BackgroundWorker.RunWorkerAsync throws
        /// InvalidOperationException if loadWorker is still busy from an earlier load.
        /// </summary>
        public override void PostLoadFile()
        {
            base.PostLoadFile();
            DataSourceChanged();
            loadWorker.RunWorkerAsync();
        }

        public override void SaveToFile(string fileName, bool updateSaved = true)
        {
            base.SaveToFile(fileName, updateSaved);
            // The title, MRU list and dock layout use the FileName property as it stands after the
            // base save, not the argument that was passed in.
            fileName = FileName;

            if (!updateSaved || string.IsNullOrEmpty(fileName))
                return;

            Text = Path.GetFileNameWithoutExtension(fileName);
            // Files saved under the system temp folder still get their title and dock layout but
            // are kept out of the MRU list; a save of "report.sql" gives the title "report".
            if (!fileName.StartsWith(Path.GetTempPath()))
                RegisterScriptMruFile(fileName);

            SaveDocksLayout(fileName);
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            string value = document.Text;
            // The text is written with PlainTextCodePage, the encoding it is read with; the stream
            // that was passed in stays open.
            using (var writer = new StreamWriter(stream, PlainTextCodePage, 1024, true))
            {
                writer.Write(value);
            }
        }

        //Callback method defined on the RowPaint event of editor. The method is invoked when a particular row is being painted by editor.
        private void HandleEditorOnRowPaint(object sender, RowPaintEventArgs e)
        {
            // Rows without a row object are left unpainted.
            if (e.Row == null)
                return;

            //If the text is "GO", highlight the row as a batch separator
            if (e.Row.Text != null && string.Compare(Utils.TrimString(e.Row.Text), "GO", true) == 0)
            {
                // The early return keeps the separator colour; every other row is reset to the
                // editor back colour, so a row edited away from GO loses the highlight on its next
                // paint.
                e.Row.BackColor = SeparatorColor;
                return;
            }

            //Any other row gets the back color of the editor
            e.Row.BackColor = editor.BackColor;
        }

        /// <summary>
        /// Builds popup items in three tiers chosen by the word count, and a smaller count falls
        /// through into every later tier: 0 or 1 word gives catalogs, keywords, users, columns,
        /// tables and procedures; 2 words skips catalogs and keywords; 3 words gives only tables,
        /// procedures and columns; more than 3 gives an empty list. Each schema query has its own
        /// empty catch, so a provider that lacks a collection or column name just drops that group.
        /// </summary>
        private static List<BasePopupItem> GetAutocompleteItemsForMetadata(DbConnection connection, List<string> words, List<TableEntry> listTables)
        {
            var result = new List<BasePopupItem>();
            // A connection that is not open yields an empty list without querying anything.
            if (connection.State != ConnectionState.Open)
                return result;

            //a single word: show catalogs (databases) and keywords
            if (words.Count <= 1)
            {
                //catalogs autocomplete
                try
                {
                    // The "Databases", "ReservedWords" and "Users" collections are read by the
                    // column names database_name, ReservedWord and user_name; a provider whose
                    // tables use other names throws there and that group is skipped.
                    System.Data.DataTable catalogs = connection.GetSchema("Databases", null);
                    if (catalogs != null)
                    {
                        foreach (System.Data.DataRow row in catalogs.Rows)
                        {
                            var item = new CatalogPopupItem();
                            item.Caption = Convert.ToString(row["database_name"]);
                            item.Description = item.Caption;
                            result.Add(item);
                        }
                    }
                }
                catch (Exception)
                {
                }
                //keywords autocomplete
                try
                {
                    System.Data.DataTable keywords = connection.GetSchema("ReservedWords", null);
                    if (keywords != null)
                    {
                        foreach (System.Data.DataRow row in keywords.Rows)
                        {
                            var item = new KeywordPopupItem();
                            item.Caption = Convert.ToString(row["ReservedWord"]);
                            item.Description = item.Caption;
                            result.Add(item);
                        }
                    }

                }
                catch (Exception)
                {
                }
            }

            //up to two words: show users and the columns of the table named by the first word
            if (words.Count <= 2)
            {
                //user names autocomplete
                try
                {
                    System.Data.DataTable users = connection.GetSchema("Users", null);
                    if (users != null)
                    {
                        foreach (System.Data.DataRow row in users.Rows)
                        {
                            var item = new SchemaPopupItem();
                            item.Caption = Convert.ToString(row["user_name"]);
                            item.Description = item.Caption;
                            result.Add(item);
                        }
                    }
                }
                catch (Exception)
                {
                }

                //columns autocomplete
                try
                {
                    //find the table, if needed within the specified database
                    var table = FindEntry(listTables, words[0]);
                    // When FindEntry finds no entry for the first word, the raw word itself is
                    // used as the table name.
                    var tableName = table != null ? table.TableName : words[0];
                    if (!string.IsNullOrEmpty(tableName))
                    {
                        string database = connection.Database;
                        try
                        {
                            if (table != null && !string.IsNullOrEmpty(table.GetDatabaseName()))
                            {
                                // The table's own database is made current so the column query
                                // runs against it; the finally block below switches back.
                                connection.ChangeDatabase(table.GetDatabaseName());
                            }
                            // The restriction array puts the table name in the third slot and
                            // leaves the others null, so columns are filtered by table name only.
                            System.Data.DataTable columns = connection.GetSchema("Columns", new[] { null, null, tableName, null });
                            foreach (System.Data.DataRow row in columns.Rows)
                            {
                                var item = new ColumnPopupItem();
                                item.Caption = Convert.ToString(row["column_name"]);
                                item.Description = item.Caption;
                                result.Add(item);
                            }
                        }
                        finally
                        {
                            // The database is restored only when one was known before and it has
                            // actually changed.
                            if (!string.IsNullOrEmpty(database) && database != connection.Database)
                            {
                                connection.ChangeDatabase(database);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }

            }

            //up to three words: show tables, procedures and the columns of the table named by the last word
            if (words.Count <= 3)
            {
                //try to parse the words according to the rules of autocomplete
                string database = null, tableOrSchema = null;
                // With 1 word, that word serves as both database and table or schema; with 2
                // words, they are database then table or schema. For 0 or 3 words, both stay null
                // and no database switch is tried.
                switch (words.Count)
                {
                    case 1:
                        database = words[0];
                        tableOrSchema = words[0];
                        break;
                    case 2:
                        database = words[0];
                        tableOrSchema = words[1];
                        break;
                }

                //'dbo' is a special value, 
                if (string.Compare(tableOrSchema, "dbo", true) == 0)
                    tableOrSchema = null;

                // The current database is recorded before any switch so the finally block can
                // restore it.
                string initialDatabase = connection.Database;
                try
                {
                    //change the catalog first
                    if (!string.IsNullOrEmpty(database))
                    {
                        try
                        {
                            // A failed switch, for example because the word is not a database
                            // name, is ignored, and the queries below run against the current
                            // database.
                            connection.ChangeDatabase(database);
                        }
                        catch (Exception)
                        {
                            
                        }
                    }

                    //tables
                    try
                    {
                        System.Data.DataTable tables = null;
                        // An array of four nulls sets no restrictions, so every table visible in
                        // the current database is listed; procedures are queried the same way.
                        tables = connection.GetSchema("Tables", new string[4]);
                        if (tables != null)
                        {
                            foreach (System.Data.DataRow row in tables.Rows)
                            {
                                var item = new TablePopupItem();
                                item.Caption = Convert.ToString(row["TABLE_NAME"]);
                                item.Description = item.Caption;
                                result.Add(item);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                    //procedures
                    try
                    {
                        System.Data.DataTable procedures = null;
                        procedures = connection.GetSchema("Procedures", new string[4]);
                        if (procedures != null)
                        {
                            foreach (System.Data.DataRow row in procedures.Rows)
                            {
                                var item = new ProcedurePopupItem();
                                item.Caption = Convert.ToString(row["ROUTINE_NAME"]);
                                item.Description = item.Caption;
                                result.Add(item);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                    //columns
                    try
                    {
                        // Columns are looked up for the last word, so with words ["db", "orders"]
                        // the columns of "orders" are listed.
                        string tableName = words.Count > 0 ? words[words.Count - 1] : null;
                        if (!string.IsNullOrEmpty(tableName))
                        {
                            System.Data.DataTable columns = connection.GetSchema("Columns", new[] { null, null, tableName, null });
                            foreach (System.Data.DataRow row in columns.Rows)
                            {
                                var item = new ColumnPopupItem();
                                item.Caption = Convert.ToString(row["column_name"]);
                                item.Description = item.Caption;
                                result.Add(item);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                }
                catch (Exception)
                {
                }
                finally
                {
                    // Only a database that was switched is switched back, since not every
                    // provider can change databases.
                    if (!string.IsNullOrEmpty(initialDatabase) && initialDatabase != connection.Database)
                    {
                        connection.ChangeDatabase(initialDatabase);
                    }
                }
            }

            // Items from every tier that ran are combined in one list in query order, and a name
            // found by more than one query appears more than once.
            return result;
        }

        //handle keyboard action
        private void HandleEditorKeyPressOver(object sender, KeyboardActionEventArgs e)
        {
            // The key action is always cancelled. Unless a script is running, a message is posted to the
            // window so the follow-up work happens after the key event has finished.
            e.Cancel = true;
            if (IsScriptBusy(true, true))
            {
                return;
            }
            WinAPI.PostMessage(Handle, (uint)UserMessage, IntPtr.Zero, IntPtr.Zero);
        }

        //handle keyboard action, ctrl+G
        private void HandleEditorKeypressGo(object sender, KeyboardActionEventArgs e)
        {
            //ctrl+G
            ShowGotoLineDialog();
        }

        //handle keyboard action, ctrl+F
        private void HandleEditorKeypressFind(object sender, KeyboardActionEventArgs e)
        {
            //ctrl+F
            ShowFindDialog(false);
        }
        

        //handle keyboard action, ctrl+H
        private void HandleEditorKeypressReplace(object sender, KeyboardActionEventArgs e)
        {
            //ctrl+H
            ShowFindDialog(true);
        }

        //compute the previous word and delimiter
        private static string ComputeLastWordAndDelimiter(string line, ref int caretIndex)
        {
            // Returns the word that ends at caretIndex, including any opening quote, bracket or
            // backtick, and leaves caretIndex on the character just before that word. A caret
            // outside the line, including one equal to the line length, gives null.
            if (string.IsNullOrEmpty(line))
                return null;

            //make sure to check caret against wrong or negative values
            if (caretIndex < 0 || caretIndex >= line.Length)
                return null;

            // wordEnd fixes the last character of the word; caretIndex is then moved back to just
            // before the word's start.
            int wordEnd = caretIndex;
            if (Char.IsLetterOrDigit(line[caretIndex]))
            {
                //move back over the letters and digits
                while ((caretIndex >= 0) && (Char.IsLetterOrDigit(line[caretIndex])))
                {
                    // After this loop, caretIndex is either on the first non-alphanumeric
                    // character before the word or -1 at the line start; with "dbo.tbl" and caret
                    // 6, it stops at 3 on the '.'.
                    caretIndex--;
                }
            }
            else
            {
                //a closing delimiter, move back to its opening delimiter
                switch (line[caretIndex])
                {
                    // For a quoted word, caretIndex lands on the matching opening character, or at
                    // -1 if there is none, in which case the word runs from the start of the line.
                    case '"':
                        caretIndex--;
                        while ((caretIndex >= 0) && (line[caretIndex] != '"'))
                        {
                            caretIndex--;
                        }
                        break;
                    case ']':
                        caretIndex--;
                        while ((caretIndex >= 0) && (line[caretIndex] != '['))
                        {
                            caretIndex--;
                        }
                        break;
                    case '`':
                        caretIndex--;
                        while ((caretIndex >= 0) && (line[caretIndex] != '`'))
                        {
                            caretIndex--;
                        }
                        break;
                }
            }

            //scan back for an opening delimiter; a closing one ends the scan
            int wordStart = caretIndex + 1;
            // The scan goes on past dots and spaces to the line start, unless an opening '"', '['
            // or '`' is met first, which becomes the word start, or a ']' or single quote is met,
            // which ends the scan with no change.
            int index = caretIndex;
            while (index >= 0)
            {
                char c = line[index];
                if ((c == '"') || (c == '[') || (c == '`'))
                {
                    wordStart = index;
                    break;
                }
                if ((c == ']') || (c == '\''))
                {
                    // Setting index to -1 keeps caretIndex where the first pass left it.
                    index = -1;
                    break;
                }
                index--;
            }
            if (index >= 0)
            {
                // caretIndex moves onto the opening delimiter, so for "dbo.[My Table]" with caret
                // 13 the word is "[My Table]" and caretIndex is 4, the '['.
                caretIndex = index;
            }

            // Trace for "dbo.tbl" with caret 6: wordStart 4 and wordEnd 6 give "tbl", and
            // caretIndex stays 3 on the '.'.
            if (wordStart <= wordEnd)
            {
                return line.Substring(wordStart, wordEnd - wordStart + 1);
            }
            // With the caret on a '.', for example "dbo." at 3, wordStart 4 passes wordEnd 3 and
            // an empty string is returned; a non-dot there gives null.
            if (wordEnd <= 0)
            {
                return null;
            }
            //an empty word right before a '.'
            return line[wordEnd] == '.' ? string.Empty : null;
        }

        //tokenize
        private static List<string> TokenizeTableFromCreateTableStatement(string line, int caretIndex)
        {
            // Words are collected from right to left and inserted at the front, so the list comes
            // out in source order.
            var words = new List<string>();
            if (string.IsNullOrEmpty(line))
            {
                return words;
            }

            while (true)
            {
                // Each call moves caretIndex back to just before the word it returns, ready for
                // the dot check below.
                string word = ComputeLastWordAndDelimiter(line, ref caretIndex);
                if (word == null)
                {
                    //end of line
                    break;
                }
                words.Insert(0, word);
                // The loop goes on only while the character before a word is a '.'. Because a
                // bracketed word leaves caretIndex on its '[', "dbo.[t]" yields only "[t]".
                if ((caretIndex < 0) || (line[caretIndex] != '.'))
                {
                    //next character is not a '.', break out
                    break;
                }
                // Stepping over the '.' gives the previous part; "dbo." with caret 3 gives ["dbo",
                // ""], and "dbo.tbl" with caret 6 gives ["dbo", "tbl"].
                caretIndex--;
            }
            return words;
        }

        //strip delimiters
        private static string StripAnyDelimiters(string word)
        {
            // Removes a leading '"', '[' or '`' and, if present, the matching closing character:
            // "[My Table]" gives "My Table", "[abc" gives "abc", and a lone "[" gives an empty
            // string. Any other word, null or empty, is returned unchanged.
            if (!string.IsNullOrEmpty(word))
            {
                char c = word[0];
                switch (c)
                {
                    case '"':
                    case '[':
                    case '`':
                        if (word.Length <= 1)
                        {
                            return string.Empty;
                        }
                        char endingChar = word[word.Length - 1];
                        // A bracket closes with ']'; quotes and backticks close with the same
                        // character.
                        char expectedEndingChar = c == '[' ? ']' : c;
                        if (endingChar == expectedEndingChar)
                        {
                            return word.Substring(1, word.Length - 2);
                        }
                        return word.Substring(1);
                    default:
                        return word;
                }
            }
            return word;
        }

        /// <summary>
        /// Returns true for null or empty text, or as soon as any character is neither a letter nor
        /// a digit; false only when every character is a letter or digit, so "abc(" gives true and
        /// "abc" gives false.
        /// </summary>
        private static bool IsNextCharWordDelimiter(string line)
        {
            if (string.IsNullOrEmpty(line))
            {
                return true;
            }

            var i = 0;
            while ((true))
            {
                if (i >= line.Length)
                {
                    return false;
                }

                if (!Char.IsLetterOrDigit(line[i]))
                {
                    return true;
                }
                i++;
            }
        }

        //check for the 'go' statement
        private static bool IsBatchSeparator(string word)
        {
            // The text is trimmed and compared to "go" without regard to case, so " GO " counts
            // and "GO;" does not.
            if (string.IsNullOrEmpty(word))
                return false;
            word = word.Trim();
            return (string.Compare(word, "go", true) == 0);
        }

        //get the query around the given line, bounded by GO separators
        private static string GetQuery(SyntaxDocument document, int lineIndex)
        {
            // Finds the nearest GO line at or above lineIndex and at or below it, then returns the
            // lines strictly between them, each followed by Environment.NewLine.
            int pre = lineIndex;
            int post = lineIndex;
            int max = document.Count;

            //go backwards until we find the last separator
            //or the beginning of the document
            while (true)
            {
                // pre ends at -1 when no separator lies above, so the block then starts at the
                // first line.
                if (pre < 0) break;
                //current line is sep , break
                if (IsBatchSeparator(document[pre].Text)) break;
                pre--;
            }

            //go forwards until we find the next separator
            //or the end of the document
            while (post < max)
            {
                if (IsBatchSeparator(document[post].Text))
                    break;
                post++;
            }

            //get strings between pre and post
            var sb = new StringBuilder();
            for (int i = (pre + 1); i <= (post - 1); i++)
            {
                sb.Append(document[i].Text);
                sb.Append(Environment.NewLine);
            }
            return sb.ToString();
        }

        private void TimerTimer()
        {
            // Killing timer 2 first stops it from firing again while the connection check or popup
            // is running; the schema popup opens only if CheckConnection succeeds.
            WinAPI.KillTimer(this, 2u);
            if (CheckConnection(false, true))
                ShowSchemaPopup(Connection, editor);
        }
    }
}
