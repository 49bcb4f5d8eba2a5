/*
 * Writes a report template's prepared report to an XPS file after the inherited XPS export step,
 * with the path and options taken from the execution context.
 */
using System;
using DevExpress.XtraReports.UI;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Tasks;
using DordaTro.Common;

namespace DordaTro.Plugins.Report.Tasks
{
	/// <summary>
	/// Export a report to Xps
	/// </summary>
	public class ExportReportToXpsTask : ExportToXpsTask
	{
	    public override string Name { get { return "Export to XPS"; } }

	    public override string Description { get { return "Export report to XPS."; } }

	    public override void Execute(TaskExecutionContext context)
	    {
			base.Execute(context);

			ReportTemplate theTemplate;
			theTemplate = Template as ReportTemplate;
			if (theTemplate == null)
			    return;
			// In the call below, C# evaluates arguments left to right, so the output path is
			// prepared before the options are built, as in the other export tasks.
			if (theTemplate._Report == null)
			    throw new Exception("Report is not prepared.");

			// Prepare output file and export
			theTemplate._Report.ExportToXps(CleanupOutputFile(context), ExpandOptions(context));
	    }
	}
}
