using System;
using System.Data.Common;
using System.Data.SqlClient;

namespace DordaTro.SqlScript
{
	/// <summary>
	/// SQL Server connections: forwards the server's messages (PRINT, warnings) with their line
	/// numbers and reads the XML execution plan of a command.
	/// </summary>
	public class SqlConnectionHelper : DbConnectionHelper
	{
		public override void Initialize(DbConnection connection)
		{
			if (!(connection is SqlConnection))
				throw new ArgumentException("Connection must be SQL Server connection.");

			base.Initialize(connection);

			((SqlConnection)connection).InfoMessage += new SqlInfoMessageEventHandler(Connection_InfoMessage);
		}

		public override void Dispose()
		{
			if (Connection != null)
				((SqlConnection)Connection).InfoMessage -= new SqlInfoMessageEventHandler(Connection_InfoMessage);
			base.Dispose();
		}

		private void Connection_InfoMessage(object sender, SqlInfoMessageEventArgs e)
		{
			ScriptInfoMessage info = new ScriptInfoMessage();
			info.Message = e.Message;
			info.Source = e.Source;
			foreach (SqlError item in e.Errors)
			{
				ScriptInfoError error = new ScriptInfoError();
				error.Message = item.Message;
				error.Code = item.Number;
				error.Source = item.Source;
				// The server counts lines from 1, the script from 0.
				error.LineNumber = item.LineNumber - 1;
				info.Errors.Add(error);
				info.Code = item.Number;
			}
			OnInfoMessage(info);
		}

		/// <summary>
		/// Gives the XML showplan of the command text; the command is compiled, not run.
		/// </summary>
		public override object GetExecutionPlan(string commandText)
		{
			using (DbCommand command = Connection.CreateCommand())
			{
				command.CommandText = "SET SHOWPLAN_XML ON";
				command.ExecuteNonQuery();
				try
				{
					command.CommandText = commandText;
					return Convert.ToString(command.ExecuteScalar());
				}
				finally
				{
					command.CommandText = "SET SHOWPLAN_XML OFF";
					command.ExecuteNonQuery();
				}
			}
		}
	}
}
