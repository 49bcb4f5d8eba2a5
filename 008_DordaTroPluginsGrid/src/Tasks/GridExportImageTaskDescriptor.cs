/*
 * Describes the image grid export: supplies Name and Description, hidden from property browsing,
 * and creates a new ExportGridToImageTask on each CreateTask call.
 */
using DordaTro.Plugins.Base;
namespace DordaTro.Plugins.Grid.Tasks
{
	public class GridExportImageTaskDescriptor : TaskDescriptor
	{
		#region Public members
		[System.ComponentModel.Browsable(false)]
		public override string Name
		{
			get { return "Export to Image"; }
		}
		[System.ComponentModel.Browsable(false)]
		public override string Description
		{
			get { return "Export grid to Image."; }
		}
		public override Task CreateTask()
		{
			return new ExportGridToImageTask();
		}
		#endregion
	}
}
