using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using DordaTro.Common;
using DordaTro.Dialogs.InfoBoxDialogs;
using Directory=System.IO.Directory;
using File=System.IO.File;
using Path=System.IO.Path;

namespace DordaTro.Dialogs
{
	public partial class TemplatesForm : BaseForm
	{
		#region Constants

		/// <summary>
		/// These must match the values returned by InfoBox.Show; the two custom buttons map to the
		/// "to all" values at or above YesToAllResult.
		/// </summary>
		private const int YesResult = 6;
		private const int NoResult = 7;
		private const int YesToAllResult = 100;
		private const int NoToAllResult = 101;

		#endregion Constants

		/// <summary>
		/// Gets selected templates.
		/// </summary>
		/// <returns>Selected templates.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<Template> GetSelectedTemplates()
		{
			var list = new List<Template>();

			// Check current Template. Template can be selected but eventually it not the current template.
			var defaultTemplate = (Template) templatesBindingSource.Current;

			int[] rows = viewTemplates.GetSelectedRows();
			// With no grid selection, the current template is used unless it is the default one,
			// which is never dragged.
			if (rows == null || rows.Length <= 0)
			{
				//  If there's no selected template acquire the current one.
				if (defaultTemplate != null && ! defaultTemplate.IsDefault)
					list.Add(defaultTemplate);

				return list;
			}

			foreach (int i in rows)
			{
				var t = viewTemplates.GetRow(i) as Template;

				if (t != null) list.Add(t);
			}

			//  Check whether default template has been found only.
			if (list.Count <= 0 && defaultTemplate != null && ! defaultTemplate.IsDefault) 
				list.Add(defaultTemplate);

			return list;
		}

		#region Drag-n-Drop

		/// <summary>
		/// Mouse had been down.
		/// </summary>
		/// <param name="sender">Sender object.</param>
		/// <param name="e">Event argument.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RememberMouseDownPoint(object sender, MouseEventArgs e)
		{
			anchorPoint.X = e.X;
			anchorPoint.Y = e.Y;
		}

		/// <summary>
		/// Mouse is up.
		/// </summary>
		/// <param name="sender">Sender object.</param>
		/// <param name="e">Event argumnet.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ResetMouseDownPoint(object sender, MouseEventArgs e)
		{
			anchorPoint.X = -1;
			anchorPoint.Y = -1;
		}

		/// <summary>
		/// Mouse had been moved.
		/// </summary>
		/// <param name="sender">Sender object.</param>
		/// <param name="e">Event argumnet.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void StartTemplateDrag(object sender, MouseEventArgs e)
		{
			if (! IsBeyondDragThreshold(e.X, e.Y)) return;

			var list = GetSelectedTemplates();
			if (list.Count <= 0) return;

			//  Initialize Drag&Drop operation.
			DoDragDrop(list, DragDropEffects.Copy | DragDropEffects.Move);
		}

		/// <summary>
		/// Checks whether mouse has moved far enough to start Drag&Drop.
		/// </summary>
		/// <param name="x">X coordinate.</param>
		/// <param name="y">Y coordiante.</param>
		/// <returns>True - mouse is capable of Drag&Drop; otherwise, false.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsBeyondDragThreshold(int x, int y)
		{
			// A negative anchor means the button is not held or a drag has already started.
			if (anchorPoint.X < 0) return false;

			if (anchorPoint.Y < 0) return false;

			//  Check size of drag rectangle.
			if (Math.Abs(x - anchorPoint.X) <= SystemInformation.DragSize.Width &&
			    Math.Abs(y - anchorPoint.Y) <= SystemInformation.DragSize.Height)
				return false;

			//  Reset the anchor point.
			anchorPoint.X = -1;
			anchorPoint.Y = -1;
			return true;
		}

