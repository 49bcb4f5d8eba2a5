/*
 * Maps objects to rows of a data store through reflection, using a pluggable engine that creates
 * connections, parameter names and SQL commands. Each object type gets one TypeStorage. It is
 * built on first use and kept in a per-instance cache. It holds the select, count, insert, update,
 * delete and identity commands and the map from columns to members. Every public operation looks
 * up that storage, copies member values into a command's parameters, opens a fresh connection and
 * runs the command. For reads and identity inserts it then copies column values back into members
 * through ChangeValueType. Because the cached commands are reused across calls, each operation
 * detaches its connection and blanks the parameter values in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Globalization;

namespace DordaTro.DataStorage
{
    /// <summary>
    /// Provides methods for storing and retrieving objects from data store.
    /// </summary>
    /// <typeparam name="TStorageEngine">Specific data store engine.</typeparam>
    public class DataStorage<TStorageEngine> where TStorageEngine: DataStorageEngine, new()
    {
        /// <summary>
        /// One engine per storage instance, made through the new() constraint. Every command,
        /// parameter name and the IdentityInBatch choice comes from it, so the TStorageEngine
        /// argument decides the SQL form used for all types.
        /// </summary>
        private DataStorageEngine _engine = new TStorageEngine();
        /// <summary>
        /// Read on every OpenConnection, so a new value takes effect on the next operation without
        /// rebuilding any cached command.
        /// </summary>
        private string _connectionString = null;
        /// <summary>
        /// Command sets cached per type and filled on demand. Non-generic methods key on
        /// obj.GetType() while generic ones key on typeof(T), so a List&lt;Base&gt; holding derived
        /// objects is handled with the Base mapping.
        /// </summary>
        private Dictionary<Type, TypeStorage> _types = new Dictionary<Type, TypeStorage>();

        /// <summary>
        /// Gets or sets the connection string used to connect to the data store.
        /// </summary>
        public string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        /// <summary>
        /// Opens new data store connection.
        /// </summary>
        /// <returns>Data store connection.</returns>
        protected virtual DbConnection OpenConnection()
        {
            // Each call yields a new connection. Callers wrap it in using, so it is closed when
            // the operation ends, and the cached commands are attached to it only for that span.
            DbConnection connection = _engine.CreateConnection();
            connection.ConnectionString = ConnectionString;
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Clears command's parameters.
        /// </summary>
        /// <param name="command">Command to clear.</param>
        /// <remarks>This function clears the parameter values so
        /// parameters can be reused again.</remarks>
        protected virtual void ClearParameters(DbCommand command)
        {
            // Only the values are reset. The parameter objects stay on the command so the same
            // cached command can be filled again by SetParameters on a later call.
            foreach (DbParameter param in command.Parameters)
            {
                param.Value = null;
            }
        }

        /// <summary>
        /// Converts value from one type to another.
        /// </summary>
        /// <param name="param">Storage parameter.</param>
        /// <param name="value">Value to convert.</param>
        /// <param name="conversionType">Type to convert value to.</param>
        /// <param name="Saving">Indicates whether value is being saved - set to true, or loaded - set to false.</param>
        /// <returns>Converted value.</returns>
        protected virtual object ChangeValueType(StorageParameter param, object value, Type conversionType, bool Saving)
        {
            // Saving turns null, or the column's NullValue marker, into DBNull before any
            // conversion. Loading does the reverse: DBNull becomes the marker, so a column with
            // NullValue -1 read as DBNull gives an int member -1.
            if (Saving)
            {
                if (value == null || value.Equals(param.Column.NullValue))
                {
                    return DBNull.Value;
                }
            }
            else if (value == DBNull.Value)
            {
                value = param.Column.NullValue;
            }
            
            // Conversion uses the invariant culture, so the string "1.5" becomes the double 1.5
            // whatever the thread's culture is. A long column read into an int member is narrowed
            // here.
            return Convert.ChangeType(value, conversionType, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sets command's parameter values from the object.
        /// </summary>
        /// <param name="obj">Object containing values.</param>
        /// <param name="cmd">Command.</param>
        /// <param name="parameters">Parameters.</param>
        protected virtual void SetParameters(object obj, DbCommand cmd, Dictionary<StorageParameter, DbParameter> parameters)
        {
            // Only the keys are used. Each member's parameter is found on the command by the
            // engine-formatted name, so every ParameterName must match a name the engine gave the
            // command's parameters. Members that are neither properties nor fields are skipped.
            foreach (StorageParameter storageParam in parameters.Keys)
            {
                MemberInfo member = storageParam.Member;
                if (member is PropertyInfo)
                {
                    PropertyInfo info = (PropertyInfo)member;
                    object value = info.GetValue(obj, null);
                    // A null member or a member holding the column's NullValue marker becomes
                    // DBNull here, matching how values are loaded.
                    if (value == null || value.Equals(storageParam.Column.NullValue))
                    {
                        value = DBNull.Value;
                    }
                    // CreateParameterName turns the bare name into the engine's parameter syntax
                    // before the lookup on the command's collection.
                    cmd.Parameters[_engine.CreateParameterName(storageParam.ParameterName)].Value = value;
                }
                else if (member is FieldInfo)
                {
                    FieldInfo info = (FieldInfo)member;
                    // Same null-to-DBNull rule as the property branch, so a field and a property
                    // holding the same value are stored identically.
                    object value = info.GetValue(obj);
                    if (value == null || value.Equals(storageParam.Column.NullValue))
                    {
                        value = DBNull.Value;
                    }
                    cmd.Parameters[_engine.CreateParameterName(storageParam.ParameterName)].Value = value;
                }
            }
        }

        /// <summary>
        /// Loads the object.
        /// </summary>
        /// <param name="obj">Object to load data into.</param>
        /// <returns>True if success or false otherwise.</returns>
        public bool LoadObject(object obj)
        {
            // The runtime type picks the mapping, so obj must already hold whatever key members
            // the select-by-object command reads.
            if (obj == null)
            {
                throw new ArgumentNullException("obj", "Object can not be null.");
            }

            Type objType = obj.GetType();
            TypeStorage storage;
            // Builds and caches the command set for this type on first use; later calls for the
            // same type reuse the same DbCommand objects.
            if (_types.ContainsKey(objType))
            {
                storage = _types[objType];
            }
            else
            {
                storage = new TypeStorage(_engine, objType);
                _types[objType] = storage;
            }

            // Parameters are filled before the connection opens. The command is shared through the
            // cache, so it stays busy until the finally block below resets it.
            DbCommand command = storage.SelectObjectData.Command;
            Dictionary<StorageParameter, DbParameter> parameters = storage.SelectObjectData.ParameterMap;
            SetParameters(obj, command, parameters);

            using (DbConnection connection = OpenConnection())
            {
                command.Connection = connection;

                try
                {
                    // SingleRow lets the provider stop after the first row; if several rows match,
                    // only the first is copied into obj.
                    using (DbDataReader dr = command.ExecuteReader(CommandBehavior.SingleResult | CommandBehavior.SingleRow))
                    {
                        if (dr.Read())
                        {
                            // Columns are matched to members by the reader's column name. Columns
                            // with no entry in ColumnAttributes are ignored, and members with no
                            // returned column keep their current values.
                            for (int index = 0; index < dr.FieldCount; ++index)
                            {
                                string name = dr.GetName(index);
                                if (storage.ColumnAttributes.ContainsKey(name))
                                {
                                    StorageParameter param = storage.ColumnAttributes[name];
                                    MemberInfo member = param.Member;
                                    if (member is PropertyInfo)
                                    {
                                        PropertyInfo info = (PropertyInfo)member;
                                        // false selects the loading branch of ChangeValueType,
                                        // turning DBNull into the column's NullValue before
                                        // converting to the property type.
                                        info.SetValue(obj, ChangeValueType(param, dr.GetValue(index), info.PropertyType, false), null);
                                    }
                                    else if (member is FieldInfo)
                                    {
                                        FieldInfo info = (FieldInfo)member;
                                        info.SetValue(obj, ChangeValueType(param, dr.GetValue(index), info.FieldType, false));
                                    }
                                }
                            }
                            // Returning here still runs the finally block, so parameters are
                            // cleared and the connection detached before the caller gets true.
                            return true;
                        }
                    }
                }
                finally
                {
                    // clear parameters
                    ClearParameters(command);
                    // close connection
                    command.Connection = null;
                }
            }

            // Reached only when the reader produced no row; obj is left unchanged in that case.
            return false;
        }

        /// <summary>
        /// Loads objects of specified type from data store.
        /// </summary>
        /// <typeparam name="T">Type of objects.</typeparam>
        /// <returns>Loaded objects.</returns>
        public List<T> LoadObjects<T>() where T: new()
        {
            // Passing two nulls makes the three-argument overload use the cached select-all
            // command.
            return LoadObjects<T>(null, null);
        }

        /// <summary>
        /// Loads objects of specified type from data store.
        /// </summary>
        /// <typeparam name="T">Type of objects.</typeparam>
        /// <param name="filter">Filter expression.</param>
        /// <returns>Loaded objects.</returns>
        public List<T> LoadObjects<T>(string filter) where T: new()
        {
            return LoadObjects<T>(filter, null);
        }

        /// <summary>
        /// Loads objects of specified type from data store.
        /// </summary>
        /// <typeparam name="T">Type of objects.</typeparam>
        /// <param name="filter">Filter expression.</param>
        /// <param name="orderBy">Order expressions - columns with or without "ASC"/"DESC" attribute.</param>
        /// <returns>Loaded objects.</returns>
        public List<T> LoadObjects<T>(string filter, string[] orderBy) where T: new()
        {
            List<T> objects = new List<T>();
            Type objType = typeof(T);

            TypeStorage storage;
            if (_types.ContainsKey(objType))
            {
                storage = _types[objType];
            }
            else
            {
                storage = new TypeStorage(_engine, objType);
                _types[objType] = storage;
            }

            DbCommand command;
            // Only the unfiltered, unordered query is cached. Any filter or orderBy makes the
            // engine build a new command with a fresh CommandData on each call, and that command
            // is not kept in the type cache.
            if (filter == null && orderBy == null)
            {
                command = storage.SelectAllData.Command;
            }
            else
            {
                command = _engine.CreateSelectAllCommand(objType, storage, new CommandData(), filter, orderBy);
            }

            using (DbConnection connection = OpenConnection())
            {
                command.Connection = connection;

                try
                {
                    // Each row becomes one new T; an empty result gives an empty list, not null.
                    using (DbDataReader dr = command.ExecuteReader(CommandBehavior.SingleResult))
                    {
                        while (dr.Read())
                        {
                            // For a reference type default(T) is null, so a new instance is
                            // created. For a value type default(T) is already a zeroed value, so
                            // new T() is not called.
                            T obj = default(T);
                            if (obj == null)
                            {
                                obj = new T();
                            }
                            // Per-row mapping mirrors LoadObject: reader column names select
                            // members through ColumnAttributes, and unknown columns are skipped.
                            for (int index = 0; index < dr.FieldCount; ++index)
                            {
                                string name = dr.GetName(index);

                                if (storage.ColumnAttributes.ContainsKey(name))
                                {
                                    StorageParameter param = storage.ColumnAttributes[name];
                                    MemberInfo member = param.Member;
                                    if (member is PropertyInfo)
                                    {
                                        PropertyInfo info = (PropertyInfo)member;
                                        info.SetValue(obj, ChangeValueType(param, dr.GetValue(index), info.PropertyType, false), null);
                                    }
                                    else if (member is FieldInfo)
                                    {
                                        FieldInfo info = (FieldInfo)member;
                                        info.SetValue(obj, ChangeValueType(param, dr.GetValue(index), info.FieldType, false));
                                    }
                                }
                            }
                            // Objects are added in the order the reader returns rows, so an
                            // orderBy argument decides the list order.
                            objects.Add(obj);
                        }
                    }
                }
                finally
                {
                    // clear parameters
                    ClearParameters(command);
                    // close connection
                    command.Connection = null;
                }
            }

            return objects;
        }

        /// <summary>
        /// Returns the first mapped member whose column is flagged Identity, in the dictionary's
        /// enumeration order, or null when the type has none. Callers treat null as having no
        /// generated key to read back after an insert.
        /// </summary>
        private StorageParameter GetIdentityParameter(TypeStorage storage)
        {
            foreach (StorageParameter param in storage.ColumnAttributes.Values)
            {
                if (param.Column.Identity)
                {
                    return param;
                }
            }
            return null;
        }

        /// <summary>
        /// Chooses which cached command of the TypeStorage ChangeObject and ChangeObjects run.
        /// </summary>
        private enum ChangeType2
        {
            Update,
            Insert,
            Delete
        }
        
        /// <summary>
        /// Shared body of UpdateObject, InsertObject and DeleteObject. It picks the command, fills
        /// it from obj and runs it on a new connection. For inserts into a type with an identity
        /// column it writes the generated value back into obj. Returns true when the store reports
        /// at least one affected row.
        /// </summary>
        private bool ChangeObject(ChangeType2 changeType, object obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("obj", "Object can not be null.");
            }

            Type objType = obj.GetType();
            TypeStorage storage;
            if (_types.ContainsKey(objType))
            {
                storage = _types[objType];
            }
            else
            {
                storage = new TypeStorage(_engine, objType);
                _types[objType] = storage;
            }

            DbCommand command;
            Dictionary<StorageParameter, DbParameter> parameters;
            DbCommand identityCommand = null;
            Dictionary<StorageParameter, DbParameter> identityParameters = null;
            StorageParameter identityParam = null;
            switch (changeType)
            {
                case ChangeType2.Update:
                    command = storage.UpdateData.Command;
                    parameters = storage.UpdateData.ParameterMap;
                    break;
                case ChangeType2.Insert:
                    command = storage.InsertData.Command;
                    parameters = storage.InsertData.ParameterMap;
                    // Only inserts look for an identity member; updates and deletes never read one
                    // back.
                    identityParam = GetIdentityParameter(storage);
                    // When the engine cannot return the identity from the insert itself, a
                    // separate identity query is needed. A null IdentityData.Command means the
                    // engine has none, and the insert is refused before any connection is opened.
                    if (identityParam != null && !_engine.IdentityInBatch)
                    {
                        identityCommand = storage.IdentityData.Command;
                        identityParameters = storage.IdentityData.ParameterMap;
                        if (identityCommand == null)
                        {
                            throw new InvalidOperationException("Identity columns are not supported.");
                        }
                    }
                    break;
                case ChangeType2.Delete:
                    command = storage.DeleteData.Command;
                    parameters = storage.DeleteData.ParameterMap;
                    break;

                default:
                    throw new ArgumentException("Unknown change type.");
            }
            // Parameters are set once the command is chosen and before the connection opens; the
            // identity command is filled later, after the insert has run.
            SetParameters(obj, command, parameters);
            
            using (DbConnection connection = OpenConnection())
            {
                command.Connection = connection;
                if (identityCommand != null)
                {
                    // The identity query shares the insert's connection, so it runs in the same
                    // open session that performed the insert.
                    identityCommand.Connection = connection;
                }

                try
                {
                    int result = 0;
                    object scalarResult = null;
                    // With IdentityInBatch the insert itself returns the new key as a scalar and
                    // gives no row count, so result is fixed at 1. Otherwise ExecuteNonQuery gives
                    // the real count; an update whose key matched no row returns 0, which yields
                    // false.
                    if (identityParam != null && _engine.IdentityInBatch)
                    {
                        scalarResult = command.ExecuteScalar();
                        result = 1;
                    }
                    else
                    {
                        result = command.ExecuteNonQuery();
                    }
                    
                    if (identityParam != null)
                    {
                        if (!_engine.IdentityInBatch)
                        {
                            // The identity command is filled from the same object, for whatever
                            // members its map names, and then queried for the generated value.
                            SetParameters(obj, identityCommand, identityParameters);
                            scalarResult = identityCommand.ExecuteScalar();
                        }
                        MemberInfo member = identityParam.Member;
                        if (member is PropertyInfo)
                        {
                            PropertyInfo info = (PropertyInfo)member;
                            // true selects the saving branch of ChangeValueType. A scalar equal to
                            // null or NullValue yields DBNull; any other value is converted to the
                            // property's type with the invariant culture, so a decimal 42 becomes
                            // an int 42.
                            info.SetValue(obj, ChangeValueType(identityParam, scalarResult, info.PropertyType, true), null);
                        }
                        else if (member is FieldInfo)
                        {
                            FieldInfo info = (FieldInfo)member;
                            info.SetValue(obj, ChangeValueType(identityParam, scalarResult, info.FieldType, true));
                        }
                    }
                    
                    return result > 0;
                }
                finally
                {
                    // clear parameters
                    ClearParameters(command);
                    // close connection
                    command.Connection = null;
                    // The identity command is reset as well, since it is also a cached command
                    // shared across calls.
                    if (identityCommand != null)
                    {
                        ClearParameters(identityCommand);
                        identityCommand.Connection = null;
                    }
                }
            }
        }

        /// <summary>
        /// List form of ChangeObject. The command is chosen once, one connection serves the whole
        /// list, and each element is filled, run and, for identity inserts, given its key in turn.
        /// Returns the sum of affected rows: updating three objects that each match one row gives
        /// 3, and an empty list opens a connection and returns 0.
        /// </summary>
        private int ChangeObjects<T>(ChangeType2 changeType, List<T> objects)
        {
            // The mapping comes from T, not from each element's runtime type.
            Type objType = typeof(T);
            TypeStorage storage;
            if (_types.ContainsKey(objType))
            {
                storage = _types[objType];
            }
            else
            {
                storage = new TypeStorage(_engine, objType);
                _types[objType] = storage;
            }

            DbCommand command;
            Dictionary<StorageParameter, DbParameter> parameters;
            DbCommand identityCommand = null;
            Dictionary<StorageParameter, DbParameter> identityParameters = null;
            StorageParameter identityParam = null;
            switch (changeType)
            {
                case ChangeType2.Update:
                    command = storage.UpdateData.Command;
                    parameters = storage.UpdateData.ParameterMap;
                    break;
                case ChangeType2.Insert:
                    command = storage.InsertData.Command;
                    parameters = storage.InsertData.ParameterMap;
                    identityParam = GetIdentityParameter(storage);
                    if (identityParam != null && !_engine.IdentityInBatch)
                    {
                        identityCommand = storage.IdentityData.Command;
                        identityParameters = storage.IdentityData.ParameterMap;
                        if (identityCommand == null)
                        {
                            throw new InvalidOperationException("Identity columns are not supported.");
                        }
                    }
                    break;
                case ChangeType2.Delete:
                    command = storage.DeleteData.Command;
                    parameters = storage.DeleteData.ParameterMap;
                    break;

                default:
                    throw new ArgumentException("Unknown change type.");
            }
            
            using (DbConnection connection = OpenConnection())
            {
                command.Connection = connection;
                if (identityCommand != null)
                {
                    identityCommand.Connection = connection;
                }

                try
                {
                    int rowChanges = 0;
                    // Each element overwrites the previous element's parameter values, so no
                    // clearing is needed between iterations. An exception on one element ends the
                    // loop, and rows changed for earlier elements stay changed.
                    foreach (T obj in objects)
                    {
                        SetParameters(obj, command, parameters);

                        int result = 0;
                        object scalarResult = null;
                        if (identityParam != null && _engine.IdentityInBatch)
                        {
                            scalarResult = command.ExecuteScalar();
                            // On the IdentityInBatch path each object counts as one row, since
                            // ExecuteScalar reports no row count.
                            result = 1;
                        }
                        else
                        {
                            result = command.ExecuteNonQuery();
                        }
                        
                        if (identityParam != null)
                        {
                            if (!_engine.IdentityInBatch)
                            {
                                SetParameters(obj, identityCommand, identityParameters);
                                scalarResult = identityCommand.ExecuteScalar();
                            }
                            MemberInfo member = identityParam.Member;
                            if (member is PropertyInfo)
                            {
                                PropertyInfo info = (PropertyInfo)member;
                                info.SetValue(obj, ChangeValueType(identityParam, scalarResult, info.PropertyType, true), null);
                            }
                            else if (member is FieldInfo)
                            {
                                FieldInfo info = (FieldInfo)member;
                                info.SetValue(obj, ChangeValueType(identityParam, scalarResult, info.FieldType, true));
                            }
                        }
                        
                        // Accumulates the per-object counts; with ExecuteNonQuery an element
                        // matching no row adds 0.
                        rowChanges += result;
                    }
                    
                    return rowChanges;
                }
                finally
                {
                    // clear parameters
                    ClearParameters(command);
                    // close connection
                    command.Connection = null;
                    if (identityCommand != null)
                    {
                        ClearParameters(identityCommand);
                        identityCommand.Connection = null;
                    }
                }
            }
        }

        /// <summary>
        /// Updates the object in the data store.
        /// </summary>
        /// <param name="obj">Object to update.</param>
        /// <returns>True if success or false otherwise.</returns>
        public bool UpdateObject(object obj)
        {
            // Returns false when the update command affects no row, for example when no row has
            // obj's key.
            return ChangeObject(ChangeType2.Update, obj);
        }

        /// <summary>
        /// Inserts the object in the data store.
        /// </summary>
        /// <param name="obj">Object to insert.</param>
        /// <returns>True if success or false otherwise.</returns>
        public bool InsertObject(object obj)
        {
            // May write a generated identity value back into obj; see ChangeObject.
            return ChangeObject(ChangeType2.Insert, obj);
        }

        /// <summary>
        /// Deletes the object from the data store.
        /// </summary>
        /// <param name="obj">Object to delete.</param>
        /// <returns>True if success or false otherwise.</returns>
        public bool DeleteObject(object obj)
        {
            return ChangeObject(ChangeType2.Delete, obj);
        }

        /// <summary>
        /// Updates the objects in the data store.
        /// </summary>
        /// <typeparam name="T">Type of objects.</typeparam>
        /// <param name="objects">Objects to update.</param>
        /// <returns>Number of changed rows in the data store.</returns>
        public int UpdateObjects<T>(List<T> objects)
        {
            return ChangeObjects<T>(ChangeType2.Update, objects);
        }

        /// <summary>
        /// Inserts the objects in the data store.
        /// </summary>
        /// <typeparam name="T">Type of objects.</typeparam>
        /// <param name="objects">Objects to insert.</param>
        /// <returns>Number of changed rows in the data store.</returns>
        public int InsertObjects<T>(List<T> objects)
        {
            return ChangeObjects<T>(ChangeType2.Insert, objects);
        }

        /// <summary>
        /// Deletes the objects from the data store.
        /// </summary>
        /// <typeparam name="T">Type of objects.</typeparam>
        /// <param name="objects">Objects to delete.</param>
        /// <returns>Number of changed rows in the data store.</returns>
        public int DeleteObjects<T>(List<T> objects)
        {
            return ChangeObjects<T>(ChangeType2.Delete, objects);
        }

        /// <summary>
        /// Saves the object in the data store.
        /// </summary>
        /// <param name="obj">Object to save.</param>
        public void SaveObject(object obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("obj", "Object can not be null.");
            }

            Type objType = obj.GetType();
            TypeStorage storage;
            if (_types.ContainsKey(objType))
            {
                storage = _types[objType];
            }
            else
            {
                storage = new TypeStorage(_engine, objType);
                _types[objType] = storage;
            }

            // Saving is an upsert decided by count. The count command, filled from obj, decides
            // between the cached update and insert commands, and all of them run on this one
            // connection.
            using (DbConnection connection = OpenConnection())
            {
                DbCommand countCommand = storage.CountData.Command;
                Dictionary<StorageParameter, DbParameter> countParams = storage.CountData.ParameterMap;

                countCommand.Connection = connection;

                try
                {
                    SetParameters(obj, countCommand, countParams);

                    // Convert.ToInt64 accepts whatever integer type the provider returns for the
                    // count. Any positive count, not only 1, leads to the update.
                    long objectCount = Convert.ToInt64(countCommand.ExecuteScalar());
                    if (objectCount > 0)
                    {
                        DbCommand updateCommand = storage.UpdateData.Command;
                        Dictionary<StorageParameter, DbParameter> updateParams = storage.UpdateData.ParameterMap;

                        updateCommand.Connection = connection;
                        // This inner finally resets the update command on its own; the outer
                        // finally below resets the count command.
                        try
                        {
                            SetParameters(obj, updateCommand, updateParams);
                            // The affected-row count is discarded, so SaveObject gives the caller
                            // no result to check.
                            updateCommand.ExecuteNonQuery();
                        }
                        finally
                        {
                            ClearParameters(updateCommand);
                            updateCommand.Connection = null;
                        }
                    }
                    else
                    {
                        DbCommand insertCommand = storage.InsertData.Command;
                        Dictionary<StorageParameter, DbParameter> insertParams = storage.InsertData.ParameterMap;

                        DbCommand identityCommand = null;
                        Dictionary<StorageParameter, DbParameter> identityParams = null;

                        // The identity lookup happens only on the insert branch, so an existing
                        // row can still be saved when the engine has no identity query.
                        StorageParameter identityParam = GetIdentityParameter(storage);
                        if (identityParam != null && !_engine.IdentityInBatch)
                        {
                            identityCommand = storage.IdentityData.Command;
                            identityParams = storage.IdentityData.ParameterMap;
                            if (identityCommand == null)
                            {
                                throw new InvalidOperationException("Identity columns are not supported.");
                            }
                        }

                        insertCommand.Connection = connection;
                        if (identityCommand != null)
                        {
                            identityCommand.Connection = connection;
                        }

                        try
                        {
                            SetParameters(obj, insertCommand, insertParams);

                            object scalarResult = null;
                            // Same IdentityInBatch split as ChangeObject, but no row count is
                            // kept.
                            if (identityParam != null && _engine.IdentityInBatch)
                            {
                                scalarResult = insertCommand.ExecuteScalar();
                            }
                            else
                            {
                                insertCommand.ExecuteNonQuery();
                            }
                            
                            if (identityParam != null)
                            {
                                if (!_engine.IdentityInBatch)
                                {
                                    SetParameters(obj, identityCommand, identityParams);
                                    scalarResult = identityCommand.ExecuteScalar();
                                }
                                MemberInfo member = identityParam.Member;
                                if (member is PropertyInfo)
                                {
                                    PropertyInfo info = (PropertyInfo)member;
                                    // The generated key is written back through the saving branch
                                    // of ChangeValueType, as in ChangeObject.
                                    info.SetValue(obj, ChangeValueType(identityParam, scalarResult, info.PropertyType, true), null);
                                }
                                else if (member is FieldInfo)
                                {
                                    FieldInfo info = (FieldInfo)member;
                                    info.SetValue(obj, ChangeValueType(identityParam, scalarResult, info.FieldType, true));
                                }
                            }
                        }
                        finally
                        {
                            ClearParameters(insertCommand);
                            insertCommand.Connection = null;
                            if (identityCommand != null)
                            {
                                ClearParameters(identityCommand);
                                identityCommand.Connection = null;
                            }
                        }
                    }
                }
                finally
                {
                    // clear parameters
                    ClearParameters(countCommand);
                    // close connection
                    countCommand.Connection = null;
                }
            }
        }

        /// <summary>
        /// Saves the objects in the data store.
        /// </summary>
        /// <typeparam name="T">Type of objects.</typeparam>
        public void SaveObjects<T>(List<T> objects)
        {
            // Upserts a whole list on one connection. As in ChangeObjects, the mapping comes from
            // T rather than from each element.
            Type objType = typeof(T);
            TypeStorage storage;
            if (_types.ContainsKey(objType))
            {
                storage = _types[objType];
            }
            else
            {
                storage = new TypeStorage(_engine, objType);
                _types[objType] = storage;
            }

            using (DbConnection connection = OpenConnection())
            {
                DbCommand countCommand = storage.CountData.Command;
                Dictionary<StorageParameter, DbParameter> countParams = storage.CountData.ParameterMap;
                
                DbCommand updateCommand = storage.UpdateData.Command;
                Dictionary<StorageParameter, DbParameter> updateParams = storage.UpdateData.ParameterMap;

                DbCommand insertCommand = storage.InsertData.Command;
                Dictionary<StorageParameter, DbParameter> insertParams = storage.InsertData.ParameterMap;

                DbCommand identityCommand = null;
                Dictionary<StorageParameter, DbParameter> identityParams = null;

                // The identity check runs before the loop. A type with an identity column and no
                // identity query therefore fails before any row is counted, updated or inserted,
                // even if every object would only be updated.
                StorageParameter identityParam = GetIdentityParameter(storage);
                if (identityParam != null && !_engine.IdentityInBatch)
                {
                    identityCommand = storage.IdentityData.Command;
                    identityParams = storage.IdentityData.ParameterMap;
                    if (identityCommand == null)
                    {
                        throw new InvalidOperationException("Identity columns are not supported.");
                    }
                }

                // All cached commands are attached at once because any element may need any of
                // them; the finally block detaches each one.
                countCommand.Connection = connection;
                updateCommand.Connection = connection;
                insertCommand.Connection = connection;
                if (identityCommand != null)
                {
                    identityCommand.Connection = connection;
                }

                try
                {
                    foreach (T obj in objects)
                    {
                        // For each element the count decides between update and insert. An insert
                        // with identity writes the generated key into that element before the next
                        // one is handled.
                        SetParameters(obj, countCommand, countParams);

                        long objectCount = Convert.ToInt64(countCommand.ExecuteScalar());
                        if (objectCount > 0)
                        {
                            SetParameters(obj, updateCommand, updateParams);
                            // The update's row count is ignored, as in SaveObject.
                            updateCommand.ExecuteNonQuery();
                        }
                        else
                        {
                            SetParameters(obj, insertCommand, insertParams);
                            object scalarResult = null;
                            if (identityParam != null && _engine.IdentityInBatch)
                            {
                                scalarResult = insertCommand.ExecuteScalar();
                            }
                            else
                            {
                                insertCommand.ExecuteNonQuery();
                            }
                            
                            if (identityParam != null)
                            {
                                if (!_engine.IdentityInBatch)
                                {
                                    SetParameters(obj, identityCommand, identityParams);
                                    scalarResult = identityCommand.ExecuteScalar();
                                }
                                MemberInfo member = identityParam.Member;
                                if (member is PropertyInfo)
                                {
                                    PropertyInfo info = (PropertyInfo)member;
                                    info.SetValue(obj, ChangeValueType(identityParam, scalarResult, info.PropertyType, true), null);
                                }
                                else if (member is FieldInfo)
                                {
                                    FieldInfo info = (FieldInfo)member;
                                    info.SetValue(obj, ChangeValueType(identityParam, scalarResult, info.FieldType, true));
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // clear parameters
                    ClearParameters(countCommand);
                    countCommand.Connection = null;

                    // The update and insert commands are reset even when the loop never used them,
                    // such as for an empty list.
                    ClearParameters(updateCommand);
                    updateCommand.Connection = null;
                    
                    ClearParameters(insertCommand);
                    insertCommand.Connection = null;

                    if (identityCommand != null)
                    {
                        ClearParameters(identityCommand);
                        identityCommand.Connection = null;
                    }
                }
            }
        }
    }
}
