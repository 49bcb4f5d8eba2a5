/*
 * Exports cards to Excel: the base Excel task's Execute runs first, then
 * CardsExportHelper.ExportCards runs with this task and the same context.
 */
namespace DordaTro.Plugins.Cards.Tasks {
	using DordaTro.Plugins.Base;
	using DordaTro.Plugins.Base.Tasks;

	public class ExportCardsToExcelXTask : ExportToExcelXTask {
		public override string Name {
			get { return "Export to Excel"; }
		}

		public override string Description {
			get { return "Export cards to Excel."; }
		}

		public override void Execute(TaskExecutionContext context) {
			base.Execute(context);
			CardsExportHelper.ExportCards(this, context);
		}
	}
}
