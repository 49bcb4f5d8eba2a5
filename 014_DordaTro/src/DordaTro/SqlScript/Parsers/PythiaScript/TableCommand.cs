/*
 * Records a named result set and its script properties on the script command passed to Execute
 * instead of changing the DataSet, and leaves synchronization off.
 */
namespace DordaTro.SqlScript.Parsers.PythiaScript
{
	using System;
	using System.Data.SqlClient;

	using DordaTro.Common;

	public class TableCommand : SqlPythiaCommand
	{
		
		#region Members

		public override bool NeedsSynchronization
		{
			get
			{
				return false;
			}
		}

		private string fName;

		public TableCommand(string name)
		{
			this.fName = name;
			this.fProperties = new ScriptProperties();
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

		private ScriptProperties fProperties;

		public ScriptProperties Properties
		{
			get
			{
				return this.fProperties;
			}
		}

		#endregion


		public override void Execute(ScriptExecutionContext context, SqlPythiaScriptCommand command)
		{
			SqlPythiaScript.ResultSetInfo qualifier = new SqlPythiaScript.ResultSetInfo();

			qualifier.SetName(this.Name);

			foreach (Property property in Properties)
			{
				// Properties without a name are skipped, because the name is used as the index
				// key.
				if (property.Name == null)
				{
					continue;
				}
				qualifier.GetProperties()[property.Name] = property.Value;
			}
			// Each execution appends one more entry, even when a result set with that name was
			// already added.
			command.GetResultSets().Add(qualifier);
		}
			
	}

}
