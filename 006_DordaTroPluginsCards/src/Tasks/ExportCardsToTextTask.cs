/*
 * Exports cards to plain text. The base Execute runs first, then CardsExportHelper binds the
 * template's data view to a cards host and exports that host.
 */
namespace DordaTro.Plugins.Cards.Tasks {
	using DordaTro.Plugins.Base;
	using DordaTro.Plugins.Base.Tasks;

	public class ExportCardsToTextTask : ExportToTextTask {
		public override string Name {
			get { return "Export to Text"; }
		}

		public override string Description {
			get { return "Export cards to Text."; }
		}

		public override void Execute(TaskExecutionContext context) {
			base.Execute(context);
			CardsExportHelper.ExportCards(this, context);
		}
	}
}
