/*
 * Describes the RTF grid export: supplies Name and Description, hidden from property browsing, and
 * creates a new ExportGridToRtfTask on each CreateTask call.
 */
using DordaTro.Plugins.Base;
namespace DordaTro.Plugins.Grid.Tasks
{
	public class GridExportRtfTaskDescriptor : TaskDescriptor
	{
		#region Public members
		[System.ComponentModel.Browsable(false)]
		public override string Name
		{
			get { return "Export to RTF"; }
		}
		[System.ComponentModel.Browsable(false)]
		public override string Description
		{
			get { return "Export grid to RTF."; }
		}
		public override Task CreateTask()
		{
			return new ExportGridToRtfTask();
		}
		#endregion
	}
}
