namespace DordaTro.SqlScript
{
	/// <summary>
	/// Evaluates the expression of a computed column (one declared with AS) row by row.
	/// SqlPythiaDataViewReader creates one per computed column from its TableEvaluatorType.
	/// </summary>
	public abstract class TableExpressionEvaluator
	{
		/// <summary>
		/// Prepares the expression against the columns of a DataTable or DataView.
		/// </summary>
		public abstract void Initialize(object table, string expression);

		/// <summary>
		/// Gives the value of the expression for one row (a DataRowView).
		/// </summary>
		public abstract object Evaluate(object row);
	}
}
