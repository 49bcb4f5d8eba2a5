/*
 * Describes the cards MHT export. Its hidden Name and Description equal those of
 * ExportCardsToMhtTask, and CreateTask returns a new ExportCardsToMhtTask each time.
 */
namespace DordaTro.Plugins.Cards.Tasks {
	using System.ComponentModel;
	using DordaTro.Plugins.Base;

	public class CardsExportMhtTaskDescriptor : TaskDescriptor {
		[Browsable(false)]
		public override string Name {
			get { return "Export to MHT"; }
		}

		[Browsable(false)]
		public override string Description {
			get { return "Export cards to MHT."; }
		}

		public override Task CreateTask() {
			return new ExportCardsToMhtTask();
		}
	}
}
