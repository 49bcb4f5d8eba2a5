/*
 * BuildTaskDescriptor creates BuildTask instances. BuildTask.Execute reads the script file named
 * by FileName and copies the context's defines into a new script object. It then opens a
 * connection and parses the script; parse errors are added to Messages before the run throws. When
 * parsing succeeds, the script executes while its added tables go into Tables and its info
 * messages go into Messages, and its result is mapped onto State. The script object remains in a
 * field for Script and Cancel until CleanupExecuteState resets it and drops it.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using DordaTro.Common;
using DordaTro.SqlScript;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Grid;


namespace DordaTro.Plugins.SqlEditor.Tasks
{
	public class BuildTaskDescriptor : TaskDescriptor
	{
		[Browsable(false)]
		public override string	Name
		{
			get { return "Build"; }
		}

		[Browsable(false)]
		public override string	Description
		{
			get { return "Build script."; }
		}

		public override Task	CreateTask()
		{
			return new BuildTask();
		}
	}



	public class BuildTask : Task
	{
		/// <summary>
		/// Replaced at the start of each Execute and kept after it ends, so Script and Cancel can
		/// reach it until CleanupExecuteState clears it.
		/// </summary>
		private SqlPythiaScript		uoPythiaScript = null;


		public override string	Name
		{
			get { return "Build"; }
		}

		public override string	Description
		{
			get { return "Build script."; }
		}

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public SqlPythiaScript	Script
		{
			get { return uoPythiaScript; }
		}


		public override void	Assign(Task task)
		{
			base.Assign(task);
		}

		public override void	Execute(TaskExecutionContext context)
		{
			// Cleared first, so if the file check below throws, Script and Cancel do not return an
			// object from an earlier run.
			uoPythiaScript = null;
			base.Execute(context);

			string			lpFileName = this.FileName;
			string			lpSql = null;

			// A null or empty FileName, or a path that does not exist, throws before any script
			// object is created.
			if (string.IsNullOrEmpty(lpFileName) || !File.Exists(lpFileName))
				throw new Exception("Unit file does not exists.");

			uoPythiaScript = new SqlPythiaScript();
			// The read holds a lock on the Template object, so it is serialised with any other
			// code that locks the same template.
			lock (this.Template)
			{
				using (StreamReader loReader = new StreamReader(lpFileName))
				{
					lpSql = loReader.ReadToEnd();
				}
			}
			// An empty file returns without setting State, and the script object stays new and
			// unparsed.
			if (string.IsNullOrEmpty(lpSql))
				return;

			// Apply context defines
			foreach (KeyValuePair<string, string> loDefine in context.Defines)
			{
				// Defines with null or empty keys are skipped; any others overwrite an existing
				// entry with the same key through the indexer.
				if (!string.IsNullOrEmpty(loDefine.Key))
					uoPythiaScript.Defines[loDefine.Key] = loDefine.Value;
			}

			// Grand connection
			using (DbConnection conn = this.CreateConnection())
			{
				if (conn == null)
					throw new Exception("Connection is not assigned.");
				// Opened only when not already open.
				if (conn.State != ConnectionState.Open)
					conn.Open();

				// Setup script execution environment
				ScriptExecutionContext lpExecutionContext = new ScriptExecutionContext(conn, null, context.DataSet);

				lpExecutionContext.SynchronizationContext = context.SynchronizationContext;

				// Parse script
				uoPythiaScript.Parse(lpExecutionContext, lpSql);
				// Every parse error is stored as an Error message with its code and text before
				// the exception, so the details remain in Messages after the run fails.
				if (uoPythiaScript.Errors.Count > 0)
				{
					foreach (SqlPythiaScript.ParseError Error in uoPythiaScript.Errors)
					{
						TaskMessage			loMessage = new TaskMessage(TaskMessage.MessageKind.Error);

						loMessage.ErrorCode = Error.Code;
						loMessage.Message = Error.Message;
						this.Messages.Add(loMessage);
					}
					throw new Exception("Script cannot be parsed.");
				}

				// Setup event listeners and execute script
				uoPythiaScript.TableAdded += new EventHandler<SqlPythiaScript.TableAddedEventArgs>(this.OnInitDataTable);
				uoPythiaScript.InfoMessage += new EventHandler<SqlPythiaScript.InfoMessageEventArgs>(this.OnInfoMessage);

				try
				{
					uoPythiaScript.Execute(lpExecutionContext);
				}
				finally
				{
					// Removed in finally, so the handlers are detached even when Execute throws.
					uoPythiaScript.InfoMessage -= this.OnInfoMessage;
					uoPythiaScript.TableAdded -= this.OnInitDataTable;
				}
			}

			// Any result other than these three leaves State unchanged.
			switch (uoPythiaScript.Result)
			{
				case SqlPythiaScript.ScriptResult.Success:
					this.State = TaskState.Finished;
					break;
				case SqlPythiaScript.ScriptResult.Failure:
					this.State = TaskState.Failed;
					break;
				case SqlPythiaScript.ScriptResult.Cancelled:
					this.State = TaskState.Cancelled;
					break;
			}
		}
    
		/// <summary>
		/// Each table the script reports is appended to the task's Tables.
		/// </summary>
		private void	OnInitDataTable(object Sender, SqlPythiaScript.TableAddedEventArgs e)
		{
	        base.Tables.Add(e.DataTable);
	    }
    
	    /// <summary>
	    /// Copies the script's time stamp, code and text into an Info message.
	    /// </summary>
	    private void	OnInfoMessage(object Sender, SqlPythiaScript.InfoMessageEventArgs e)
	    {
		    TaskMessage			loMessage = new TaskMessage();

		    loMessage.DateStamp = e.InfoMessage.Time;
		    loMessage.ErrorCode = e.InfoMessage.Code;
		    loMessage.Message = e.InfoMessage.Message;
		    loMessage.Kind = TaskMessage.MessageKind.Info;
		    base.Messages.Add(loMessage);
	    }

		public override void		CleanupExecuteState(TaskExecutionContext context)
		{
			base.CleanupExecuteState(context);

			// Reset happens before the reference is dropped, so the script is reset only once per
			// run.
			if (uoPythiaScript != null)
			{
				uoPythiaScript.Reset();
				uoPythiaScript = null;
			}
		}

		public override void	Cancel()
		{
			// Reads the field once, so a CleanupExecuteState that nulls it between the check and
			// the call cannot cause a null dereference.
			SqlPythiaScript		loScript = uoPythiaScript;

			if (loScript != null)
				loScript.Cancel();
		}
	}
}
