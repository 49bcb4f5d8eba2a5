using System;
using System.Data;
using System.Data.Common;

namespace DordaTro.Common
{
	/// <summary>
	/// A database connection of one provider. The DbConnection is given or created from the
	/// provider's factory when first needed; the connection string is kept here until then.
	/// </summary>
	public class Connection
	{
		private readonly string invariantName;
		private readonly DbProviderFactory factory;
		private DbConnection dbConnection;
		private string connectionString;

		public Connection(string invariantName, DbProviderFactory factory, DbConnection connection)
		{
			this.invariantName = invariantName;
			this.factory = factory;
			this.dbConnection = connection;
			if (connection != null)
				connectionString = connection.ConnectionString;
		}

		/// <summary>Set as "Application Name" in the connection properties of providers that know that key.</summary>
		public string ApplicationName { get; set; }

		public DbConnection DbConnection
		{
			get { return dbConnection; }
		}

		public string ConnectionString
		{
			get { return connectionString; }
			set
			{
				connectionString = value;
				if (dbConnection != null)
					dbConnection.ConnectionString = value;
			}
		}

		/// <summary>
		/// The connection properties for editing: a new builder of the provider holding the
		/// current connection string. Apply the edits with UpdateConnectionString.
		/// </summary>
		public DbConnectionStringBuilder DbConnectionString
		{
			get
			{
				DbConnectionStringBuilder builder = factory.CreateConnectionStringBuilder() ?? new DbConnectionStringBuilder();
				builder.ConnectionString = connectionString;
				if (!string.IsNullOrEmpty(ApplicationName) && builder.ContainsKey("Application Name"))
					builder["Application Name"] = ApplicationName;
				return builder;
			}
		}

		/// <summary>The open connection's current database; setting it changes the database.</summary>
		public string DatabaseName
		{
			get { return dbConnection == null ? null : dbConnection.Database; }
			set
			{
				if (string.Compare(dbConnection.Database, value, true) != 0)
					dbConnection.ChangeDatabase(value);
			}
		}

		public void UpdateConnectionString(object connectionStringBuilder)
		{
			ConnectionString = ((DbConnectionStringBuilder)connectionStringBuilder).ConnectionString;
		}

		public void EnsureDbConnectionCreated()
		{
			if (dbConnection != null)
				return;
			dbConnection = factory.CreateConnection();
			if (dbConnection == null)
				throw new InvalidOperationException(string.Format("Provider \"{0}\" cannot create connections.", invariantName));
			dbConnection.ConnectionString = connectionString;
		}

		/// <summary>Opens the connection unless it is already open.</summary>
		public void Connect()
		{
			EnsureDbConnectionCreated();
			if (dbConnection.State != ConnectionState.Open)
				dbConnection.Open();
		}

		public void Open()
		{
			EnsureDbConnectionCreated();
			dbConnection.Open();
		}

		public void Close()
		{
			if (dbConnection != null)
				dbConnection.Close();
		}
	}
}
