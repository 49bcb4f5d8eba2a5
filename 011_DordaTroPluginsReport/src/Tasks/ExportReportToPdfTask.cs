/*
 * Writes the prepared report of a report template to a PDF file after the inherited PDF export
 * step, with the path and options taken from the execution context.
 */
using System;
using DevExpress.XtraReports.UI;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Tasks;
using DordaTro.Common;

namespace DordaTro.Plugins.Report.Tasks
{
	/// <summary>
	/// Export a report to PDF 
	/// </summary>
	public class ExportReportToPdfTask : ExportToPdfTask
	{
		public override string Name { get { return "Export to PDF"; } }

		public override string Description { get { return "Export report to PDF."; } }

		public override void Execute(TaskExecutionContext context)
		{
			// Base
			base.Execute(context);

			ReportTemplate theTemplate;
			theTemplate = Template as ReportTemplate;
			if (theTemplate == null)
				return;
			if (theTemplate._Report == null)
				throw new Exception("Report is not prepared.");

			// Prepare output file
			string theOutputFile = CleanupOutputFile(context);

			// Export
			DevExpress.XtraPrinting.PdfExportOptions ets = ExpandOptions(context);

			// The options built from the context, held in ets, control how the report is written
			// to the PDF.
			theTemplate._Report.ExportToPdf(theOutputFile, ets);
		}
	}
}
