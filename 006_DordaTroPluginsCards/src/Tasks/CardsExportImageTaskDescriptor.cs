/*
 * Describes the cards image export. Browsable(false) keeps Name and Description out of property
 * grids, and CreateTask returns a new ExportCardsToImageTask on every call.
 */
namespace DordaTro.Plugins.Cards.Tasks {
	using System.ComponentModel;
	using DordaTro.Plugins.Base;

	public class CardsExportImageTaskDescriptor : TaskDescriptor {
		[Browsable(false)]
		public override string Name {
			get { return "Export to Image"; }
		}

		[Browsable(false)]
		public override string Description {
			get { return "Export cards to Image."; }
		}

		public override Task CreateTask() {
			return new ExportCardsToImageTask();
		}
	}
}
