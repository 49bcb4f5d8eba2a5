/*
 * Attaches the DataSet that receives query results and runs SQL script text from the editor.
 * AttachDataSet registers the set in DataCache under the project file's or details project's ID
 * and hooks the table events, which attach row handlers to each table added later. RunScript picks
 * the text to run: the selection, the whole document, or the block between GO lines. It then asks
 * for define values, rebuilds the data set and parses the script. Parse errors are shown and stop
 * the run; otherwise the editor and grid are locked and the script goes to executeWorker.
 * runScript, runStartTick and IsRunning record that run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Alsing.Windows.Forms.SyntaxBox;
using DordaTro.Common;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.Plugins.Grid.Forms;
using DordaTro.SqlScript;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;

namespace DordaTro.Plugins.SqlEditor.Forms
{
	/// <summary>
	/// Форма SQL-редактора
	/// </summary>
	public partial class EditorHost : BaseFrame
	{
		#region Создание/удаление набора данных
		/// <summary>
		/// Присоединяет набор данных
		/// </summary>
		/// <param name="dataSet">Присоединяемый набор данных</param>
		public void AttachDataSet(DataSet dataSet)
		{
			// DestroyDataSet is called before the null check, so a null argument still goes
			// through it and then returns without firing FireDataSetRecreated.
			DestroyDataSet();

			if (dataSet == null)
				return;

			_DataSet = dataSet;

			// The cache key is the project file's ID when the file belongs to a project, otherwise
			// DetailsProject's ID; with neither, the set is kept only in _DataSet.
			if (ProjectFile != null && ProjectFile.Project != null)
			{
				// CheckEntry is called with the same ID just before the indexer reads it.
				DataCache.MainCache.CheckEntry(ProjectFile.ID);
				DataCache.MainCache[ProjectFile.ID].AssignDataSet(_DataSet);
			}
			else
			{
				if (DetailsProject != null)
				{
					DataCache.MainCache.CheckEntry(DetailsProject.ID);
					DataCache.MainCache[DetailsProject.ID].AssignDataSet(_DataSet);
				}
			}

			_DataSet.Tables.CollectionChanging += Tables_CollectionChanging;

			// Row handlers are hooked only through the Add action, so tables already in the set
			// when it is attached get no RowChanging or RowChanged handlers.
			_DataSet.Tables.CollectionChanged += Tables_CollectionChanged;
			_DataSet.Relations.CollectionChanged += Relations_CollectionChanged;

			// Fired last, after _DataSet and all collection handlers are in place.
			FireDataSetRecreated();
		}
		#endregion

		#region Работа с набором данных
		/// <summary>
		/// Обработчик события - о попытки удалить таблицу из набора данных
		/// </summary>
		/// <param name="sender">Источник события</param>
		/// <param name="e">Параметры события</param>
		protected virtual void Tables_CollectionChanging(object sender, CollectionChangeEventArgs e)
		{
		}

		/// <summary>
		/// Обработчик события - об изменении состава таблиц набора данных
		/// </summary>
		/// <param name="sender">Источник события</param>
		/// <param name="e">Параметры события</param>
		protected virtual void Tables_CollectionChanged(object sender, CollectionChangeEventArgs e)
		{
			// Add subscribes the row handlers and Remove unsubscribes them, so a removed table no
			// longer calls into this form; other actions are ignored.
			switch (e.Action)
			{
				case CollectionChangeAction.Add:
					// Elements that are not DataTable instances are skipped.
					DataTable dataTable = e.Element as DataTable;

					if (dataTable != null)
					{
						dataTable.RowChanging += Table_RowChanging;
						dataTable.RowChanged += Table_RowChanged;
					}

					break;

				case CollectionChangeAction.Remove:
					DataTable removed = e.Element as DataTable;

					if (removed == null)
						break;

					removed.RowChanging -= Table_RowChanging;
					removed.RowChanged -= Table_RowChanged;

					break;
			}
		}

		/// <summary>
		/// Обработчик события - об изменении состава отношений набора данных
		/// </summary>
		/// <param name="sender">Источник события</param>
		/// <param name="e">Параметры события</param>
		protected virtual void Relations_CollectionChanged(object sender, CollectionChangeEventArgs e)
		{
			// All branches are empty; overriding classes can react to relation changes.
			switch (e.Action)
			{
				case CollectionChangeAction.Add:
					break;

				case CollectionChangeAction.Remove:
					break;

				case CollectionChangeAction.Refresh:
					break;
			}
		}

		/// <summary>
		/// Обработчик события - о попытке изменить строки таблицы набора данных
		/// </summary>
		/// <param name="sender">Источник события</param>
		/// <param name="e">Параметры события</param>
		protected virtual void Table_RowChanging(object sender, DataRowChangeEventArgs e)
		{

		}

		/// <summary>
		/// Обработчик события - об изменении строк таблицы набора данных
		/// </summary>
		/// <param name="sender">Источник события</param>
		/// <param name="e">Параметры события</param>
		protected virtual void Table_RowChanged(object sender, DataRowChangeEventArgs e)
		{
		}
		#endregion

		#region Статические функции
		/// <summary>
		/// Treats a line as a batch separator only when the trimmed line is exactly GO in any case:
		/// "  go " gives true, while "GO;" or "GO 5" give false. Null or empty lines give false.
		/// </summary>
		internal static bool isGo(string line)
		{
			if (String.IsNullOrEmpty(line))
				return false;

			line = line.Trim();

			return string.Compare(line, "GO", StringComparison.InvariantCultureIgnoreCase) == 0;
		}
		#endregion

		#region Выполнение скрипта
		/// <summary>
		/// Запрашивает у пользователя значения активных определений проекта
		/// </summary>
		/// <returns>Набор определений, либо null при отказе пользователя</returns>
		private Defines RequestDefines()
		{
			// An empty Defines means nothing needs asking; null is returned only when the dialog
			// is cancelled.
			Defines defines = new Defines();

			List<Define> activeDefines = Project != null ? Project.GetActiveDefines() : null;

			if (activeDefines == null)
				return defines;

			if (activeDefines.Count <= 0)
				return defines;

			// The clones are bound to a configuration with the project's provider and connection
			// string, or the solution's when the project has no provider.
			ProjectConfiguration configuration = new ProjectConfiguration();
			configuration.Provider = Project.Provider;
			configuration.ConnectionString = Project.ConnectionString;

			if (string.IsNullOrEmpty(configuration.Provider) && Project.Solution != null)
			{
				configuration.Provider = Project.Solution.Provider;
				configuration.ConnectionString = Project.Solution.ConnectionString;
			}

			List<Define> clones = new List<Define>();

			foreach (Define define in activeDefines)
			{
				// Clones are edited so values entered in the dialog do not change the project's
				// own Define objects.
				Define clone = (Define)define.Clone();
				clone.SetOwner(configuration);
				clones.Add(clone);
			}

			DefineDescriptorClass descriptors = new DefineDescriptorClass(clones);

			// The dialog is shown only when there are descriptors; any result other than 1 is
			// treated as a refusal and returns null.
			if (descriptors.Count > 0 && InfoBox.ShowPropertyBrowser(this, Solution.ProgramName, "Dynamic defines", "Project properties", InfoBoxIcon.Information, InfoBoxButtons.OKCancel, null, 1, 2, descriptors) != 1)
				return null;

			foreach (DefinePropertyDescriptor descriptor in descriptors)
			{
				Define define = descriptor.Define;

				if (define == null)
					continue;

				// Each entered value is written back through the descriptor's Define as a string;
				// a null value stays null.
				define.SetValue(descriptor.Value != null ? descriptor.Value.ToString() : null);
			}

			// Names that differ only by case stay separate here; defines with empty names are
			// dropped, and a repeated name keeps the last value.
			foreach (Define define in clones)
			{
				if (string.IsNullOrEmpty(define.Name))
					continue;

				defines[define.Name] = define.Value;
			}

			return defines;
		}

		/// <summary>
		/// Проверяет, выполняется ли в данный момент скрипт
		/// </summary>
		/// <param name="silent">Не показывать сообщение пользователю</param>
		/// <param name="checkScriptControl">Учитывать состояние панели скрипта</param>
		/// <returns>true, если скрипт выполняется</returns>
		private bool IsScriptBusy(bool silent = false, bool checkScriptControl = true)
		{
			// checkScriptControl set to false leaves scriptStick out of the check; with silent
			// set, the result comes back without a message.
			bool busy = executeWorker.IsBusy
				|| (checkScriptControl && scriptStick.IsBusy)
				|| saveWorker.IsBusy
				|| loadWorker.IsBusy;

			if (!busy)
				return false;

			if (silent)
				return busy;

			string caption = "Script is running";

			// A running save takes precedence in the message caption over execution or loading.
			if (saveWorker.IsBusy)
				caption = "Script is saving";

			InfoBox.Show(this, Solution.ProgramName, caption, "Please cancel currently running script or wait until it will finish.", InfoBoxIcon.Warning, InfoBoxButtons.OK);

			return busy;
		}

		/// <summary>
		/// Запускает выполнение скрипта
		/// </summary>
		/// <param name="mode">Режим выполнения</param>
		public void RunScript(ScriptRunMode mode)
		{
			if (IsScriptBusy(false, true))
				return;

			if (Connection == null)
			{
				InfoBox.Show(this, Solution.ProgramName, "Connection is not open.", "Please open connection for this script window.", InfoBoxIcon.Warning, InfoBoxButtons.OK);
				return;
			}

			string[] lines = null;
			string text = null;

			// Auto becomes Selection when some text is selected, otherwise Unit, which runs the
			// whole document.
			if (mode == ScriptRunMode.Auto)
				mode = !string.IsNullOrEmpty(editor.Selection.Text) ? ScriptRunMode.Selection : ScriptRunMode.Unit;

			// The offset maps parse error positions back to editor coordinates: zero for the whole
			// document, the selection start for Selection, and row firstRow at column 0 for an
			// expanded block.
			ctrlParseErrors.ScriptOffset = new Point(0, 0);

			switch (mode)
			{
				case ScriptRunMode.Selection:
					text = editor.Selection.Text;
					ctrlParseErrors.ScriptOffset = new Point(editor.Selection.Bounds.FirstColumn, editor.Selection.Bounds.FirstRow);
					break;

				case ScriptRunMode.Unit:
					List<string> allLines = new List<string>();

					for (int index = 0; index < document.Count; index++)
						allLines.Add(document[index].Text);

					lines = allLines.ToArray();
					break;

				case ScriptRunMode.ExpandedSelection:
					// Example: GO on rows 2 and 8 and a selection on rows 4–5 give rows 3–7. With
					// no GO above, firstRow ends at -1 and becomes 0; with no GO below, lastRow
					// ends at Count and becomes Count-1. If the selection starts and ends on a GO
					// row, lastRow drops below firstRow, the block is empty and the empty-script
					// message is shown.
					int firstRow = editor.Selection.Bounds.FirstRow;
					int lastRow = editor.Selection.Bounds.LastRow;

					firstRow = Math.Max(firstRow, 0);
					lastRow = Math.Max(lastRow, 0);

					for (; firstRow >= 0; firstRow--)
						if (isGo(document[firstRow].Text))
							break;

					firstRow++;

					for (; lastRow < document.Count; lastRow++)
						if (isGo(document[lastRow].Text))
							break;

					lastRow--;

					ctrlParseErrors.ScriptOffset = new Point(0, firstRow);

					List<string> blockLines = new List<string>();

					for (int row = firstRow; row <= lastRow; row++)
						blockLines.Add(document[row].Text);

					lines = blockLines.ToArray();
					break;
			}

			if (string.IsNullOrEmpty(text) && (lines == null || lines.Length == 0))
			{
				InfoBox.Show(this, Solution.ProgramName, "Script is empty.", "Please select commands to execute.", InfoBoxIcon.Warning, InfoBoxButtons.OK);
				return;
			}

			// A null result means the user cancelled, so nothing has been changed yet.
			Defines defines = RequestDefines();

			if (defines == null)
				return;

			// The GridData is unbound before the data set is rebuilt so it never shows the tables of
			// the previous run.
			GridData.DataSource = null;
			RecreateDataSet();

			SqlPythiaScript script = new SqlPythiaScript();
			script.ProjectName = Project != null ? Project.Name : null;
			script.FileName = ProjectFile != null ? ProjectFile.FileName : null;

			script.LoadIncludedFile += Script_LoadIncludedFile;
			script.InfoMessage += Connection_InfoMessage;

			// Keys are upper-cased, so defines differing only in case overwrite one another in
			// script.Defines.
			foreach (KeyValuePair<string, string> define in defines)
			{
				if (string.IsNullOrEmpty(define.Key))
					continue;

				script.Defines[define.Key.ToUpper()] = define.Value;
			}

			try
			{
				// A connection that is not Open is reported through the catch below as a parse
				// failure.
				if (Connection.State != ConnectionState.Open)
					throw new InvalidOperationException("Can not execute script: Connection is busy.");

				ctrlParseErrors.Clear();
				ctrlCommandOutput.Clear();

				// DataSet is read after RecreateDataSet, so results go into the newly built set;
				// the form's synchronization context and executeWorker are handed to the script.
				ScriptExecutionContext context = new ScriptExecutionContext(Connection, null, DataSet);
				context.SynchronizationContext = this.context;
				context.BackgroundWorker = executeWorker;

				if (lines != null)
					script.Parse(context, lines);
				else
					script.Parse(context, text);

				// On parse errors the list is filled in one batch, the errors panel is activated
				// and the method returns before anything is locked, so there is nothing to undo.
				if (script.Errors.Count > 0)
				{
					ctrlParseErrors.BeginUpdate();

					try
					{
						foreach (SqlPythiaScript.ParseError error in script.Errors)
							ctrlParseErrors.AddError(error);
					}
					finally
					{
						ctrlParseErrors.EndUpdate();
					}

					InfoBox.Show(this, Solution.ProgramName, "Compilation finished with errors.", script.GetParseErrorsText(), InfoBoxIcon.Warning, InfoBoxButtons.OK);
					dockManager.ActivePanel = dockParseErrors;
					return;
				}
			}
			catch (Exception ex)
			{
				InfoBox.Show(this, Solution.ProgramName, "Parse script failed.", ex.Message, InfoBoxIcon.Warning, InfoBoxButtons.OK);
				return;
			}

			// The editor and GridData stay read-only until the background run finishes, so the script
			// and results cannot change under it.
			editor.ReadOnly = true;
			GridData.ReadOnly = true;
			EnableScriptCommands(false);

			GridData.DataSource = DataSet;

			// runStartTick marks the start for the elapsed-time display; UpdateElapsedTime is
			// called at once so the display shows the start before the first one-second timer
			// tick.
			runStartTick = Environment.TickCount;
			WinAPI.SetTimer(this, 1u, 1000u);
			UpdateElapsedTime();

			IsRunning = true;

			// Both panels start listening before RunWorkerAsync, so output raised as soon as the
			// worker starts still reaches them.
			ctrlCommandOutput.StartListenScript(script);
			ctrlParseErrors.StartListenScript(script);
			runScript = script;
			executeWorker.RunWorkerAsync(script);
		}

		/// <summary>
		/// Включает или отключает команды выполнения скрипта
		/// </summary>
		/// <param name="enabled">Признак доступности команд</param>
		private void EnableScriptCommands(bool enabled)
		{
			// Called with false when a run starts; the same flag also goes to scriptStick so it
			// cannot start another run.
			btnQueryExecute.Enabled = enabled;
			btnQueryExecuteSelection.Enabled = enabled;
			btnQueryExecuteCommandUnderCursor.Enabled = enabled;
			btnQueryExecuteScript.Enabled = enabled;
			btnQueryScriptInfo.Enabled = enabled;
			btnDataSetEdit.Enabled = enabled;
			scriptStick.CanExecuteScript = enabled;
		}

		/// <summary>
		/// Обработчик события - о загрузке включаемого файла скрипта
		/// </summary>
		/// <param name="sender">Источник события</param>
		/// <param name="e">Параметры события</param>
		private void Script_LoadIncludedFile(object sender, SqlPythiaScript.LoadIncludedFileEventArgs e)
		{
		}
		#endregion
	}
}
