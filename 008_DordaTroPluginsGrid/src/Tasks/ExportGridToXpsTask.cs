using System.ComponentModel;
using ExportEngine;
using DordaTro.DataStorage;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Tasks;

namespace DordaTro.Plugins.Grid.Tasks
{
	/// <summary>
	/// Defines task that performs export grid view data to XPS file.
	/// </summary>
	public class ExportGridToXpsTask: ExportToXpsTask
	{
		#region Constructors

		public ExportGridToXpsTask()
		{
		}

		#endregion

		#region Public properties

		#region Base overrides

		/// <summary>
		/// Gets a user-defined caption for this task.
		/// </summary>
		public override string Name
		{
			get
			{
				return "Export to XPS";
			}
		}

		/// <summary>
		/// Gets a user-defined description for this task.
		/// </summary>
		public override string Description
		{
			get
			{
				return "Export grid to XPS.";
			}
		}

		#endregion

		/// <summary>
		/// Gets or sets exporting table name.
		/// </summary>
		[XmlStorageProperty]
		[DisplayName("Table name")]
		[Category("Data source")]
		[Description("Gets or sets exporting table name.")]
		[TypeConverter(typeof (TaskTableNameConverter))]
		public string TableName { get; set; }

		#endregion
		
		#region Public methods

		#region Base overrides

		/// <summary>
		/// The base export step runs first, then the grid named by TableName is exported. A failure
		/// in the base step stops the grid export.
		/// </summary>
		public override void Execute(TaskExecutionContext context)
		{
			base.Execute(context);
			
			GridExportHelper.ExportGrid(this, context, TableName);
		}

		public override void Assign(Task task)
		{
			// The base call copies the shared XPS export settings. The type check limits TableName
			// to sources of this type or a subclass. Any other task leaves the current TableName
			// unchanged.
			base.Assign(task);

			if (task is ExportGridToXpsTask)
			{
				TableName = ((ExportGridToXpsTask)task).TableName;
			}
		}

		#endregion

		#endregion
	}
}
