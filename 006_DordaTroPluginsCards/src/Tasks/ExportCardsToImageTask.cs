/*
 * Exports cards as an image: the base image task's Execute runs first, then
 * CardsExportHelper.ExportCards runs with this task and the same context.
 */
namespace DordaTro.Plugins.Cards.Tasks {
	using DordaTro.Plugins.Base;
	using DordaTro.Plugins.Base.Tasks;

	public class ExportCardsToImageTask : ExportToImageTask {
		public override string Name {
			get { return "Export to Image"; }
		}

		public override string Description {
			get { return "Export cards to Image."; }
		}

		public override void Execute(TaskExecutionContext context) {
			base.Execute(context);
			CardsExportHelper.ExportCards(this, context);
		}
	}
}
