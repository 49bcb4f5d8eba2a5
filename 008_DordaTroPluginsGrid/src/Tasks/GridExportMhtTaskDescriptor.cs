/*
 * Describes the MHT grid export: supplies Name and Description, hidden from property browsing, and
 * creates a new ExportGridToMhtTask on each CreateTask call.
 */
using DordaTro.Plugins.Base;
namespace DordaTro.Plugins.Grid.Tasks
{
	public class GridExportMhtTaskDescriptor : TaskDescriptor
	{
		#region Public members
		[System.ComponentModel.Browsable(false)]
		public override string Name
		{
			get { return "Export to MHT"; }
		}
		[System.ComponentModel.Browsable(false)]
		public override string Description
		{
			get { return "Export grid to MHT."; }
		}
		public override Task CreateTask()
		{
			return new ExportGridToMhtTask();
		}
		#endregion
	}
}
