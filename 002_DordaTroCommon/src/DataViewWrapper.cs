/*
 * Presents a DataView as a fixed-size, read-only IList whose items are the view's rows, and passes
 * the ITypedList calls on to the view so that binders see its columns as item properties. Reading,
 * counting, enumerating and lookups all go straight to the wrapped view. Every member that would
 * add, insert, remove or replace an item throws NotSupportedException.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace DordaTro.Common
{
	/// <summary>
	/// A report data source over a DataView: the view's rows as a read-only list and its columns
	/// as the item properties, without the view's own editing and list-changed surface.
	/// </summary>
	public class DataViewWrapper : IList, ITypedList
	{
		public DataViewWrapper(DataView dataView)
		{
			DataView = dataView;
		}

		public DataView DataView { get; private set; }

		public object this[int index]
		{
			get { return DataView[index]; }
			// Writes through the indexer are refused like every other edit, so this list can't
			// change the view.
			set { throw new NotSupportedException(); }
		}

		public int Count { get { return DataView.Count; } }
		public bool IsReadOnly { get { return true; } }
		public bool IsFixedSize { get { return true; } }
		public bool IsSynchronized { get { return false; } }
		/// <summary>
		/// The wrapped view itself serves as the lock object.
		/// </summary>
		public object SyncRoot { get { return DataView; } }

		public IEnumerator GetEnumerator() { return DataView.GetEnumerator(); }
		public bool Contains(object value) { return IndexOf(value) >= 0; }
		/// <summary>
		/// The lookup goes through the view's own IList implementation, so Contains is true only
		/// for items that the view finds there.
		/// </summary>
		public int IndexOf(object value) { return ((IList)DataView).IndexOf(value); }
		public void CopyTo(Array array, int index) { DataView.CopyTo(array, index); }

		public int Add(object value) { throw new NotSupportedException(); }
		public void Insert(int index, object value) { throw new NotSupportedException(); }
		public void Remove(object value) { throw new NotSupportedException(); }
		public void RemoveAt(int index) { throw new NotSupportedException(); }
		public void Clear() { throw new NotSupportedException(); }

		public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			// The column descriptors come from the view, so the item properties match the columns
			// of the view's table.
			return ((ITypedList)DataView).GetItemProperties(listAccessors);
		}

		public string GetListName(PropertyDescriptor[] listAccessors)
		{
			return ((ITypedList)DataView).GetListName(listAccessors);
		}
	}
}
