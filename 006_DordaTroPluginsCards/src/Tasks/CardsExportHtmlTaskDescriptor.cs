/*
 * Describes the cards HTML export. Name and Description match ExportCardsToHtmlTask's own strings
 * and are hidden from property grids, and CreateTask returns a new task.
 */
namespace DordaTro.Plugins.Cards.Tasks {
	using System.ComponentModel;
	using DordaTro.Plugins.Base;

	public class CardsExportHtmlTaskDescriptor : TaskDescriptor {
		[Browsable(false)]
		public override string Name {
			get { return "Export to HTML"; }
		}

		[Browsable(false)]
		public override string Description {
			get { return "Export cards to HTML."; }
		}

		public override Task CreateTask() {
			return new ExportCardsToHtmlTask();
		}
	}
}
