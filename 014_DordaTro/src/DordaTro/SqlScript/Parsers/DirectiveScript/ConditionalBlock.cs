namespace DordaTro.SqlScript.Parsers.DirectiveScript
{
	/// <summary>
	/// #if (or, with IsElse, #elseif / #elif) and the value its condition had against the defines.
	/// </summary>
	public class ConditionalBlock
	{
		private readonly bool isElse;
		private readonly bool value;

		public ConditionalBlock(bool isElse, bool value)
		{
			this.isElse = isElse;
			this.value = value;
		}

		public bool IsElse
		{
			get { return isElse; }
		}

		public bool Value
		{
			get { return value; }
		}
	}
}
