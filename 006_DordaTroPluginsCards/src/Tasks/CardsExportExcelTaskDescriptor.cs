/*
 * Describes the older cards Excel export. Its hidden Name and Description carry the same "(old)"
 * label as ExportCardsToExcelTask, and CreateTask returns a new task each call.
 */
namespace DordaTro.Plugins.Cards.Tasks {
	using System.ComponentModel;
	using DordaTro.Plugins.Base;

	public class CardsExportExcelTaskDescriptor : TaskDescriptor {
		[Browsable(false)]
		public override string Name {
			get { return "Export to Excel (old)"; }
		}

		[Browsable(false)]
		public override string Description {
			get { return "Export cards to Excel (old)."; }
		}

		public override Task CreateTask() {
			return new ExportCardsToExcelTask();
		}
	}
}
