/*
 * Lists the states a data-reader step reports, from Reading through Cancelled.
 */
namespace DordaTro.SqlScript
{
	public enum DbDataReaderResult
	{
		Reading,
		FinishedTable,
		Finished,
		MaxRowsReached,
		Cancelled,
	}
}