		/// <summary>
		/// Perform dropping templates into the folder under the mouse.
		/// </summary>
		/// <param name="e">Event argument.</param>
		/// <returns>True - templates have been dropped; otherwise, false.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool MoveOrCopyTemplates(DragEventArgs e)
		{
			// Other effects, such as None or Link, mean there is nothing to copy or move.
			if (e.Effect != DragDropEffects.Copy && e.Effect != DragDropEffects.Move) return false;

			var templates = (List<Template>) e.Data.GetData(typeof (List<Template>));
			if (templates == null) return false;

			//  Get destination node.
			var destinationNode = (FolderNode) treeFolders.CalcHitInfo(treeFolders.PointToClient(new Point(e.X, e.Y))).Node;
			// Dropping outside any folder node does nothing.
			if (destinationNode == null) return false;

			string destinationFolder = destinationNode.FullPath;
			if (String.IsNullOrEmpty(destinationFolder) || !Directory.Exists(destinationFolder))
			{
				InfoBox.Show(this, Parameters.ApplicationName, "Cannot copy or move templates.",
					String.Format("Directory \"{0}\" does not exist.", destinationFolder),
					InfoBoxIcon.Error, InfoBoxButtons.OK);
				return false;
			}

			var sb = new StringBuilder();
			bool move = e.Effect == DragDropEffects.Move;
			// Starts below the "to all" values so the first clash always prompts.
			int result = NoResult;
			using (new WaitCursor())
			{
				// Move listed files into a physical destination folder.
				foreach (Template template in templates)
				{
					var fileNames = new List<string>();

					//  Copy/move dependent files.
					string templateFile = template.FullFileName;
					// Dropped on its own folder: nothing to copy or move.
					if (string.Equals(Path.GetFullPath(Path.GetDirectoryName(templateFile)).TrimEnd(Path.DirectorySeparatorChar), Path.GetFullPath(destinationFolder).TrimEnd(Path.DirectorySeparatorChar)))
						continue;
					// Companion files share the template's base name with any extension, so the
					// template file itself is included in this list.
					string[] subDependents = Directory.GetFiles(Path.GetDirectoryName(templateFile), 
						String.Format("{0}.*", Path.GetFileNameWithoutExtension(templateFile)));
					
					fileNames.AddRange(subDependents);
					
					//  Compare template name with one in the destination folder.
					var destPath = Path.Combine(destinationFolder, template.FileName);
					var alreadyExistTemplate = File.Exists(destPath);
					// Once the answer is Yes to all or No to all (100 or above), no further prompt
					// is shown and the same answer is reused for every later clash.
					if (alreadyExistTemplate && result < YesToAllResult)
					{
						result = InfoBox.Show(this, Parameters.ApplicationName,
							String.Format("Template \"{0}\" already exist. Replace it?", template.Name),
							String.Format("Template \"{0}\" already exist in destination folder. Press Yes to replace it and No to skip it.", template.FileName),
							InfoBoxIcon.Warning, InfoBoxButtons.YesNo, new[] {"Yes to all", "No to all"}, YesResult, NoResult);
					}

					foreach (string subDependent in fileNames)
					{
						string fileName = Path.GetFileName(subDependent);
						string destFileName = Path.Combine(destinationFolder, fileName);
						try
						{
							// A file whose template did not already exist is always transferred;
							// only a clashing template consults the dialog answer, and that answer
							// then applies to all its companion files.
							int op = alreadyExistTemplate ? result : YesResult;

							switch (op)
							{
								case YesResult:
								case YesToAllResult:
									if (move)
									{
										// A file already in the destination folder stays where it is.
										if (String.Equals(Path.GetFullPath(subDependent), Path.GetFullPath(destFileName),
										                  StringComparison.OrdinalIgnoreCase))
											break;

										// An existing destination file is replaced.
										if (File.Exists(destFileName))
											File.Delete(destFileName);

										File.Move(subDependent, destFileName);
									}
									else File.Copy(subDependent, destFileName, true);
									break;
								case NoResult:
								case NoToAllResult:
									break;
								default:
									throw new Exception("Incorrect action.");
							}
						}
						catch (Exception ex)
						{
							// A failure on one file is collected and the loop continues, so the
							// remaining files are still tried and all errors are reported at once.
							sb.AppendFormat("Cannot {0} file \"{1}\": {2}\r\n", move ? "move" : "copy",
							                fileName, ex.Message);
						}
					}

					//  Finaly, update row.
					templatesBindingSource.Remove(template);
				}
			}

			if (sb.Length > 0)
			{
				InfoBox.Show(this, Parameters.ApplicationName,
					String.Format("There are errors during {0} files", move ? "move" : "copy"),
					sb.ToString(), InfoBoxIcon.Error, InfoBoxButtons.OK);
			}
			return true;
		}

		/// <summary>
		/// Drag&drop operation occured on the folders.
		/// </summary>
		/// <param name="sender">Sender object.</param>
		/// <param name="e">Event argumnet.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleFolderDrop(object sender, DragEventArgs e)
		{
			// A template drop is handled first; only when the data is not a template list does the
			// drop fall through to folder moving.
			if (MoveOrCopyTemplates(e))
			{
				//  Refresh content.
				LoadTemplates();
				return;
			}

			//  Get dragged folder.
			var sourceNode = (FolderNode) e.Data.GetData(typeof (FolderNode)) ??
			                 (FolderNode) e.Data.GetData(typeof (DefaultTemplateNode));
			if (sourceNode == null)
			{
				e.Effect = DragDropEffects.None;
				return;
			}

			//  Get destination node.
			var destinationNode = (FolderNode) treeFolders.CalcHitInfo(treeFolders.PointToClient(new Point(e.X, e.Y))).Node;
			if (destinationNode == null)
			{
				e.Effect = DragDropEffects.None;
				return;
			}

			string sourcePath = sourceNode.FullPath;
			string destinationPath = destinationNode.FullPath;
			if (String.IsNullOrEmpty(destinationPath))
			{
				e.Effect = DragDropEffects.None;
				return;
			}

			//  Get collection of subfolders.
			string[] subFolders = Utils.GetSubFolders(destinationPath);

			//  Add new Name which is unique among the subfolders.
			string newName = Utils.AddUniqueString(subFolders, sourceNode.Name, false);
			string newPath = Path.Combine(destinationPath, newName);
			try
			{
				Directory.Move(sourcePath, newPath);
				sourceNode.SetRawName(newName);
			}
			catch (Exception ex)
			{
				e.Effect = DragDropEffects.None;
				InfoBox.Show(this, Parameters.ApplicationName, "Cannot move directory.", ex.Message,
					InfoBoxIcon.Error, InfoBoxButtons.OK);
				return;
			}

			e.Effect = DragDropEffects.Move;
			RebuildFolderTree();
			LoadTemplates();
		}

		/// <summary>
		/// Overrides Dipose method.
		/// </summary>
		/// <param name="disposing">Value indicating whether it has to be disposed.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion Drag-n-Drop
	}
}
