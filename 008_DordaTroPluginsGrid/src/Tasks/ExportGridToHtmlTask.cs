/*
 * Export task that writes a grid to HTML: Execute runs the base HTML task's steps first, then has
 * GridExportHelper export the grid bound to TableName, and Assign copies TableName across when the
 * source is the same task type.
 */
using System.ComponentModel;
using DordaTro.DataStorage;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Tasks;
namespace DordaTro.Plugins.Grid.Tasks
{
	public class ExportGridToHtmlTask : ExportToHtmlTask
	{
		private string tableName;
		#region Public members
		public ExportGridToHtmlTask()
		{
		}
		public override string Name
		{
			get { return "Export to HTML"; }
		}
		public override string Description
		{
			get { return "Export grid to HTML."; }
		}
		[
		XmlStorageProperty,
		TypeConverter(typeof(TaskTableNameConverter)),
		Category("Data source"),
		DisplayName("Table name"),
		Description("Gets or sets exporting table name.")
		]
		public string TableName
		{
			get { return tableName; }
			set { tableName = value; }
		}
		public override void Execute(TaskExecutionContext context)
		{
			base.Execute(context);
			ExportEngine.GridExportHelper.ExportGrid(this, context, TableName);
		}
		public override void Assign(Task task)
		{
			base.Assign(task);
			ExportGridToHtmlTask exportToHtmlTask = task as ExportGridToHtmlTask;
			// Other task types copy only the base settings, and TableName keeps its current value.
			if (exportToHtmlTask == null)
				return;
			tableName = exportToHtmlTask.TableName;
		}
		#endregion
	}
}
