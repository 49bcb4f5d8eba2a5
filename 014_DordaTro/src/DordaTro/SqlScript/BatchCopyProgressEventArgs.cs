using System;

namespace DordaTro.SqlScript
{
	/// <summary>
	/// Progress of a bulk copy into a database table: rows copied so far out of all rows.
	/// </summary>
	public class BatchCopyProgressEventArgs : EventArgs
	{
		private readonly long rowsCopied;
		private readonly long rowCount;

		public BatchCopyProgressEventArgs(long rowsCopied, long rowCount)
		{
			this.rowsCopied = rowsCopied;
			this.rowCount = rowCount;
		}

		public long RowsCopied
		{
			get { return rowsCopied; }
		}

		public long RowCount
		{
			get { return rowCount; }
		}
	}
}
