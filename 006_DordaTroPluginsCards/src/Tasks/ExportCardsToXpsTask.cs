/*
 * Exports cards to XPS: the base XPS task's Execute runs first, then CardsExportHelper.ExportCards
 * runs with this task and the same context.
 */
namespace DordaTro.Plugins.Cards.Tasks {
	using DordaTro.Plugins.Base;
	using DordaTro.Plugins.Base.Tasks;

	public class ExportCardsToXpsTask : ExportToXpsTask {
		public override string Name {
			get { return "Export to XPS"; }
		}

		public override string Description {
			get { return "Export cards to XPS."; }
		}

		public override void Execute(TaskExecutionContext context) {
			base.Execute(context);
			CardsExportHelper.ExportCards(this, context);
		}
	}
}
