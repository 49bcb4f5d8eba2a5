/*
 * Applies a parsed ALTER TABLE statement to a table in the execution context's DataSet, changing
 * the in-memory schema rather than running SQL. The wrapped Object picks the action: an add places
 * a column, constraint or format condition; an alter updates one column; a drop removes a column,
 * constraint or format condition. Columns not bound to the DataTable, and format conditions, are
 * kept only as text in the table's ExtendedProperties, under a fixed prefix plus the item name. It
 * reports the epilog order, while CreateTableCommand keeps the base prolog order.
 */
namespace DordaTro.SqlScript.Parsers.PythiaScript
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SqlClient;

	using DordaTro.Common;

	public class AlterTableCommand : SqlPythiaCommand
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
		/// <summary>
		/// Holds an AlterTableAdd, AlterTableAlter or DropTableObject; any other type makes Execute
		/// do nothing once the table has been found.
		/// </summary>
		private object fObject;

		public AlterTableCommand(string name, object obj)
		{
			this.fName = name;
			this.fObject = obj;
		}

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

		public object Object
		{
			get
			{
				return this.fObject;
			}
			set
			{
				this.fObject = value;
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
			DataTable table = null;

			// The null check comes before the DataSet check, so a malformed command fails even
			// when there is no DataSet to change.
			if (this.Object == null)
			{
				throw new Exception("Alter table command is invalid.");
			}

			if (context.DataSet == null)
			{
				return;
			}
			// The DataTableCollection name indexer returns null for an unknown name, which the
			// next check turns into an error.
			table = context.DataSet.Tables[this.Name];

			if (table == null)
			{
				throw new Exception(String.Format("Cannot find table \"{0}\".", this.Name));
			}

			if (this.Object is AlterTableAdd)
			{
				AlterTableAdd add = (AlterTableAdd)this.Object;
				if (add.Object is Column)
				{
					Column column = (Column)add.Object;
					// Unbound columns are stored as their text; for example, a column Total is
					// kept under the key SqlPythia\ComputedColumns\Total.
					if (column.IsBoundToDataTable)
					{
						DataColumn dataColumn = column.CreateDataColumn();
						table.Columns.Add(dataColumn);
					}
					else
					{
						table.ExtendedProperties["SqlPythia\\ComputedColumns\\" + column.Name] = column.ToString();
					}
					return;
				}
				if (add.Object is Constraint)
				{
					Constraint constraint = (Constraint)add.Object;
					constraint.CreateConstraint(table);
					return;
				}
				if (add.Object is FormatCondition)
				{
					FormatCondition condition = (FormatCondition)add.Object;

					table.ExtendedProperties["SqlPythia\\FormatConditions\\" + condition.Name] = condition.ToString();
					return;
				}
				throw new Exception("Invalid object in ALTER TABLE ... ADD. Must be COLUMN or CONSTRAINT");
			}
			else if (this.Object is AlterTableAlter)
			{
				AlterTableAlter alter = (AlterTableAlter)this.Object;

				// A null here means no real column has that name, so the computed-column text is
				// checked next; only one of the two is ever updated.
				DataColumn dataColumn = table.Columns[alter.Column.Name];

				if (dataColumn != null)
				{
					alter.Column.SetColumnProperties(dataColumn);
				}
				else
				{
					string key = "SqlPythia\\ComputedColumns\\" + alter.Column.Name;
					
					if (table.ExtendedProperties.ContainsKey(key))
					{
						table.ExtendedProperties[key] = alter.Column.ToString();
					}
					else
					{
						throw new Exception(String.Format("Column \"{0}\" does not exist in table \"{1}\".", alter.Column.Name, table.TableName));
					}
				}
			}
			else if (this.Object is DropTableObject)
			{
				DropTableObject drop = (DropTableObject)this.Object;

				switch (drop.ObjecType)
				{
					case DropTableObject.DropObjectType.Column:
						// A name with no real column but a stored computed-column entry loses that
						// entry; every other name goes to Columns.Remove.
						if (!table.Columns.Contains(drop.Name) && table.ExtendedProperties.ContainsKey("SqlPythia\\ComputedColumns\\" + drop.Name))
						{
							table.ExtendedProperties.Remove("SqlPythia\\ComputedColumns\\" + drop.Name);
						}
						else
						{
							table.Columns.Remove(drop.Name);
						}
						break;
					case DropTableObject.DropObjectType.Constraint:
						table.Constraints.Remove(drop.Name);
						break;
					case DropTableObject.DropObjectType.FormatCondition:
						// The format condition key is set to null rather than removed from
						// ExtendedProperties.
						table.ExtendedProperties["SqlPythia\\FormatConditions\\" + drop.Name] = null;
						break;
				}
			}
		}
	}
}
