using System;
using System.Data;
using System.Data.Common;
using System.Reflection;
using DordaTro.Common;

namespace DordaTro.DataStorage
{
	/// <summary>
	/// Represents generic data storage engine base class. This functionality must be extended with provider specific functionality to be useful.
	/// This class provides helper methods to create CRUD and object storage functionality. For actual objects additional serialization and deserialization methods must be provided.
	/// </summary>
	public abstract class DataStorageEngine
	{
		#region public

		/// <summary>
		/// Creates connection object and opens connection. Executed commands use this connection object.
		/// </summary>
		public abstract DbConnection CreateConnection();

		/// <summary>
		/// Creates correct parameter name in flavor of current engine.
		/// </summary>
		/// <param name="BaseName">Source parameter name.</param>
		/// <returns>Parameter name in form that is acceptable by current engine. For ex. translates "MyParameter" to "@MyParameter" in SQL Server.</returns>
		public abstract String CreateParameterName(String BaseName);

		/// <summary>
		/// Creates query to select individual object.
		/// </summary>
		/// <param name="type">Type of instance</param>
		/// <param name="storage">Storage map for given Type</param>
		/// <param name="data">Command data used to initialize target command. This structure allocates appropriate query parameters in correct order if needed.</param>
		/// <returns>Command object</returns>
		public abstract DbCommand CreateSelectObjectCommand(Type type, TypeStorage storage, CommandData data);

		/// <summary>
		/// Creates query to select collection of objects.
		/// </summary>
		/// <param name="type">Type of instance</param>
		/// <param name="storage">Storage map for given Type</param>
		/// <param name="data">Command data used to initialize target command. This structure allocates appropriate query parameters in correct order if needed.</param>
		/// <param name="filter">WHERE expression</param>
		/// <param name="orderBy">Sorting expression</param>
		/// <returns>Command object</returns>
		public abstract DbCommand CreateSelectAllCommand(Type type, TypeStorage storage, CommandData data, String filter, String[] orderBy);

		/// <summary>
		/// Convenience overloads pass null for the missing filter and ordering, so engines must
		/// accept null for both.
		/// </summary>
		public DbCommand CreateSelectAllCommand(Type type, TypeStorage storage, CommandData data, String filter) { return CreateSelectAllCommand(type, storage, data, filter, null); }
		public DbCommand CreateSelectAllCommand(Type type, TypeStorage storage, CommandData data) { return CreateSelectAllCommand(type, storage, data, null, null); }

		/// <summary>
		/// Creates query that updates target record.
		/// </summary>
		/// <param name="type">Type of instance</param>
		/// <param name="storage">Storage map for given Type</param>
		/// <param name="data">Command data used to initialize target command. This structure allocates appropriate query parameters in correct order if needed.</param>
		/// <returns>Command object</returns>
		public abstract DbCommand CreateUpdateCommand(Type type, TypeStorage storage, CommandData data);

		/// <summary>
		/// Creates query that inserts target record.
		/// </summary>
		/// <param name="type">Type of instance</param>
		/// <param name="storage">Storage map for given Type</param>
		/// <param name="data">Command data used to initialize target command. This structure allocates appropriate query parameters in correct order if needed.</param>
		/// <returns>Command object</returns>
		public abstract DbCommand CreateInsertCommand(Type type, TypeStorage storage, CommandData data);

		/// <summary>
		/// Creates query that deletes target record.
		/// </summary>
		/// <param name="type">Type of instance</param>
		/// <param name="storage">Storage map for given Type</param>
		/// <param name="data">Command data used to initialize target command. This structure allocates appropriate query parameters in correct order if needed.</param>
		/// <returns>Command object</returns>
		public abstract DbCommand CreateDeleteCommand(Type type, TypeStorage storage, CommandData data);

		/// <summary>
		/// Creates query that count target records.
		/// </summary>
		/// <param name="type">Type of instance</param>
		/// <param name="storage">Storage map for given Type</param>
		/// <param name="data">Command data used to initialize target command. This structure allocates appropriate query parameters in correct order if needed.</param>
		/// <returns>Command object</returns>
		public abstract DbCommand CreateCountCommand(Type type, TypeStorage storage, CommandData data);

