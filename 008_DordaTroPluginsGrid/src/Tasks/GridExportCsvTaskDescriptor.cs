/*
 * Describes the CSV grid export: supplies Name and Description, hidden from property browsing, and
 * creates a new ExportGridToCsvTask on each CreateTask call.
 */
using DordaTro.Plugins.Base;
namespace DordaTro.Plugins.Grid.Tasks
{
	public class GridExportCsvTaskDescriptor : TaskDescriptor
	{
		#region Public members
		[System.ComponentModel.Browsable(false)]
		public override string Name
		{
			get { return "Export to CSV"; }
		}
		[System.ComponentModel.Browsable(false)]
		public override string Description
		{
			get { return "Export grid to CSV."; }
		}
		public override Task CreateTask()
		{
			return new ExportGridToCsvTask();
		}
		#endregion
	}
}
