/*
 * Describes the pivot-grid document type to the plugin host: a fixed identity, file extension and
 * dialog filter, icons loaded from embedded images, and the editor, export tasks and parameter
 * object it supplies. A single shared instance is exposed through DefaultTemplate. BeginExecute
 * and EndExecute both run the same cleanup step, and no result control is produced.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using DordaTro.Common;
using DordaTro.Plugins.Pivot.Tasks;
using DordaTro.Plugins.Pivot.Forms;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;

namespace DordaTro.Plugins.Pivot
{
	public class PivotTemplate: ItemDataTemplate
	{
		public const String TemplateName = "Pivot";

		/// <summary>
		/// Uses the WinForms FileDialog "label|pattern" pairs; the first pair matches
		/// PythiaPivotExtension.
		/// </summary>
		public const String PythiaPivotFilter = "Pivot files (*.pythiapivot)|*.pythiapivot|All files (*.*)|*.*";
		public const String PythiaPivotExtension = "pythiapivot";

		public override Guid ID
		{
			// Each call parses the same literal, so every call returns an equal Guid.
			get { return new Guid("{B66AF328-6A65-47f5-8CC3-3EC92C0BE295}"); }
		}

		public override String Name
		{
			get { return PivotTemplate.TemplateName; }
		}

		public override String Description
		{
			get { return "SQL Pythia Pivot Grid"; }
		}

		public override String Extension
		{
			get { return PivotTemplate.PythiaPivotExtension; }
		}

		public override String FileDialogFilter
		{
			get { return PivotTemplate.PythiaPivotFilter; }
		}

		public override String NewFileName
		{
			get { return PivotTemplate.TemplateName; }
		}

		public static readonly PivotTemplate DefaultTemplate = new PivotTemplate();

		

		public override BaseFrame CreateEditor()
		{
			return new PivotHost();
		}

		protected override Image LoadImage(int ImageSize)
		{
			// Only sizes 16, 32 and 48 have embedded images; any other size, such as 24, returns
			// null.
			switch (ImageSize)
			{
				case 16: return Utils.GetEmbeddedResourceImage(System.Reflection.Assembly.GetExecutingAssembly(), "Images.inventory_16.png");
				case 32: return Utils.GetEmbeddedResourceImage(System.Reflection.Assembly.GetExecutingAssembly(), "Images.inventory_32.png");
				case 48: return Utils.GetEmbeddedResourceImage(System.Reflection.Assembly.GetExecutingAssembly(), "Images.inventory_48.png");
				default: return null;
			}
		}

		public override void CreateNewFile(System.IO.Stream stream)
		{
			// Adds nothing beyond the base implementation.
			base.CreateNewFile(stream);


		}

		private void CleanupExecute()
		{
		}

		public override void BeginExecute(TaskExecutionContext context)
		{
			this.CleanupExecute();
		}

		public override void EndExecute(TaskExecutionContext context)
		{
			this.CleanupExecute();
		}

		public override IList<TaskDescriptor> ListTaskDescriptors()
		{
			// Builds a fresh list of eleven export descriptors on each call, one per output
			// format, in this order.
			return (new List<TaskDescriptor> 
					{ 
						new PivotExportDataTableTaskDescriptor(),
						new PivotExportHtmlTaskDescriptor(),
						new PivotExportMhtTaskDescriptor(),
						new PivotExportTextTaskDescriptor(),
						new PivotExportRtfTaskDescriptor(),
						new PivotExportPdfTaskDescriptor(),
						new PivotExportExcelTaskDescriptor(),
						new PivotExportExcelXTaskDescriptor() ,
						new PivotExportCsvTaskDescriptor(),
						new PivotExportImageTaskDescriptor(),
						new PivotExportXpsTaskDescriptor(),
					});
		}

		public override Control CreateExecuteResultControl()
		{
			// Null means execution supplies no result control.
			return null;
		}


		public override IList<ParametersObject> ListParameters()
		{
			// Returns a new parameters object on each call.
			return new List<ParametersObject> { new PivotParametersObject() };
		}

	}

}
