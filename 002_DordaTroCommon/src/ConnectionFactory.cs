using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace DordaTro.Common
{
	/// <summary>
	/// An ADO.NET provider that the machine registers (DbProviderFactories), shown by its name in
	/// provider lists. The provider's factory is loaded only when a connection is created, so a
	/// registered provider that cannot be loaded is still listed and fails when chosen.
	/// </summary>
	public class ConnectionFactory
	{
		private DbProviderFactory factory;

		public ConnectionFactory(DbProviderFactory factory, string name, string invariantName, string description)
		{
			this.factory = factory;
			Name = name;
			InvariantName = invariantName;
			Description = description;
		}

		public string Name { get; private set; }
		public string InvariantName { get; private set; }
		public string Description { get; private set; }

		/// <summary>All providers that the machine and the application configuration register.</summary>
		public static List<ConnectionFactory> ListConnectionFactories()
		{
			var list = new List<ConnectionFactory>();
			foreach (DataRow row in DbProviderFactories.GetFactoryClasses().Rows)
				list.Add(new ConnectionFactory(null, row["Name"] as string, row["InvariantName"] as string, row["Description"] as string));
			return list;
		}

		/// <summary>The registered provider with this invariant name (case-insensitive), or null.</summary>
		public static ConnectionFactory GetConnectionFactory(string invariantName)
		{
			foreach (ConnectionFactory f in ListConnectionFactories())
				if (string.Compare(f.InvariantName, invariantName, true) == 0)
					return f;
			return null;
		}

		/// <summary>Loads the registered provider; throws when it is not registered or cannot be loaded.</summary>
		public static ConnectionFactory CreateConnectionFactory(string invariantName)
		{
			DbProviderFactory providerFactory = DbProviderFactories.GetFactory(invariantName);
			ConnectionFactory listed = GetConnectionFactory(invariantName);
			return new ConnectionFactory(providerFactory, listed.Name, listed.InvariantName, listed.Description);
		}

		/// <summary>A new, unopened connection of this provider with an empty connection string.</summary>
		public Connection CreateConnection()
		{
			if (factory == null)
				factory = DbProviderFactories.GetFactory(InvariantName);
			return new Connection(InvariantName, factory, null);
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
