/*
 * Builds and checks software license control keys, and provides a collection that keeps each
 * item's Owner in step with its membership. Licensing packs hashes of the license fields into a
 * 16-byte key and XORs it with a fixed salt. CheckLicense accepts a license only if the stored key
 * matches a freshly generated one, the static ApplicationID matches, the hardware id matches the
 * current volume serial and the end date has not passed. OwnedCollection sets Owner on insert,
 * resets it on removal or clear and raises CollectionChanged under lock(this). The descriptor and
 * event-args types expose its items and changes to listeners.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Binary;

namespace DordaTro.Common
{
    [Serializable]
    public class Licensing
    {
        /// <summary>
        /// Must be set before any check; while it is Guid.Empty, CheckControlKey rejects every
        /// license.
        /// </summary>
        public static Guid ApplicationID = Guid.Empty;
        private static readonly Guid Salt = new Guid("{9946C6DD-6E39-4488-AA61-CFEDE3B7394D}");

        private static string DrivePath = "c:\\";

        public readonly License _License = null;

        public Licensing() { this._License = new License(); }

        public Licensing(License lic) { this._License = lic; }

        /// <summary>
        /// Returns 0 for null; otherwise MD5 runs over the UTF-16 bytes, the 16-byte digest becomes
        /// a Guid and that Guid's hash code is the result, so equal strings always give equal
        /// values.
        /// </summary>
        private int GetHash(String o)
        {
            if (o == null) { return 0; }
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            
            Guid guid = new Guid(md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(o)));

            Int32 hash = guid.GetHashCode();
            return hash;

        }

        /// <summary>
        /// Key layout, 4 bytes each: 0–3 ApplicationID hash XOR HardwareID hash, 4–7 OrderProvider
        /// hash XOR OrderNumber hash, 8–11 RegistrationName hash, 12–15 EndLicenseDate hash or 0
        /// when there is no date. Byte order follows BitConverter, which uses the machine's
        /// endianness. Changing any of these fields changes the key, so UpdateControlKey must run
        /// after them.
        /// </summary>
        public Guid GenerateControlKey()
        {
            Int32 customer_hash = GetHash(this._License.OrderProvider);
            Int32 order_hash = GetHash(this._License.OrderNumber);


            Guid appid = this._License.ApplicationID;
            Int32 hash1 = appid.GetHashCode();
            UInt32 hard_id = this._License.HardwareID;
            Int32 hash2 = hard_id.GetHashCode();

            byte[] result = new byte[16];

            System.Array.Copy(BitConverter.GetBytes(hash1 ^ hash2), 0, result, 0, 4);

            System.Array.Copy(BitConverter.GetBytes(customer_hash ^ order_hash), 0, result, 4, 4);

            Int32 name_hash = this.GetHash(this._License.RegistrationName);
            System.Array.Copy(BitConverter.GetBytes(name_hash), 0, result, 8, 4);


            Int32 date = this._License.EndLicenseDate.HasValue ? this._License.EndLicenseDate.Value.GetHashCode() : 0;
            System.Array.Copy(BitConverter.GetBytes(date), 0, result, 12, 4);

            


            Guid guid = new Guid(result);

            // The salt is XORed last, so the stored key never equals the raw packed hashes.
            return Utils.XorGuids(guid, Salt);
        }


        private bool CheckControlKey()
        {
            // A license with no stored key is rejected before any hashing is compared.
            if (this._License.ControlKey == Guid.Empty) { return false; }
            Guid new_control_key = this.GenerateControlKey();


            if (ApplicationID == Guid.Empty) {
                // не обрабатываем приложение.
                return false;
            }
            else if (this._License.ApplicationID != ApplicationID)
            {
                return false;
            }
            // A match means every hashed field is unchanged since UpdateControlKey last ran.
            if (new_control_key != this._License.ControlKey) { return false; }
            return true;

        }

		/// <summary>
		/// Checks run in order: control key and application, then hardware id, then expiry. A null
		/// EndLicenseDate or DateTime.MaxValue means the license never expires.
		/// </summary>
		public bool CheckLicense()
		{
            if (!this.CheckControlKey()) { return false; }
            // The stored HardwareID must equal the value Utils.GetVolumeSerialNumber returns for
            // DrivePath on this machine.
            if (this._License.HardwareID != (UInt32)Utils.GetVolumeSerialNumber(DrivePath)) { return false; }

            if (this._License.EndLicenseDate == null)
            {
                return true;
            }

            if (this._License.EndLicenseDate == DateTime.MaxValue)
            {
                return true;
            }

            DateTime now = DateTime.Now;

            // Compares against local time and is strict, so a license whose end date equals the
            // current instant is already expired.
            return now < this._License.EndLicenseDate;
		}

        /// <summary>
        /// Call after the license fields are final, including after UpdateHardwareID, because the
        /// key hashes HardwareID.
        /// </summary>
        public void UpdateControlKey()
        {
            this._License.ControlKey = this.GenerateControlKey();
        }

        public void UpdateHardwareID()
        {
            this._License.HardwareID = Utils.GetVolumeSerialNumber(DrivePath);
        }
	}

    public class ListTypeConverter : TypeConverter
    {
        /// <summary>
        /// Shows any IList as a count for string conversion, for example a list of three items
        /// becomes "3 item(s)". Every other case goes to the base converter.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
        {
            if ((value is System.Collections.IList) && (destType == typeof(string)))
            {
                if (value != null)
                {
                    return String.Format("{0} item(s)", ((System.Collections.IList)value).Count);
                }
            }

            return base.ConvertTo(context, culture, value, destType);
        }

    }

    /// <summary>
    /// Items must implement IOwnedType&lt;O&gt;. Each insert or replace sets an item's Owner to
    /// this collection's owner, and each removal or clear resets it to default(O). Null items are
    /// stored but never touched.
    /// </summary>
    [Serializable, TypeConverter(typeof(ListTypeConverter))]
    public class OwnedCollection<O, T> : System.Collections.ObjectModel.Collection<T>
        , IDisposable
        where T : IOwnedType<O>
    {
        #region Fields

        private O _Owner;

        /// <summary>
        /// Not serialized, so a deserialized collection starts with no subscribers.
        /// </summary>
        [field: NonSerialized()]
        public event EventHandler<OwnedCollectionChangedEventArgs> CollectionChanged;

        #endregion Fields

        public OwnedCollection(O owner)
        {
            this._Owner = owner;
        }

        ~OwnedCollection()
        {
            this.ClearItems();
        }

        #region Methods

        public virtual void Dispose()
        {
            this.ClearItems();
        }

        public O Owner { get { return this._Owner; } }

        public override string ToString()
        {
            return String.Format("Collection: {0} items.", Count);
        }

        protected override void ClearItems()
        {
            lock (this)
            {
                // Owners are reset before the base clear, while the items can still be enumerated;
                // one Reset event with both items null follows.
                foreach (T item in this.Items)
                {
                    if (null != item) { item.Owner = default(O); }
                }
                base.ClearItems();
                this.FireCollectionChanged(OwnedCollectionChangeType.Reset, null, null);
            }
        }

        protected override void InsertItem(int index, T item)
        {
            lock (this)
            {
                base.InsertItem(index, item);
                if (null != item)
                    item.Owner = this._Owner;
                this.FireCollectionChanged(OwnedCollectionChangeType.ItemInserted, null, item);
            }
        }

        protected override void RemoveItem(int index)
        {
            lock (this)
            {
                // The item is read before removal so its Owner can be reset and it can be passed
                // to the event as OldItem.
                T item = this[index];
                if (null != item)
                {
                    item.Owner = default(O);
                }
                base.RemoveItem(index);
                this.FireCollectionChanged(OwnedCollectionChangeType.ItemRemoved, item, null);
            }
        }

        protected override void SetItem(int index, T item)
        {
            lock (this)
            {
                T oldItem = this[index];
                if (null != oldItem)
                {
                    oldItem.Owner = default(O);
                }
                base.SetItem(index, item);
                if (null != item)
                {
                    item.Owner = this._Owner;
                }
                // One replacement raises three events in turn: ItemReplaced with both items, then
                // ItemRemoved with the old item, then ItemInserted with the new one.
                this.FireCollectionChanged(OwnedCollectionChangeType.ItemReplaced, oldItem, item);
                this.FireCollectionChanged(OwnedCollectionChangeType.ItemRemoved, oldItem, null);
                this.FireCollectionChanged(OwnedCollectionChangeType.ItemInserted, null, item);
            }
        }

        protected virtual void FireCollectionChanged(OwnedCollectionChangeType changeType, object oldItem, object newItem)
        {
            // Copying the delegate to a local first means a handler unsubscribing during the check
            // cannot make the invoked reference null. No event args are allocated when nobody is
            // subscribed.
            EventHandler<OwnedCollectionChangedEventArgs> event_handler = null;
            OwnedCollectionChangedEventArgs e = null;
            event_handler = this.CollectionChanged;
            if (event_handler != null)
            {
                e = new OwnedCollectionChangedEventArgs(changeType, oldItem, newItem);
                event_handler(this, e);
            }
        }

        /// <summary>
        /// Each item goes through Add and so through InsertItem. Monitor locks are re-entrant, so
        /// the nested lock(this) does not deadlock, and each item raises its own ItemInserted
        /// event.
        /// </summary>
        virtual public void AddRange(System.Collections.Generic.IList<T> items)
        {
            lock (this)
            {
                foreach (T item in items)
                {
                    this.Add(item);
                }
            }
        }


        /// <summary>
        /// Copies the items in index order into a new array; an empty collection gives an empty
        /// array.
        /// </summary>
        virtual public T[] ToArray()
        {
            T[] result = new T[this.Count];
            for (Int32 i = 0; i < this.Count; i++)
            {
                result[i] = this[i];
            }

            return result;
        }

        #endregion Methods
    }

    /// <summary>
    /// Presents one slot of an OwnedCollection as a property named "Item {index}", so a property
    /// grid can list the items one by one.
    /// </summary>
    public class OwnedCollectionItemPropertyDescriptor<O, T> : System.ComponentModel.PropertyDescriptor
        where T : IOwnedType<O>
    {
        #region Fields

        private OwnedCollection<O, T> _Owner;
        private Int32 _ItemIndex;

        #endregion Fields 

        public OwnedCollectionItemPropertyDescriptor(OwnedCollection<O, T> owner, Int32 index)
            : base(String.Format("Item {0}", index), null)
        {
            this._Owner = owner;
            this._ItemIndex = index;
        }

        #region Properties

        public override AttributeCollection Attributes
        {
            get
            {
                // Passing null gives an empty attribute collection.
                return new AttributeCollection(null);
            }
        } 

        public override bool CanResetValue(Object component)
        {
            return true;
        }

        public override Type ComponentType
        {
            get { return typeof(DordaTro.Common.OwnedCollection<O, T>); }
        }

        public override string DisplayName
        {
            get
            {
                return this.Name;
            }
        }

        public override string Description
        {
            get
            {
                return this.Name;
            }
        }

        /// <summary>
        /// Ignores the component argument and reads the stored collection at the stored index. The
        /// Collection&lt;T&gt; indexer throws ArgumentOutOfRangeException if the index is no longer
        /// in range.
        /// </summary>
        public override object GetValue(object component)
        {
            return this._Owner[this._ItemIndex];
        }

        public override bool IsReadOnly
        {
            get { return false; }
        }

        public override string Name
        {
            get { return String.Format("Item {0}", this._ItemIndex); }
        }

        public override Type PropertyType
        {
            get { return typeof(T); }
        }

        public override void ResetValue(Object component)
        {
            return;
        }

        public override bool ShouldSerializeValue(Object component)
        {
            return true;
        }

        public override void SetValue(Object component, Object value)
        {
            return;
        }

        #endregion Properties 
    }

    /// <summary>
    /// Carries one change. OldItem is null for inserts, NewItem is null for removals, and both are
    /// null for Reset.
    /// </summary>
    [Serializable]
    public class OwnedCollectionChangedEventArgs : EventArgs
    {
        #region Fields

        private OwnedCollectionChangeType _ChangeType;
        private object _OldItem;
        private object _NewItem;

        #endregion Fields 

        public OwnedCollectionChangedEventArgs(OwnedCollectionChangeType changeType, object oldItem, object newItem)
        {
            this._ChangeType = changeType;
            this._OldItem = oldItem;
            this._NewItem = newItem;
        }

        #region Properties

        public OwnedCollectionChangeType ChangeType
        {
            get
            {
                return this._ChangeType;
            }
        }

        public object OldItem
        {
            get
            {
                return this._OldItem;
            }
        }

        public object NewItem
        {
            get
            {
                return this._NewItem;
            }
        }

        #endregion Properties 
    }
}
