/*
 * Builds, once per mapped type, the column metadata and a set of prepared database commands. The
 * constructor first reads the type's StorageTableAttribute and collects every public property and
 * field marked with StorageColumnAttribute. It indexes those columns by column name. It then asks
 * the engine for the select-one, select-all, update, insert, delete, count and identity commands.
 * The column lists are filled before any engine call, so they are already populated when the
 * engine receives this instance.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.ComponentModel.Design;

namespace DordaTro.DataStorage
{
    public class TypeStorage
    {
        /// <summary>
        /// Set once in the constructor; a type without StorageTableAttribute never gets this far,
        /// because GetStorageTable throws.
        /// </summary>
        private StorageTableAttribute tableAttribute;
        private List<StorageParameter> storageAttributes;
        private Dictionary<string, StorageParameter> columnAttributes;

        public TypeStorage(DataStorageEngine engine, Type type)
        {
            tableAttribute = GetStorageTable(type);
            storageAttributes = GetStorageColumns(type);
            // Indexes the list by column name. If two members share a column name, the list keeps
            // both but the dictionary keeps only the later one, and fields are collected after
            // properties.
            columnAttributes = new Dictionary<string, StorageParameter>();
            foreach (StorageParameter parameter in storageAttributes)
                columnAttributes[parameter.ColumnName] = parameter;
            // Each CommandData is created first, passed to the engine factory, and then receives
            // the command that factory returns; the seven pairs follow the same pattern.
            selectObjectData = new CommandData();
            selectObjectData.Command = engine.CreateSelectObjectCommand(type, this, selectObjectData);
            selectAllData = new CommandData();
            // The two trailing nulls are the extra select-all arguments, left unset for the type's
            // default select-all command.
            selectAllData.Command = engine.CreateSelectAllCommand(type, this, selectAllData, null, null);
            updateData = new CommandData();
            updateData.Command = engine.CreateUpdateCommand(type, this, updateData);
            insertData = new CommandData();
            insertData.Command = engine.CreateInsertCommand(type, this, insertData);
            deleteData = new CommandData();
            deleteData.Command = engine.CreateDeleteCommand(type, this, deleteData);
            countData = new CommandData();
            countData.Command = engine.CreateCountCommand(type, this, countData);
            identityData = new CommandData();
            identityData.Command = engine.CreateIdentityCommand(type, this, identityData);
        }

        /// <exception cref="ArgumentException">Type has no table storage.</exception>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual StorageTableAttribute GetStorageTable ( Type t )
        {
            // The as-cast yields null when the attribute is absent, which is turned into an
            // ArgumentException instead of returning null.
            StorageTableAttribute storageTable = Attribute.GetCustomAttribute(t, typeof(StorageTableAttribute)) as StorageTableAttribute;
            if (storageTable == null)
            {
                throw new ArgumentException("Type has no table storage.");
            }

            return storageTable;
        }

        public StorageTableAttribute TableAttribute
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return tableAttribute; }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual List<StorageParameter> GetStorageColumns ( Type t )
        {
            // Rejects a null type with ArgumentException before any reflection is attempted.
            if (t==null)
            {
                throw new ArgumentException("Type is not specified.");
            }
            List<StorageParameter> storageColumns = new List<StorageParameter>();

            StorageColumnAttribute storageAttribute;

            //колонки
            PropertyInfo[] propInfos = t.GetProperties();
            // GetProperties returns only public properties, and reflection does not promise
            // declaration order, so column order follows whatever the runtime reports.
            foreach (PropertyInfo propInfo in propInfos)
            {
                storageAttribute = (StorageColumnAttribute)Attribute.GetCustomAttribute(propInfo, typeof(StorageColumnAttribute));
                if (storageAttribute != null)
                {
                    storageColumns.Add(new StorageParameter(storageAttribute, propInfo));
                }
            }
            // Public fields are scanned after properties, so field columns always come after
            // property columns in the list.
            FieldInfo[] fldInfos = t.GetFields();
            foreach (FieldInfo fldInfo in fldInfos)
            {
                storageAttribute = (StorageColumnAttribute)Attribute.GetCustomAttribute(fldInfo, typeof(StorageColumnAttribute));
                if (storageAttribute != null)
                {
                    storageColumns.Add(new StorageParameter(storageAttribute, fldInfo));
                }
            }

            return storageColumns;
        }

        public List<StorageParameter> StorageAttributes
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return storageAttributes; }
        }

        public Dictionary<string, StorageParameter> ColumnAttributes
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return columnAttributes; }
        }

        private CommandData selectObjectData;
        private CommandData selectAllData;
        private CommandData updateData;
        private CommandData insertData;
        private CommandData deleteData;
        private CommandData identityData;
        private CommandData countData;

        public CommandData SelectObjectData
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return selectObjectData; }
        }

        public CommandData SelectAllData
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return selectAllData; }
        }

        public CommandData UpdateData
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return updateData; }
        }

        public CommandData InsertData
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return insertData; }
        }

        public CommandData DeleteData
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return deleteData; }
        }

        public CommandData IdentityData
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return identityData; }
        }

        public CommandData CountData
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return countData; }
        }
    }//class TypeStorage
}
