/*
 * Exports cards to MHT by running the base Execute and then CardsExportHelper. The helper throws
 * if the template yields no data view and disposes its cards host afterwards.
 */
namespace DordaTro.Plugins.Cards.Tasks {
	using DordaTro.Plugins.Base;
	using DordaTro.Plugins.Base.Tasks;

	public class ExportCardsToMhtTask : ExportToMhtTask {
		public override string Name {
			get { return "Export to MHT"; }
		}

		public override string Description {
			get { return "Export cards to MHT."; }
		}

		public override void Execute(TaskExecutionContext context) {
			base.Execute(context);
			CardsExportHelper.ExportCards(this, context);
		}
	}
}
