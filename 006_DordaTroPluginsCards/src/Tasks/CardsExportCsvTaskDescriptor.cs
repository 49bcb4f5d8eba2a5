/*
 * Describes the cards CSV export. Name and Description are hidden from property grids, and
 * CreateTask returns a new ExportCardsToCsvTask on each call.
 */
namespace DordaTro.Plugins.Cards.Tasks {
	using System.ComponentModel;
	using DordaTro.Plugins.Base;

	public class CardsExportCsvTaskDescriptor : TaskDescriptor {
		[Browsable(false)]
		public override string Name {
			get { return "Export to CSV"; }
		}

		[Browsable(false)]
		public override string Description {
			get { return "Export cards to CSV."; }
		}

		public override Task CreateTask() {
			return new ExportCardsToCsvTask();
		}
	}
}
