/*
 * Describes the cards plain-text export. Its Name and Description are not browsable, and each
 * CreateTask call returns a separate ExportCardsToTextTask.
 */
namespace DordaTro.Plugins.Cards.Tasks {
	using System.ComponentModel;
	using DordaTro.Plugins.Base;

	public class CardsExportTextTaskDescriptor : TaskDescriptor {
		[Browsable(false)]
		public override string Name {
			get { return "Export to Text"; }
		}

		[Browsable(false)]
		public override string Description {
			get { return "Export cards to Text."; }
		}

		public override Task CreateTask() {
			return new ExportCardsToTextTask();
		}
	}
}
