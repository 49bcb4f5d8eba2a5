using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DordaTro.SqlScript
{
	/// <summary>
	/// Provider-specific services for a script's connection: info messages, object text, bulk
	/// import and execution plans. This base class serves any provider and offers none of the
	/// optional features; the helpers for ODBC, OLE DB, Oracle and SQL Server add theirs.
	/// </summary>
	public class DbConnectionHelper : IDisposable
	{
		/// <summary>
		/// Helper type for each connection type; the program may put its own in (for example a
		/// SQL Server helper with user interface).
		/// </summary>
		public static readonly Dictionary<Type, Type> ConnectionHelpers = new Dictionary<Type, Type>
		{
			{ typeof(OdbcConnection), typeof(OdbcConnectionHelper) },
			{ typeof(OleDbConnection), typeof(OleDbConnectionHelper) },
			{ typeof(OracleConnection), typeof(OracleConnectionHelper) },
			{ typeof(SqlConnection), typeof(SqlConnectionHelper) },
		};

		/// <summary>
		/// Creates and initializes the helper registered for the connection's type (or one of its
		/// base types), or a plain DbConnectionHelper when none is.
		/// </summary>
		public static DbConnectionHelper Create(DbConnection connection)
		{
			Type helperType = typeof(DbConnectionHelper);
			for (Type type = connection.GetType(); type != null; type = type.BaseType)
			{
				Type registered;
				if (ConnectionHelpers.TryGetValue(type, out registered))
				{
					helperType = registered;
					break;
				}
			}
			DbConnectionHelper helper = (DbConnectionHelper)Activator.CreateInstance(helperType);
			helper.Initialize(connection);
			return helper;
		}

		private DbConnection connection;
		private int batchCopyNotifyAfter = 100;

		public event EventHandler<SqlPythiaScript.InfoMessageEventArgs> InfoMessage;
		public event EventHandler<BatchCopyProgressEventArgs> BatchCopyProgress;

		public DbConnection Connection
		{
			get { return connection; }
		}

		public virtual SupportedPlatforms SupportedPlatforms
		{
			get { return SupportedPlatforms.x86 | SupportedPlatforms.x64; }
		}

		/// <summary>
		/// Rows between two BatchCopyProgress reports while importing.
		/// </summary>
		public int BatchCopyNotifyAfter
		{
			get { return batchCopyNotifyAfter; }
			set { batchCopyNotifyAfter = value; }
		}

		public virtual void Initialize(DbConnection connection)
		{
			this.connection = connection;
		}

		/// <summary>
		/// Drops the subscribers; Connection stays set so that derived helpers can unhook from it
		/// after calling this.
		/// </summary>
		public virtual void Dispose()
		{
			InfoMessage = null;
			BatchCopyProgress = null;
		}

		protected virtual void OnInfoMessage(ScriptInfoMessage message)
		{
			EventHandler<SqlPythiaScript.InfoMessageEventArgs> handler = InfoMessage;
			if (handler != null)
				handler(this, new SqlPythiaScript.InfoMessageEventArgs(message));
		}

		protected virtual void OnBatchCopyProgress(BatchCopyProgressEventArgs e)
		{
			EventHandler<BatchCopyProgressEventArgs> handler = BatchCopyProgress;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Whether CreateTableFromDataView and ImportDataView copy a view into a new table.
		/// </summary>
		public virtual bool SupportImportDataTable
		{
			get { return false; }
		}

		public virtual void CreateTableFromDataView(DataView view, string tableName, out object tag)
		{
			tag = null;
		}

		public virtual void ImportDataView(DataView view, string tableName, object tag)
		{
		}

		public virtual void CancelImportTable()
		{
		}

		/// <summary>
		/// The kinds of objects whose source text GetObjectText can read.
		/// </summary>
		public virtual SchemaObjectType SupportsObjectText()
		{
			return SchemaObjectType.None;
		}

		public virtual string GetObjectText(string database, SchemaObjectType type, string schema, string name)
		{
			return null;
		}

		/// <summary>
		/// The execution plan of a command, in the form the helper's plan control shows, or null
		/// when the provider has none.
		/// </summary>
		public virtual object GetExecutionPlan(string commandText)
		{
			return null;
		}

		/// <summary>
		/// A control (implementing IExecutionPlanDisplayControl) that shows what GetExecutionPlan
		/// gives, or null.
		/// </summary>
		public virtual Control CreateExecutionPlanDisplayControl()
		{
			return null;
		}
	}
}
