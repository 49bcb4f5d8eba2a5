/*
 * Contract for a control that is initialised from an object state, reports whether it can print,
 * and prints.
 */
namespace DordaTro.SqlScript
{
	public interface IExecutionPlanDisplayControl
	{
		void InitializeCommand( object state );

		bool SupportPrint
		{
			get;
		}

		void Print();
	}
}
