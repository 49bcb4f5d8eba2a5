/*
 * Describes the text grid export: supplies Name and Description, hidden from property browsing,
 * and creates a new ExportGridToTextTask on each CreateTask call.
 */
using DordaTro.Plugins.Base;
namespace DordaTro.Plugins.Grid.Tasks
{
	public class GridExportTextTaskDescriptor : TaskDescriptor
	{
		#region Public members
		[System.ComponentModel.Browsable(false)]
		public override string Name
		{
			get { return "Export to Text"; }
		}
		[System.ComponentModel.Browsable(false)]
		public override string Description
		{
			get { return "Export grid to Text."; }
		}
		public override Task CreateTask()
		{
			return new ExportGridToTextTask();
		}
		#endregion
	}
}
