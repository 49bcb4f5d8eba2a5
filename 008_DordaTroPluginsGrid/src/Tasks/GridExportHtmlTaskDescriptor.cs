/*
 * Describes the HTML grid export: supplies Name and Description, hidden from property browsing,
 * and creates a new ExportGridToHtmlTask on each CreateTask call.
 */
using DordaTro.Plugins.Base;
namespace DordaTro.Plugins.Grid.Tasks
{
	public class GridExportHtmlTaskDescriptor : TaskDescriptor
	{
		#region Public members
		[System.ComponentModel.Browsable(false)]
		public override string Name
		{
			get { return "Export to HTML"; }
		}
		[System.ComponentModel.Browsable(false)]
		public override string Description
		{
			get { return "Export grid to HTML."; }
		}
		public override Task CreateTask()
		{
			return new ExportGridToHtmlTask();
		}
		#endregion
	}
}
