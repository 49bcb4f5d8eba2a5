/*
 * Writes the prepared report of a report template to an XLSX workbook after the inherited Excel
 * export step, with the path and options taken from the execution context.
 */
using System;
using DevExpress.XtraReports.UI;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Tasks;
using DordaTro.Common;

namespace DordaTro.Plugins.Report.Tasks
{
	/// <summary>
	/// Export a report to Excel
	/// </summary>
	public class ExportReportToExcelXTask : ExportToExcelXTask
	{
		public override string Name { get { return "Export to Excel"; } }

		public override string Description { get { return "Export report to Excel."; } }

		public override void Execute(TaskExecutionContext context)
		{
			// Base
			base.Execute(context);

			ReportTemplate theTemplate;
			theTemplate = Template as ReportTemplate;
			if (theTemplate == null)
				return;
			// The report must already have been prepared elsewhere; without it the task fails with
			// a generic exception instead of writing a file.
			if (theTemplate._Report == null)
				throw new Exception("Report is not prepared.");

			// Prepare output file
			string theOutputFile = CleanupOutputFile(context);

			// Export
			DevExpress.XtraPrinting.XlsxExportOptions theExportOption = ExpandOptions(context);

			theTemplate._Report.ExportToXlsx(theOutputFile, theExportOption);
		}
	}
}
