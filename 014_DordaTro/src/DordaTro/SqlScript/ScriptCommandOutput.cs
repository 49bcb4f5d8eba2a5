using System;
using System.Data;

namespace DordaTro.SqlScript
{
	/// <summary>
	/// Timings, record count and table of one result of a script command.
	/// </summary>
	public class ScriptCommandOutput
	{
		private DateTime startExecute;
		private DateTime finishExecute;
		private DateTime startFetch;
		private TimeSpan timeToExecute;
		private TimeSpan timeToFetch;
		private TimeSpan commandTime;
		private int recordCount;
		private DataTable table;
		private DbDataReaderResult readerResult;

		public DateTime StartExecute
		{
			get { return startExecute; }
			set { startExecute = value; }
		}

		public DateTime FinishExecute
		{
			get { return finishExecute; }
			set { finishExecute = value; }
		}

		public DateTime StartFetch
		{
			get { return startFetch; }
			set { startFetch = value; }
		}

		public TimeSpan TimeToExecute
		{
			get { return timeToExecute; }
			set { timeToExecute = value; }
		}

		public TimeSpan TimeToFetch
		{
			get { return timeToFetch; }
			set { timeToFetch = value; }
		}

		public TimeSpan CommandTime
		{
			get { return commandTime; }
			set { commandTime = value; }
		}

		/// <summary>
		/// Rows changed, inserted or deleted, as the reader reports them (-1 for a SELECT).
		/// </summary>
		public int RecordCount
		{
			get { return recordCount; }
			set { recordCount = value; }
		}

		/// <summary>
		/// The table filled from the result, or null when the result had no columns.
		/// </summary>
		public DataTable Table
		{
			get { return table; }
			set { table = value; }
		}

		public DbDataReaderResult ReaderResult
		{
			get { return readerResult; }
			set { readerResult = value; }
		}
	}
}
