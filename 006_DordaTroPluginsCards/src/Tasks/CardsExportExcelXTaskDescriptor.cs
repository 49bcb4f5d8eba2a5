/*
 * Describes the current cards Excel export, labelled without "(old)". Name and Description are
 * hidden from property grids, and each CreateTask call builds a new ExportCardsToExcelXTask.
 */
namespace DordaTro.Plugins.Cards.Tasks {
	using System.ComponentModel;
	using DordaTro.Plugins.Base;

	public class CardsExportExcelXTaskDescriptor : TaskDescriptor {
		[Browsable(false)]
		public override string Name {
			get { return "Export to Excel"; }
		}

		[Browsable(false)]
		public override string Description {
			get { return "Export cards to Excel."; }
		}

		public override Task CreateTask() {
			return new ExportCardsToExcelXTask();
		}
	}
}
