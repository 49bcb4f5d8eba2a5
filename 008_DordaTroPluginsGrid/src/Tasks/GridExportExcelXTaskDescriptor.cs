/*
 * Describes the Excel grid export: supplies Name and Description, hidden from property browsing,
 * and creates a new ExportGridToExcelXTask on each CreateTask call.
 */
using DordaTro.Plugins.Base;
namespace DordaTro.Plugins.Grid.Tasks
{
	public class GridExportExcelXTaskDescriptor : TaskDescriptor
	{
		#region Public members
		[System.ComponentModel.Browsable(false)]
		public override string Name
		{
			get { return "Export to Excel"; }
		}
		[System.ComponentModel.Browsable(false)]
		public override string Description
		{
			get { return "Export grid to Excel."; }
		}
		public override Task CreateTask()
		{
			return new ExportGridToExcelXTask();
		}
		#endregion
	}
}
