/*
 * Describes the PDF grid export: supplies Name and Description, hidden from property browsing, and
 * creates a new ExportGridToPdfTask on each CreateTask call.
 */
using DordaTro.Plugins.Base;
namespace DordaTro.Plugins.Grid.Tasks
{
	public class GridExportPdfTaskDescriptor : TaskDescriptor
	{
		#region Public members
		[System.ComponentModel.Browsable(false)]
		public override string Name
		{
			get { return "Export to PDF"; }
		}
		[System.ComponentModel.Browsable(false)]
		public override string Description
		{
			get { return "Export grid to PDF."; }
		}
		public override Task CreateTask()
		{
			return new ExportGridToPdfTask();
		}
		#endregion
	}
}
