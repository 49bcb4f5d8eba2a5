namespace DordaTro.Common
{
	/// <summary>
	/// A range of text given by its first and last row and column.
	/// </summary>
	public class TextRange
	{
		public int FirstRow { get; set; }
		public int FirstColumn { get; set; }
		public int LastRow { get; set; }
		public int LastColumn { get; set; }
	}
}
