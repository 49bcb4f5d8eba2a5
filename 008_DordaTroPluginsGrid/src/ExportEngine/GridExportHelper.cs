/*
 * Builds a throwaway Grid for a single export: CreateGrid makes and configures it under a shared
 * lock, and ExportGrid binds it to the context's DataSet, applies an optional saved layout, picks
 * the table, then hands the grid's printable interface to the task to write the file.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DordaTro.Plugins;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Tasks;
using DordaTro.Plugins.Grid.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid;
namespace ExportEngine
{
	internal static class GridExportHelper
	{
		public static Grid CreateGrid()
		{
			Grid grid;
			lock(Task.LockObject)
			{
				grid = new Grid();
				grid.Width = 1000;
				grid.MainView.OptionsPrint.ShowPrintExportProgress = false;
			}
			return grid;
		}
		public static void ExportGrid(ExportTask task, TaskExecutionContext context, string dataMember)
		{
			using (Grid grid = CreateGrid())
			{
				grid.DataSource = context.DataSet;
				string fileName = task.FileName;
				// A missing or empty file name skips the layout step.
				if (!String.IsNullOrEmpty(fileName) && System.IO.File.Exists(fileName))
				{
					lock(task.Template)
					{
						grid.LoadFromFile(fileName);
					}
				}
				// The task's table wins over the layout file's active table.
				if (!String.IsNullOrEmpty(dataMember))
					grid.DataMember = dataMember;
				task.ExportToFile(context, grid.PrintableInterface);
			}
		}
	}
}
