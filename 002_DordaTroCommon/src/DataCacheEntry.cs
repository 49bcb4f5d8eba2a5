using System;
using System.Data;

namespace DordaTro.Common
{
	/// <summary>
	/// One entry of DataCache: the DataSet and the control's data source kept under an id.
	/// </summary>
	public class DataCacheEntry
	{
		public DataCacheEntry(Guid id)
		{
			Id = id;
		}

		public Guid Id { get; private set; }

		public DataSet DataSet { get; private set; }

		public object DataSource { get; private set; }

		public void AssignDataSet(DataSet dataSet)
		{
			DataSet = dataSet;
		}

		public void AssignDataSource(object dataSource)
		{
			DataSource = dataSource;
		}
	}
}
