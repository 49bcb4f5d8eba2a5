/*
 * Wraps a provider's DbDataReader so a run can be stopped between rows and so the caller can tell
 * how reading ended. Every data accessor is forwarded unchanged. Read and NextResult first check
 * the cancel flag and then update Result from the inner reader's answer. Closing and disposing
 * reach the inner reader only when closeReader was set.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace DordaTro.SqlScript
{
	/// <summary>
	/// Wraps the reader of an executing command so that the run can be cancelled between rows and
	/// tells how reading ended (Result).
	/// </summary>
	public class PythiaDbDataReader : DbDataReader
	{
		private readonly DbDataReader reader;
		private readonly bool closeReader;
		/// <summary>
		/// Volatile, so a Cancel made on another thread is seen by the next Read or NextResult.
		/// </summary>
		private volatile bool cancelled;
		/// <summary>
		/// Starts as Reading before any row has been read.
		/// </summary>
		private DbDataReaderResult result = DbDataReaderResult.Reading;

		/// <param name="reader">The provider's reader.</param>
		/// <param name="closeReader">Whether closing or disposing this reader closes the wrapped one.</param>
		public PythiaDbDataReader(DbDataReader reader, bool closeReader)
		{
			this.reader = reader;
			this.closeReader = closeReader;
		}

		public DbDataReaderResult Result
		{
			get { return result; }
		}

		/// <summary>
		/// Makes Read and NextResult return false from now on.
		/// </summary>
		public void Cancel()
		{
			cancelled = true;
		}

		/// <summary>
		/// Once cancelled, the inner reader is no longer called; a false from it gives
		/// FinishedTable, meaning only the current result set ended.
		/// </summary>
		public override bool Read()
		{
			if (cancelled)
			{
				result = DbDataReaderResult.Cancelled;
				return false;
			}
			bool read = reader.Read();
			result = read ? DbDataReaderResult.Reading : DbDataReaderResult.FinishedTable;
			return read;
		}

		/// <summary>
		/// In a two-set batch, Read gives FinishedTable at the end of the first set, NextResult
		/// true sets Reading again, and the final NextResult false gives Finished.
		/// </summary>
		public override bool NextResult()
		{
			if (cancelled)
			{
				result = DbDataReaderResult.Cancelled;
				return false;
			}
			bool next = reader.NextResult();
			result = next ? DbDataReaderResult.Reading : DbDataReaderResult.Finished;
			return next;
		}

		/// <summary>
		/// With closeReader false the inner reader stays open, so IsClosed, which is forwarded,
		/// still reports false after Close.
		/// </summary>
		public override void Close()
		{
			if (closeReader)
				reader.Close();
		}

		/// <summary>
		/// The inner reader is disposed only on an explicit dispose with closeReader set; the base
		/// class is always disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && closeReader)
				reader.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// From here on every member forwards directly to the inner reader, with no cancel check.
		/// </summary>
		public override int Depth { get { return reader.Depth; } }
		public override int FieldCount { get { return reader.FieldCount; } }
		public override bool HasRows { get { return reader.HasRows; } }
		public override bool IsClosed { get { return reader.IsClosed; } }
		public override int RecordsAffected { get { return reader.RecordsAffected; } }
		public override object this[int ordinal] { get { return reader[ordinal]; } }
		public override object this[string name] { get { return reader[name]; } }
		public override bool GetBoolean(int ordinal) { return reader.GetBoolean(ordinal); }
		public override byte GetByte(int ordinal) { return reader.GetByte(ordinal); }
		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
		public override char GetChar(int ordinal) { return reader.GetChar(ordinal); }
		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
		public override string GetDataTypeName(int ordinal) { return reader.GetDataTypeName(ordinal); }
		public override DateTime GetDateTime(int ordinal) { return reader.GetDateTime(ordinal); }
		public override decimal GetDecimal(int ordinal) { return reader.GetDecimal(ordinal); }
		public override double GetDouble(int ordinal) { return reader.GetDouble(ordinal); }
		/// <summary>
		/// The enumerator is built over this wrapper, not the inner reader, so enumerating calls
		/// this Read and stops after Cancel.
		/// </summary>
		public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
		public override Type GetFieldType(int ordinal) { return reader.GetFieldType(ordinal); }
		public override float GetFloat(int ordinal) { return reader.GetFloat(ordinal); }
		public override Guid GetGuid(int ordinal) { return reader.GetGuid(ordinal); }
		public override short GetInt16(int ordinal) { return reader.GetInt16(ordinal); }
		public override int GetInt32(int ordinal) { return reader.GetInt32(ordinal); }
		public override long GetInt64(int ordinal) { return reader.GetInt64(ordinal); }
		public override string GetName(int ordinal) { return reader.GetName(ordinal); }
		public override int GetOrdinal(string name) { return reader.GetOrdinal(name); }
		public override DataTable GetSchemaTable() { return reader.GetSchemaTable(); }
		public override string GetString(int ordinal) { return reader.GetString(ordinal); }
		public override object GetValue(int ordinal) { return reader.GetValue(ordinal); }
		public override int GetValues(object[] values) { return reader.GetValues(values); }
		public override bool IsDBNull(int ordinal) { return reader.IsDBNull(ordinal); }
	}
}
