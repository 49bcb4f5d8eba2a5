/*
 * Describes the cards RTF export. Name and Description are hidden from property grids and match
 * ExportCardsToRtfTask, and CreateTask returns a new instance of it.
 */
namespace DordaTro.Plugins.Cards.Tasks {
	using System.ComponentModel;
	using DordaTro.Plugins.Base;

	public class CardsExportRtfTaskDescriptor : TaskDescriptor {
		[Browsable(false)]
		public override string Name {
			get { return "Export to RTF"; }
		}

		[Browsable(false)]
		public override string Description {
			get { return "Export cards to RTF."; }
		}

		public override Task CreateTask() {
			return new ExportCardsToRtfTask();
		}
	}
}
