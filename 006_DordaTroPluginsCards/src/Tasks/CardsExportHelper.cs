namespace DordaTro.Plugins.Cards.Tasks {
	using System;
	using System.Data;
	using System.IO;
	using DordaTro.Plugins.Base;
	using DordaTro.Plugins.Base.Tasks;
	using DordaTro.Plugins.Cards.Forms;

	internal static class CardsExportHelper {
		public static void ExportCards(ExportTask task, TaskExecutionContext context) {
			DataView dataView = ((ItemDataTemplate)task.Template).CreateDataView(context.DataSet);

			// If there is no data view, the task fails before any host is built or file is
			// written.
			if (dataView == null) {
				throw new Exception("Cannot load data for cards table.");
			}

			CardsHost host = new CardsHost();

			try {
				host.DataSource = dataView;

				string fileName = task.FileName;

				// The saved layout is read from the template's cards document (task.FileName, not
				// the export's output file) when that file exists.
				if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName)) {
					// Tasks that share one template load their layouts one at a time.
					lock (task.Template) {
						CardsHost.LoadCardsFromFile(host, fileName, dataView);
					}
				}

				task.ExportToFile(context, host.PrintableInterface);
			} finally {
				if (host != null) {
					host.Dispose();
				}
			}
		}
	}
}
