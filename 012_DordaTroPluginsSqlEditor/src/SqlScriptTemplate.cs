/*
 * Describes the SQL script item type to the host application: its fixed identity, names, file
 * extension and dialog filter, editor window, icons, and whether it may nest under or contain
 * other items. Initialize prepares three editor and parameter helpers through their static
 * initializers. Each script offers one build task and one parameters object, and shows its results
 * in a command output dock. CreateDefaultTasks makes sure the item's task list holds at least one
 * BuildTask.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
using DordaTro.Common;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Grid;
using DordaTro.Plugins.Base.Forms;
using DordaTro.Plugins.SqlEditor.Forms;
using DordaTro.Plugins.SqlEditor.Tasks;


namespace DordaTro.Plugins.SqlEditor
{
	public class SqlScriptTemplate : ItemTemplate
	{
		public const string			TemplateName = "SQL Script";

		public const string			PythiaSqlExtension = "pythiasql";
		/// <summary>
		/// Standard file dialog syntax of alternating description and pattern pairs, so this offers
		/// three choices with the script extension listed first.
		/// </summary>
		public const string			PythiaSqlFilter = "Pythia SQL files (*.pythiasql)|*.pythiasql|SQL files (*.sql)|*.sql|All files (*.*)|*.*";


		/// <summary>
		/// Shared instance of the template.
		/// </summary>
		public static readonly SqlScriptTemplate DefaultTemplate	= new SqlScriptTemplate();


		public SqlScriptTemplate()
		{
		}

		public static void	Initialize()
	    {
		    ScriptEditor.InitializeDefineLookupEditor();
		    LookupViewerEditor.InitializeLookupViewerEditor();
		    SqlScriptParametersObject.Initialize();
		}


	    public override Guid		ID
	    {
		    // The Guid is built from the same literal on each call, so every call returns equal
		    // values.
		    get { return new Guid("{b1dd73ac-1583-454c-9c1d-d5c0162d61ce}"); }
	    }

	    public override string		Name
	    {
		    get { return TemplateName; }
	    }

	    public override string		Description
	    {
		    get { return "SQL Pythia Script"; }
	    }

	    public override string		Extension
	    {
		    get { return PythiaSqlExtension; } 
	    }

		public override string FileDialogFilter
		{
			get { return PythiaSqlFilter; }
		}

	    public override string		NewFileName
	    {
		    get { return "Script"; }
	    }


	    public override BaseFrame	CreateEditor()
	    {
		    return new DordaTro.Plugins.SqlEditor.Forms.EditorHost();
	    }
		
        /// <summary>
        /// Only sizes 16, 32 and 48 map to embedded icons; any other size, such as 24, returns
        /// null.
        /// </summary>
        protected override Image	LoadImage(int ImageSize)
	    {
		    switch (ImageSize)
		    {
			    case 16: return Utils.GetEmbeddedResourceImage(Assembly.GetExecutingAssembly(), "Images.history_16.png");
				case 32: return Utils.GetEmbeddedResourceImage(Assembly.GetExecutingAssembly(), "Images.history_32.png");
				case 48: return Utils.GetEmbeddedResourceImage(Assembly.GetExecutingAssembly(), "Images.history_48.png");
				default: return null;
		    }		
	    }

	    public override bool		CanBeChild
	    {
		    get { return false; } 
	    }


	    public override bool		CanBeParent
	    {
		    get { return true; }
	    }


	    public override bool		HasOwnDataSet
	    {
		    get { return true; }
	    }

		public override IList<TaskDescriptor>	ListTaskDescriptors()
		{
			List<TaskDescriptor>	list = new List<TaskDescriptor>();

			list.Add(new BuildTaskDescriptor());

			return list;
		}

		public override IList<ParametersObject>	ListParameters()
		{
			List<ParametersObject>		list = new List<ParametersObject>();

			list.Add(new SqlScriptParametersObject());

			return list;
		}
	
		/// <summary>
		/// Result view is a command output dock in horizontal grid layout, with its splitter set to
		/// 120.
		/// </summary>
		public override Control	CreateExecuteResultControl()
		{
			CommandOutputDock v = new CommandOutputDock();
			v.SetViewKind(CommandOutputDock.ViewKind.HorizontalGrid);
			v.SplitterPosition = 120;

			return v;
		}


		/// <summary>
		/// Returns as soon as any existing task is a BuildTask, so repeated calls never add a
		/// second one; otherwise it adds a single task named "Build script".
		/// </summary>
		public override void		CreateDefaultTasks()
		{
			// Search for existing Build Task
			foreach (Task loTask in this.Tasks)
			{
				if (loTask is BuildTask)
				{
					return;
				}
			}

			BuildTask loBuildTask = new BuildTask();
			loBuildTask.TaskName = "Build script";
			this.Tasks.Add(loBuildTask);
		}
	}
}
