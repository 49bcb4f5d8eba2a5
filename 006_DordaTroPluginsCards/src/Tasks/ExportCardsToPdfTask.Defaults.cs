namespace DordaTro.Plugins.Cards.Tasks {
	using DevExpress.XtraPrinting;

	public partial class ExportCardsToPdfTask {
		/// <summary>
		/// Sets the options to the values their DefaultValue attributes name, so a new task
		/// starts out as "unchanged" in the property grid.
		/// </summary>
		private static void ApplyDefaultOptions(ExportCardsToPdfTask task) {
			task.ConvertImagesToJpeg = true;
			task.PageRange = "";
			task.Compressed = true;
			task.NeverEmbeddedFonts = "";
			task.Author = task.Keywords = task.Subject = task.Title = "";
			task.OpenPassword = task.PermissionsPassword = "";
			task.ChangingPermissions = ChangingPermissions.None;
			task.EnableCopying = false;
			task.EnableScreenReaders = true;
			task.PrintingPermissions = PrintingPermissions.None;
		}
	}
}
