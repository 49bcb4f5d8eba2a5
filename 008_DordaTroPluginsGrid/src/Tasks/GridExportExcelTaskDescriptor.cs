/*
 * Describes the older Excel grid export: supplies Name and Description, hidden from property
 * browsing, and creates a new ExportGridToExcelTask on each CreateTask call.
 */
using DordaTro.Plugins.Base;
namespace DordaTro.Plugins.Grid.Tasks
{
	public class GridExportExcelTaskDescriptor : TaskDescriptor
	{
		#region Public members
		[System.ComponentModel.Browsable(false)]
		public override string Name
		{
			get { return "Export to Excel (old)"; }
		}
		[System.ComponentModel.Browsable(false)]
		public override string Description
		{
			get { return "Export grid to Excel (old)."; }
		}
		public override Task CreateTask()
		{
			return new ExportGridToExcelTask();
		}
		#endregion
	}
}
