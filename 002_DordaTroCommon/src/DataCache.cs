using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace DordaTro.Common
{
	/// <summary>
	/// Implements DordaTro cache for saving and sharing Data Sets/Data Sources.
	/// </summary>
	public class DataCache
	{
		#region Fields
		private Dictionary<Guid, DataCacheEntry> dataCacheEntriesDictionary = new Dictionary<Guid, DataCacheEntry>();

		private static DataCache dataCache;
		#endregion

		#region Properties
		/// <summary>
		/// Returns cache entry. If not existed it returns null.
		/// </summary>
		/// <value>Cache entry.</value>
		public DataCacheEntry this[Guid id]
		{
			// Unknown ids give null instead of the KeyNotFoundException the dictionary would
			// throw.
			get
			{
				if (dataCacheEntriesDictionary.ContainsKey(id))
					return dataCacheEntriesDictionary[id];
				else
					return null;
			}
		}

		/// <summary>
		/// Returns application main cache.
		/// </summary>
		public static DataCache MainCache
		{
			get { return dataCache; }
		}
		#endregion

		#region Static constructor
		/// <summary>
		/// Runs once before first access to the class, so MainCache is never null.
		/// </summary>
		static DataCache()
		{
			dataCache = new DataCache();
		}
		#endregion

		#region Checking functions
		/// <summary>
		/// Checks if the cache already contains an entry with a given id. If not, creates and adds one.
		/// </summary>
		/// <param name="id">Id of cache entry.</param>
		public void CheckEntry(Guid id)
		{
			// An existing entry is kept, so setting a DataSet preserves its DataSource and vice
			// versa.
			if (!dataCacheEntriesDictionary.ContainsKey(id))
				dataCacheEntriesDictionary[id] = new DataCacheEntry(id);
		}
		#endregion

		#region Setter/Getter functions
		/// <summary>
		/// Returns the DataSet object or null if DataSet is not available or exists in the cache.
		/// </summary>
		/// <param name="id">Id of the cache entry.</param>
		/// <returns>Cached DataSet object.</returns>
		public DataSet GetDataSet(Guid id)
		{
			if (!dataCacheEntriesDictionary.ContainsKey(id))
				return null;
			else
				return this[id].DataSet;
		}

		/// <summary>
		/// Sets/updates DataSet object
		/// </summary>
		/// <param name="id">Id of the cache entry.</param>
		/// <param name="dataSet">DataSet object.</param>
		public void SetDataSet(Guid id, DataSet dataSet)
		{
			if (dataSet != null)
			{
				// Creating the entry first guarantees the indexer below returns a non-null entry.
				CheckEntry(id);
				this[id].AssignDataSet(dataSet);
			}
			else
				RemoveDataSet(id); // get rid of the dataset if it's null
		}

		/// <summary>
		/// Returns the object holding the control's datasource or null if a datasource has not been set yet or object not exists in the cache.
		/// </summary>
		/// <param name="id">Id of the cache entry.</param>
		/// <returns>DataSource object.</returns>
		public object GetDataSource(Guid id)
		{
			if (!dataCacheEntriesDictionary.ContainsKey(id))
				return null;
			else
				return this[id].DataSource;
		}

		/// <summary>
		/// Sets/updates object holding the control's datasource
		/// </summary>
		/// <param name="id">Id of the cache entry.</param>
		/// <param name="dataSource">DataSource object.</param>
		public void SetDataSource(Guid id, object dataSource)
		{
			// A null data source removes the whole entry through RemoveDataSet, so a DataSet
			// cached under the same id is dropped too and a garbage collection runs.
			if (dataSource != null)
			{
				CheckEntry(id);
				this[id].AssignDataSource(dataSource);
			}
			else
				RemoveDataSet(id); // get rid of the entry if the datasource is null
		}
		#endregion

		#region Remove/Clear cache functions
		/// <summary>
		/// Clears all cache entries.
		/// </summary>
		public void ClearCache()
		{
			dataCacheEntriesDictionary.Clear();
			Common.Utils.CollectGarbage();
		}

		/// <summary>
		/// Removes/clears data for a given id.
		/// </summary>
		/// <param name="id">Id of the entry to be removed or cleared.</param>
		/// <param name="callGC">Whether to collect garbage afterwards.</param>
		private void RemoveDataSet(Guid id, bool callGC)
		{
			if (dataCacheEntriesDictionary.ContainsKey(id))
				dataCacheEntriesDictionary.Remove(id);

			// Collection runs even when no entry was removed.
			if (callGC)
				// Collect garbage, reclaiming released memory
				Common.Utils.CollectGarbage();
		}

		/// <summary>
		/// Removes/clears data for a given id.
		/// </summary>
		/// <param name="id">Id of the entry to be removed or cleared.</param>
		public void RemoveDataSet(Guid id)
		{
			RemoveDataSet(id, callGC: true);
		}

		/// <summary>
		/// Removes/clears data for a given list of ids.
		/// </summary>
		/// <param name="ids">Ids of the entries to be removed or cleared.</param>
		public void RemoveDataSets(IList<Guid> ids)
		{
			// A null list throws here. An empty list still triggers one collection, and duplicate
			// ids are harmless because a missing id is skipped.
			foreach (Guid id in ids)
				// We do not yet call GC inside of the method
				RemoveDataSet(id, callGC: false);

			// Collect garbage, reclaiming released memory
			Common.Utils.CollectGarbage();
		}
		#endregion
	} // END class DataCache
}
