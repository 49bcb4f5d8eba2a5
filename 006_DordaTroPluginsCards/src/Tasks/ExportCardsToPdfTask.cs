/*
 * Exports cards to PDF. The constructor calls ApplyDefaultOptions on itself, and Execute runs the
 * base Execute before CardsExportHelper writes the cards through the host's printable interface.
 */
namespace DordaTro.Plugins.Cards.Tasks {
	using DordaTro.Plugins.Base;
	using DordaTro.Plugins.Base.Tasks;

	public partial class ExportCardsToPdfTask : ExportToPdfTask {
		public ExportCardsToPdfTask() {
			ApplyDefaultOptions(this);
		}

		public override string Name {
			get { return "Export to PDF"; }
		}

		public override string Description {
			get { return "Export cards to PDF."; }
		}

		public override void Execute(TaskExecutionContext context) {
			base.Execute(context);
			CardsExportHelper.ExportCards(this, context);
		}
	}
}
