using System;

namespace DordaTro.DataStorage
{
	/// <summary>
	/// Represents set of attributes to control object storage to data table/view.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
	public class StorageTableAttribute : Attribute
	{
		/// <summary>
		/// The table name is stored as given and is never validated or quoted here.
		/// </summary>
		string _table;

		public StorageTableAttribute() { }

		public StorageTableAttribute(string table)
		{
			_table = table;
		}

		/// <summary>
		/// Gets or sets name of the table/view that owns the object.
		/// </summary>
		public string Table { get { return _table; } set { _table = value; } }
	}
}
