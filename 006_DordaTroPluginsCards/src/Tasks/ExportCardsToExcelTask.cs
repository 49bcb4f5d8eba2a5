/*
 * Exports cards in the older Excel format. The constructor calls ApplyDefaultOptions on the new
 * task, and Execute runs the base Execute before CardsExportHelper builds the cards view and
 * writes the file.
 */
namespace DordaTro.Plugins.Cards.Tasks {
	using DordaTro.Plugins.Base;
	using DordaTro.Plugins.Base.Tasks;

	public partial class ExportCardsToExcelTask : ExportToExcelTask {
		public ExportCardsToExcelTask() {
			ApplyDefaultOptions(this);
		}

		public override string Name {
			get { return "Export to Excel (old)"; }
		}

		public override string Description {
			get { return "Export cards to Excel (old)."; }
		}

		public override void Execute(TaskExecutionContext context) {
			base.Execute(context);
			CardsExportHelper.ExportCards(this, context);
		}
	}
}
