using System;
using System.Data.Common;
using System.Reflection;

namespace DordaTro.Common.Data
{
	/// <summary>
	/// Helpers for connections and the positions that string searches return.
	/// </summary>
	public static class DataExtensions
	{
		/// <summary>
		/// True for a position that a search found (not -1).
		/// </summary>
		public static bool IsValid(this int index)
		{
			return index >= 0;
		}

		/// <summary>
		/// Empties the connection pools of the connection's provider, where the provider has the
		/// static ClearAllPools method (SqlClient, OracleClient, Npgsql …).
		/// </summary>
		public static void ClearAllPoolsByConnectionType(this DbConnection connection)
		{
			MethodInfo clear = connection.GetType().GetMethod("ClearAllPools", BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null);
			if (clear != null)
				clear.Invoke(null, null);
		}
	}
}
