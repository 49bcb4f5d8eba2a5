/*
 * Describes the cards XPS export. Name and Description are hidden by Browsable(false), and
 * CreateTask returns a new ExportCardsToXpsTask on each call.
 */
namespace DordaTro.Plugins.Cards.Tasks {
	using System.ComponentModel;
	using DordaTro.Plugins.Base;

	public class CardsExportXpsTaskDescriptor : TaskDescriptor {
		[Browsable(false)]
		public override string Name {
			get { return "Export to XPS"; }
		}

		[Browsable(false)]
		public override string Description {
			get { return "Export cards to XPS."; }
		}

		public override Task CreateTask() {
			return new ExportCardsToXpsTask();
		}
	}
}