		/// <summary>
		/// Creates command that returns incrementet sequence value or last inserted sequence value.
		/// Default implemmntation returns null.
		/// </summary>
		/// <param name="type">Type of instance</param>
		/// <param name="storage">Storage map for given Type</param>
		/// <param name="data">Command data used to initialize target command. This structure allocates appropriate query parameters in correct order if needed.</param>
		/// <returns></returns>
		public virtual DbCommand CreateIdentityCommand(Type type, TypeStorage storage, CommandData data)
		{
			// Null means the engine has no separate identity query, so callers must check before
			// executing.
			return null;
		}

		/// <summary>
		/// Gets value indicating whether identity is queried as part of batch or in the separate reader. Dafult value is false.
		/// </summary>
		public virtual Boolean IdentityInBatch
		{
			get
			{
				// False means identity values are read in a separate reader rather than in the
				// insert batch.
				return false;
			}
		}

		/// <summary>
		/// Returns DbType associated with instance value data type.
		/// </summary>
		/// <param name="type">Type to be converted to DbType.</param>
		/// <returns>DbType equivalent to type passed in.</returns>
		public static DbType GetTypeDbType(Type type)
		{
			TypeCode typeCode;

			// Type.GetTypeCode returns Empty for a null type, which falls into the exception
			// below.
			typeCode = Type.GetTypeCode(type);
			switch (typeCode)
			{
				case TypeCode.Boolean:
					return DbType.Boolean;
				case TypeCode.Byte:
					return DbType.Byte;
				// A single character is sent as a string, since DbType has no character type.
				case TypeCode.Char: 
					return DbType.String;
				case TypeCode.DateTime:
					return DbType.DateTime;
				// DBNull has no column type, so it is rejected like an unknown type.
				case TypeCode.DBNull:
					throw new ArgumentException("Invalid object type", "type");
				case TypeCode.Decimal:
					return DbType.Decimal;
				case TypeCode.Double:
					return DbType.Double;
				case TypeCode.Empty:
					throw new ArgumentException("Invalid object type", "type");
				case TypeCode.Int16:
					return DbType.Int16;
				case TypeCode.Int32:
					return DbType.Int32;
				case TypeCode.Int64:
					return DbType.Int64;
				// Any non-primitive type, including byte arrays, Guid and enums' underlying
				// handling aside, maps to Object here.
				case TypeCode.Object:
					return DbType.Object;
				case TypeCode.SByte:
					return DbType.SByte;
				case TypeCode.Single:
					return DbType.Single;
				case TypeCode.String:
					return DbType.String;
				case TypeCode.UInt16:
					return DbType.UInt16;
				case TypeCode.UInt32:
					return DbType.UInt32;
				case TypeCode.UInt64:
					return DbType.UInt64;
				default:
					throw new ArgumentException("Invalid object type", "type");
			}
		}

		/// <summary>
		/// Returns DbType equivalent to storage column type.
		/// </summary>
		public static DbType GetObjectDbType(Object obj)
		{
			// Null values have no runtime type to map, so callers must handle nulls before asking
			// for a DbType.
			if (obj == null) throw new ArgumentException("Object can not be null.", "obj");
			return GetTypeDbType(obj.GetType());
		}

		#endregion

		#region protected

		/// <summary>
		/// Returns data type of the instance property or field value.
		/// </summary>
		/// <param name="member">PropertyInfo or FieldInfo metadata for a source tpe property/field.</param>
		protected static Type GetMemberType(MemberInfo member)
		{
			// Only properties and fields can be mapped; methods or events raise ArgumentException.
			if (member is PropertyInfo)	return ((PropertyInfo)member).PropertyType;
			if (member is FieldInfo) return ((FieldInfo)member).FieldType;
			throw new ArgumentException("Member must be property of field.");
		}

		/// <summary>
		/// Returns storage parameter for identity column. Returns null if identity column is not defined.
		/// </summary>
		/// <param name="storage">Storage map for given Type</param>
		protected StorageParameter GetIdentityParameter(TypeStorage storage)
		{
			StorageParameter sp, result;

			result = null;
			// The first column marked Identity in dictionary enumeration order wins; other
			// Identity columns are ignored.
			foreach (var item in storage.ColumnAttributes.Values)
			{
				sp = item;
				if (sp.Column.Identity)
				{
					result = sp;
					break;
				}
			}
			// Stays null when no column is marked Identity.
			return result;
		}

		#endregion
	}
}
