namespace DordaTro.Plugins.Cards.Tasks {
	using DevExpress.XtraPrinting;

	public partial class ExportCardsToExcelTask {
		/// <summary>
		/// Sets the options to the values their DefaultValue attributes name, so a new task
		/// starts out as "unchanged" in the property grid.
		/// </summary>
		private static void ApplyDefaultOptions(ExportCardsToExcelTask task) {
			task.SheetName = "Sheet1";
			task.ShowGridLines = false;
			task.TextExportMode = TextExportMode.Value;
			task.ExportHyperlinks = true;
		}
	}
}
