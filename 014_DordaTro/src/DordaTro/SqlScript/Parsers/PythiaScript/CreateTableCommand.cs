/*
 * Builds a new DataTable from a parsed CREATE TABLE statement and adds it to the execution
 * context's DataSet. Columns are handled in list order: bound ones become DataColumns, and the
 * rest are stored as text in ExtendedProperties under the same key prefix that AlterTableCommand
 * reads and updates.
 */
namespace DordaTro.SqlScript.Parsers.PythiaScript
{
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SqlClient;

	using DordaTro.Common;

	public class CreateTableCommand : SqlPythiaCommand
	{

		public override bool NeedsSynchronization
		{
			get
			{
				return true;
			}
		}

		#region Members

		private string fName;
		private List<Column> fColumns;

		public string Name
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

		public List<Column> Columns
		{
			get
			{
				return this.fColumns;
			}
		}

		#endregion

		public CreateTableCommand(string name)
		{
			this.fName = name;
			this.fColumns = new List<Column>();
		}

		public override void Execute(ScriptExecutionContext context, SqlPythiaScriptCommand command)
		{
			DataTable table = new DataTable(this.fName);

			foreach (Column column in this.fColumns)
			{
				if (column.IsBoundToDataTable)
				{
					DataColumn dataColumn = column.CreateDataColumn();
					table.Columns.Add(dataColumn);
				}
				else
				{
					table.ExtendedProperties["SqlPythia\\ComputedColumns\\" + column.Name] = column.ToString();
				}
			}

			// Without a DataSet the built table is discarded; with one, Tables.Add rejects a name
			// already present.
			if (context.DataSet != null)
			{
				context.DataSet.Tables.Add(table);
			}
		
		}
		
	}


	
}
