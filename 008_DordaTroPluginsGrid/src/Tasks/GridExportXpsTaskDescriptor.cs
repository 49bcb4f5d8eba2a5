/*
 * Describes the XPS grid export, runs an optional setup hook on construction, and creates a new
 * ExportGridToXpsTask on each CreateTask call.
 */
using System.Windows.Forms;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Grid.Forms;
using DevExpress.XtraGrid;
namespace DordaTro.Plugins.Grid.Tasks
{
	public partial class GridExportXpsTaskDescriptor : TaskDescriptor
	{
		#region Public members
		[System.ComponentModel.Browsable(false)]
		public override string Name
		{
			get { return "Export to XPS"; }
		}
		[System.ComponentModel.Browsable(false)]
		public override string Description
		{
			get { return "Export grid to XPS."; }
		}
		public GridExportXpsTaskDescriptor()
		{
			InitializeDescriptor(this);
		}

		/// <summary>
		/// Partial method: if no implementing declaration exists, the constructor's call to it is
		/// removed and does nothing.
		/// </summary>
		partial void InitializeDescriptor(GridExportXpsTaskDescriptor descriptor);
		public override Task CreateTask()
		{
			return new ExportGridToXpsTask();
		}
		#endregion
	}
}
