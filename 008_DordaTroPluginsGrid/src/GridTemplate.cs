/*
 * Describes the grid item type to the host: a fixed identity, file extension, dialog filter and
 * new-file name, icons taken from embedded resources, an editor form, the export tasks it offers
 * and its parameter object. A new file is written as an XML document holding only an empty root
 * element named after the template. The begin and end execution hooks both call the same empty
 * cleanup routine. A shared static instance is exposed for callers that need the template without
 * creating one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.IO;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using System.Xml;
using System.Windows.Forms;

namespace DordaTro.Plugins.Grid
{
	public class GridTemplate: ItemTemplate
	{
		public const string TemplateName = "Grid";
		public const string PythiaGridFilter = "Grid files (*.pythiagrid)|*.pythiagrid|All files (*.*)|*.*";
		public const string PythiaGridExtension = "pythiagrid";

		public GridTemplate()
		{
			// Nothing
		}

		public override Guid ID
		{
			// A new Guid is built on each read, but always from the same literal, so every read
			// yields an equal value.
			get { return new Guid("{C3C8344C-DAA7-4f47-A7CD-A09C823B3FF8}"); }
		}

		public override string Name
		{
			get { return TemplateName; }
		}

		public override string Description
		{
			get { return "SQL Pythia Grid"; }
		}

		public override string Extension
		{
			get { return PythiaGridExtension; }
		}

		public override string FileDialogFilter
		{
			get { return PythiaGridFilter; }
		}

		public override string NewFileName
		{
			get { return TemplateName; }
		}

		public override BaseFrame CreateEditor()
		{
			return new DordaTro.Plugins.Grid.Forms.GridHost();
		}

		protected override Image LoadImage(int ImageSize)
		{
			// Only sizes 16, 32 and 48 have embedded images; any other size, such as 24, returns
			// null.
			switch (ImageSize)
			{
				case 16:
					return DordaTro.Common.Utils.GetEmbeddedResourceImage(Assembly.GetExecutingAssembly(), "Images.table_16.png");
				case 32:
					return DordaTro.Common.Utils.GetEmbeddedResourceImage(Assembly.GetExecutingAssembly(), "Images.table_32.png");
				case 48:
					return DordaTro.Common.Utils.GetEmbeddedResourceImage(Assembly.GetExecutingAssembly(), "Images.table_48.png");
				default:
					return null;
			}
		}

		public override void CreateNewFile(Stream stream)
		{
			XmlDocument doc = new XmlDocument();
			// The root element takes the "Grid" name from TemplateName, so changing that constant
			// also changes the root of newly created files.
			XmlElement root = doc.CreateElement(TemplateName);
			doc.AppendChild(root);
			DordaTro.Common.Utils.SaveXmlDocument(doc, stream);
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
			// A fresh list is built on each call, so a caller can change the result without
			// affecting later calls; the ten export descriptors always come in this fixed order.
			List<TaskDescriptor> result = new List<TaskDescriptor>();
			result.Add(new DordaTro.Plugins.Grid.Tasks.GridExportHtmlTaskDescriptor());
			result.Add(new DordaTro.Plugins.Grid.Tasks.GridExportMhtTaskDescriptor());
			result.Add(new DordaTro.Plugins.Grid.Tasks.GridExportTextTaskDescriptor());
			result.Add(new DordaTro.Plugins.Grid.Tasks.GridExportRtfTaskDescriptor());
			result.Add(new DordaTro.Plugins.Grid.Tasks.GridExportPdfTaskDescriptor());
			result.Add(new DordaTro.Plugins.Grid.Tasks.GridExportExcelTaskDescriptor());
			result.Add(new DordaTro.Plugins.Grid.Tasks.GridExportExcelXTaskDescriptor());
			result.Add(new DordaTro.Plugins.Grid.Tasks.GridExportCsvTaskDescriptor());
			result.Add(new DordaTro.Plugins.Grid.Tasks.GridExportImageTaskDescriptor());
			result.Add(new DordaTro.Plugins.Grid.Tasks.GridExportXpsTaskDescriptor());
			return result;
		}

		public override Control CreateExecuteResultControl()
		{
			return null;
		}

		public override IList<ParametersObject> ListParameters()
		{
			// Holds exactly one GridParametersObject, again newly created on each call.
			List<ParametersObject> result = new List<ParametersObject>();
			result.Add(new GridParametersObject());
			return result;
		}

		public static readonly GridTemplate DefaultTemplate = new GridTemplate();
	}
}
