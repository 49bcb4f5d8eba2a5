/*
 * Removes the named table from the execution context's DataSet when one exists, reporting the
 * epilog order and a need for synchronization.
 */
namespace DordaTro.SqlScript.Parsers.PythiaScript
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SqlClient;

	using DordaTro.Common;


	public class DropTableCommand : SqlPythiaCommand
	{
		#region Members

		public override bool NeedsSynchronization
		{
			get
			{
				return true;
			}
		}

		private string fName;

		public DropTableCommand(string name)
		{
			this.fName = name;
		}

		public String Name
		{
			get
			{
				return this.fName;
			}
			set
			{
				this.fName = value;
			}
		}

		public override ExecuteOrder ExecuteOrder
		{
			get
			{
				return ExecuteOrder.Epilog;
			}
		}

		#endregion

		public override void Execute(ScriptExecutionContext context, SqlPythiaScriptCommand command)
		{
			if (context.DataSet != null)
			{
				// DataTableCollection.Remove by name throws when no table with that name is in the
				// DataSet.
				context.DataSet.Tables.Remove(this.Name);
			}
		}
	}
}
