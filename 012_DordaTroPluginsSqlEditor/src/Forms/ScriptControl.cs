using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.Plugins.Base;
using DordaTro.SqlScript;

namespace DordaTro.Plugins.SqlEditor.Forms
{
	/// <summary>
	/// The script stick beside the editor: a short script of its own, run on the connection that
	/// the host hands out through GetConnection, with its first result table shown below it.
	/// </summary>
	public class ScriptControl : XtraUserControl
	{
		public class GetConnectionEventArgs : EventArgs
		{
			public DbConnection Connection { get; set; }
		}

		private readonly TextBox scriptText = new TextBox();
		private readonly Button runButton = new Button();
		private readonly DataGridView resultGrid = new DataGridView();
		private readonly BackgroundWorker worker = new BackgroundWorker();
		private readonly SynchronizationContext context;
		private bool canExecuteScript = true;

		public ScriptControl()
		{
			context = SynchronizationContext.Current;

			scriptText.Dock = DockStyle.Top;
			scriptText.Height = 120;
			scriptText.Multiline = true;
			scriptText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			scriptText.WordWrap = false;

			runButton.Dock = DockStyle.Top;
			runButton.Text = "Run";
			runButton.Click += OnRunClick;

			resultGrid.Dock = DockStyle.Fill;
			resultGrid.ReadOnly = true;
			resultGrid.AllowUserToAddRows = false;

			Controls.Add(resultGrid);
			Controls.Add(runButton);
			Controls.Add(scriptText);

			worker.DoWork += OnWorkerDoWork;
			worker.RunWorkerCompleted += OnWorkerCompleted;
		}

		public event EventHandler<GetConnectionEventArgs> GetConnection;

		public event EventHandler<SqlPythiaScript.InfoMessageEventArgs> InfoMessage;

		public DbConnection Connection { get; set; }

		[DefaultValue(true)]
		public bool CanExecuteScript
		{
			get { return canExecuteScript; }
			set
			{
				canExecuteScript = value;
				runButton.Enabled = value && !IsBusy;
			}
		}

		[Browsable(false)]
		public bool IsBusy
		{
			get { return worker.IsBusy; }
		}

		public string ScriptText
		{
			get { return scriptText.Text; }
			set { scriptText.Text = value; }
		}

		/// <summary>
		/// Runs the stick's script; nothing runs while it is busy, not allowed, or without a
		/// connection from the host.
		/// </summary>
		public void ExecuteScript()
		{
			if (IsBusy || !CanExecuteScript || string.IsNullOrWhiteSpace(scriptText.Text))
				return;

			GetConnectionEventArgs e = new GetConnectionEventArgs();
			e.Connection = Connection;
			if (GetConnection != null)
				GetConnection(this, e);
			if (e.Connection == null)
				return;

			SqlPythiaScript script = new SqlPythiaScript();
			script.InfoMessage += OnScriptInfoMessage;
			ScriptExecutionContext executionContext = new ScriptExecutionContext(e.Connection, null, new DataSet());
			executionContext.SynchronizationContext = context;
			executionContext.BackgroundWorker = worker;

			runButton.Enabled = false;
			resultGrid.DataSource = null;
			worker.RunWorkerAsync(new object[] { script, executionContext, scriptText.Text });
		}

		private void OnRunClick(object sender, EventArgs e)
		{
			ExecuteScript();
		}

		private void OnScriptInfoMessage(object sender, SqlPythiaScript.InfoMessageEventArgs e)
		{
			if (InfoMessage != null)
				InfoMessage(this, e);
		}

		private static void OnWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			object[] args = (object[])e.Argument;
			SqlPythiaScript script = (SqlPythiaScript)args[0];
			ScriptExecutionContext executionContext = (ScriptExecutionContext)args[1];

			if (executionContext.Connection.State != ConnectionState.Open)
				executionContext.Connection.Open();

			script.Parse(executionContext, (string)args[2]);
			if (script.Errors.Count > 0)
				throw new Exception(script.GetParseErrorsText());

			script.Execute(executionContext);
			e.Result = executionContext.DataSet;
		}

		private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			runButton.Enabled = CanExecuteScript;

			if (e.Error != null)
			{
				InfoBox.Show(this, Solution.ProgramName, "Script failed.", e.Error.Message, InfoBoxIcon.Error);
				return;
			}

			DataSet dataSet = (DataSet)e.Result;
			if (dataSet.Tables.Count > 0)
				resultGrid.DataSource = dataSet.Tables[0];
		}
	}
}
