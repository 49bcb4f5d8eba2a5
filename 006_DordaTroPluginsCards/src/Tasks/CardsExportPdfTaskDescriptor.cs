/*
 * Describes the cards PDF export. The Browsable(false) Name and Description stay out of property
 * grids, and CreateTask builds a new ExportCardsToPdfTask.
 */
namespace DordaTro.Plugins.Cards.Tasks {
	using System.ComponentModel;
	using DordaTro.Plugins.Base;

	public class CardsExportPdfTaskDescriptor : TaskDescriptor {
		[Browsable(false)]
		public override string Name {
			get { return "Export to PDF"; }
		}

		[Browsable(false)]
		public override string Description {
			get { return "Export cards to PDF."; }
		}

		public override Task CreateTask() {
			return new ExportCardsToPdfTask();
		}
	}
}
