using System.Collections.Generic;
using System.Data.Common;

namespace DordaTro.DataStorage
{
	/// <summary>
	/// Command data passed in from serialization operations.
	/// </summary>
	public class CommandData
	{
		private DbCommand _command;
		/// <summary>
		/// Keyed by StorageParameter reference, so each mapping object maps to at most one command
		/// parameter.
		/// </summary>
		private Dictionary<StorageParameter, DbParameter> _parameterMap;

		/// <summary>
		/// Default constructor initializing fresh instatnce.
		/// </summary>
		public CommandData()
		{
			// The map is created once per instance and never replaced, so ParameterMap is never
			// null.
			_parameterMap = new Dictionary<StorageParameter, DbParameter>();
		}

		/// <summary>
		/// Gets and sets command object associated with serialization operation.
		/// </summary>
		public DbCommand Command { get { return _command; } set { _command = value; } }

		/// <summary>
		/// Gets parameter dictionary used to map StorageParameter instances to a actual numeric and named parameters in CommandText.
		/// </summary>
		public Dictionary<StorageParameter, DbParameter> ParameterMap { get { return _parameterMap; } }
	}
}
