/*
 * Exports cards to CSV: the base CSV task's Execute runs first, then CardsExportHelper.ExportCards
 * runs with this task and the same context.
 */
namespace DordaTro.Plugins.Cards.Tasks {
	using DordaTro.Plugins.Base;
	using DordaTro.Plugins.Base.Tasks;

	public class ExportCardsToCsvTask : ExportToCsvTask {
		public override string Name {
			get { return "Export to CSV"; }
		}

		public override string Description {
			get { return "Export cards to CSV."; }
		}

		public override void Execute(TaskExecutionContext context) {
			base.Execute(context);
			CardsExportHelper.ExportCards(this, context);
		}
	}
}
