/*
 * Manages templates for the form. A folder tree mirrors the template directory on disk, and the
 * focused folder decides which template files the binding source lists. RebuildFolderTree rebuilds
 * the tree recursively from disk. Focusing a node calls LoadTemplates, which always puts the
 * default template entry first. The add, remove and edit commands build TemplateEventArgs, raise
 * the matching Fire method, then update files and the binding source, showing any exception in an
 * InfoBox. Drag-over only allows dragged template lists onto tree cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;
using DordaTro.Common;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;
using DordaTro.Dialogs.InfoBoxDialogs;
using DevExpress.XtraTreeList;

namespace DordaTro.Dialogs
{
	public partial class TemplatesForm : BaseForm
	{
		#region private eventhandlers
		/// <summary>
		/// Returns silently when the focused node is not a FolderNode, before any prompt is shown.
		/// </summary>
		private void OnAddTemplateClick(object sender, ItemClickEventArgs e)
		{
			TemplateEventArgs te = GetCurrentTemplateArgs(false);
			FolderNode folder = treeFolders.FocusedNode as FolderNode;
			if (folder == null) return;
			// The new template goes into the focused folder, whatever card is current.
			if (te == null) te = new TemplateEventArgs();
			te.Directory = folder.Name;
			te.FullPath = folder.FullPath;
			string name = null;
			if (InfoBox.InputQuery(
				this, Parameters.ApplicationName, "Template name", "Please enter template name",
				InfoBoxIcon.Question, InfoBoxButtons.OKCancel, null, 1, 2, ref name) != (int)DialogResult.OK)
			{ return; }
			// Trimming makes a name of only spaces count as empty.
			name = name.Trim();
			if (string.IsNullOrEmpty(name))
			{
				InfoBox.Show(
					this, Parameters.ApplicationName, "Template name cannot be empty.",
					"Template name must be a valid file name", InfoBoxIcon.Error, InfoBoxButtons.OKCancel);
				return;
			}
			te.Name = name;
			// ChangeExtension replaces any text after the last dot, so a name such as "my.report"
			// loses ".report" and gets templateExtension instead.
			te.FileName = Path.ChangeExtension(name, templateExtension);
			te.FullFileName = Path.Combine(te.FullPath, te.FileName);
			if (File.Exists(te.FullFileName))
			{
				if (InfoBox.Show(
					this, Parameters.ApplicationName, "Do you want to replace existing file?",
					string.Format("File \"{0}\" already exist. Do you want to replace it?", te.FullFileName),
					InfoBoxIcon.Warning, InfoBoxButtons.YesNo) != (int)DialogResult.Yes)
				{ return; }
			}
			try
			{
				using (new WaitCursor())
				{
					// The handler runs first; if it throws, no Template is added to the list and
					// only the error message is shown.
					FireTemplateAdd(te);
					// add template to list
					Template t = new Template(te.FullPath, te.FileName);
					templatesBindingSource.Add(t);
				}
			}
			catch (Exception ex)
			{
				InfoBox.Show(
					this, Parameters.ApplicationName, "Cannot create template", ex.Message,
						InfoBoxIcon.Error, InfoBoxButtons.OK);
			}
		}

		private void OnRemoveTemplateClick(object sender, ItemClickEventArgs e)
		{
			// The confirmation only appears when at least one template is selected.
			List<Template> list = GetSelectedTemplates();
			StringBuilder sb;
			// remove a tempate
			if (list.Count > 0)
			{
				// ask for confirmation
				if (InfoBox.Show(
					this, Parameters.ApplicationName, "Do you want to remove selected template(s)?",
					string.Format("{0} templates are selected. This action cannot be undone.", list.Count),
						InfoBoxIcon.Warning, InfoBoxButtons.YesNo) != (int)DialogResult.Yes)
				{ return; }
				sb = new StringBuilder();
				using (new WaitCursor())
				{
					TemplateEventArgs te;
					string fileName;
					string deply;
					foreach (Template t in list)
					{
						te = BuildTemplateArgs(true, t);
						try
						{
							fileName = te.FullFileName;
							// The file is deleted here only when FireTemplateRemove returns false.
							if (!FireTemplateRemove(te))
							{
								File.Delete(te.FullFileName);
							}
							// delete readme file
							deply = Path.ChangeExtension(fileName, ".readme");
							// The readme shares the template's base name, so "Report" plus
							// templateExtension pairs with "Report.readme".
							if (File.Exists(deply)) { File.Delete(deply); }
							// remove template from list
							templatesBindingSource.Remove(t);
						}
						catch (Exception ex)
						{
							// Each failure is collected so one template that cannot be removed
							// does not stop the rest of the loop.
							sb.Append(string.Format("Cannot remove template \"{0}\": {1}\r\n", t.Name, ex.Message));
						}
					} //	foreach (Template t in list)
				} // using
				if (sb.Length > 0)
				{
					InfoBox.Show(
						this, Parameters.ApplicationName, "There are errors while deleting template(s).",
						sb.ToString(), InfoBoxIcon.Error, InfoBoxButtons.OK);
				}
				// Reloading from disk makes the list match the files, including templates whose
				// removal failed.
				LoadTemplates();
			}
			else
			{
				InfoBox.Show(
					this, Parameters.ApplicationName, "Please select template to remove.",
					"No templates are selected. Default template cannot be removed.",
					InfoBoxIcon.Warning, InfoBoxButtons.OK);
			}
		}

		private void OnEditTemplateClick(object sender, ItemClickEventArgs e)
		{
			// Errors from the edit handler are caught and shown instead of being raised.
			TemplateEventArgs te = GetCurrentTemplateArgs(true);
			try
			{
				FireTemplateEdit(te);
			}
			catch (Exception ex)
			{
				InfoBox.Show(
					this, Parameters.ApplicationName, "Error occured when editing template.", ex.Message,
						InfoBoxIcon.Error, InfoBoxButtons.OK);
			}
		}

		/// <summary>
		/// Binding source hook: throws when no folder is focused or its directory no longer exists,
		/// otherwise supplies a Template with a null file name in that folder.
		/// </summary>
		private void OnTemplateAddingNew(object sender, AddingNewEventArgs e)
		{
			FolderNode ctn;
			string p;
			ctn = (FolderNode)treeFolders.FocusedNode;
			p = ctn == null ? null : ctn.FullPath;
			if (string.IsNullOrEmpty(p)) { throw new Exception("Template folder is not selected."); }
			if (!Directory.Exists(p)) { throw new Exception("Template folder is not selected."); }
			Template template = new Template(p, null);
			e.NewObject = template;
		}

		private void OnCurrentTemplateChanged(object sender, EventArgs e)
		{
			UpdateButtonStates();
		}

		private void OnFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			LoadTemplates();
		}

		private void OnFocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			UpdateButtonStates();
		}
		#endregion
		#region private methods
		/// <summary>
		/// The tree is cleared first, so with no usable templateDirectory it stays empty.
		/// </summary>
		private void RebuildFolderTree()
		{
			DefaultTemplateNode rootFolder = null;
			using (new WaitCursor())
			{
				treeFolders.Nodes.Clear();
				if (!string.IsNullOrEmpty(templateDirectory) && !Directory.Exists(templateDirectory))
				{
					// A directory that is set but missing is created, so the tree can still get a
					// root.
					Utils.ForceDirectories(templateDirectory);
				}
				if (string.IsNullOrEmpty(templateDirectory)) { return; }
				if (!Directory.Exists(templateDirectory)) { return; }
				// The root node is appended with no parent, so OnCreateCustomNode creates it as a
				// DefaultTemplateNode.
				rootFolder = (DefaultTemplateNode)treeFolders.AppendNode(null, (TreeListNode)null);
				rootFolder.SetFullPath(templateDirectory);
				AddFolderNodes(templateDirectory, rootFolder);
			} // using
		}

		/// <summary>
		/// Recursively replaces the children of parent with one node per subdirectory of path. The
		/// early return for a folder without subdirectories skips ExpandAll, but the finally block
		/// still ends the unbound load.
		/// </summary>
		private void AddFolderNodes(string path, TreeListNode parent)
		{
			DirectoryInfo dir;
			DirectoryInfo[] list;
			FolderNode folder;
			treeFolders.BeginUnboundLoad();
			try
			{
				TreeListNodes nodes = parent.Nodes;
				nodes.Clear();
				// folders
				dir = new DirectoryInfo(path);
				list = dir.GetDirectories("*.*", SearchOption.TopDirectoryOnly);
				if (list == null || list.Length <= 0) { return; }
				Array.Sort(list, new DirectoryNameComparer());
				int i = 0;
				while (i < list.Length)
				{
					DirectoryInfo dinf = list[i];
					// A child node gets a parent, so OnCreateCustomNode makes it a FolderNode; the
					// recursion then uses its FullPath after SetRawName.
					folder = (FolderNode)treeFolders.AppendNode(null, parent);
					folder.SetRawName(dinf.Name);
					AddFolderNodes(folder.FullPath, folder);
					i++;
				}
			}
			finally
			{
				treeFolders.EndUnboundLoad();
			}
			treeFolders.ExpandAll();
		}

		/// <summary>
		/// The default template is added before any check, so the list holds it even when the
		/// directory or the focused folder is unusable.
		/// </summary>
		private void LoadTemplates()
		{
			using (new WaitCursor())
			{
				try
				{
					templatesBindingSource.Clear();
					Template m = new Template(true);
					templatesBindingSource.Add(m);
					if (string.IsNullOrEmpty(templateDirectory) || !Directory.Exists(templateDirectory)) { return; }
					FolderNode node = (FolderNode)treeFolders.FocusedNode;
					string p = node == null ? null : node.FullPath;
					if (string.IsNullOrEmpty(p) || !Directory.Exists(p)) { return; }
					// template files
					string[] files = Directory.GetFiles(p, "*" + templateExtension, SearchOption.TopDirectoryOnly);
					Array.Sort(files, StringLogicalComparer.DefaultComparer);
					foreach (string file in files)
					{
						string fn = Path.GetFileName(file);
						Template t = new Template(p, fn);
						templatesBindingSource.Add(t);
					}
				}
				finally
				{
					// Runs on the early returns too, so button states always follow the reloaded
					// list.
					UpdateButtonStates();
				}
			}
		}
		#endregion
		#region events
		/// <summary>
		/// Nodes owned by the tree's top-level collection become DefaultTemplateNode; all others
		/// become FolderNode.
		/// </summary>
		private void OnCreateCustomNode(object sender, CreateCustomNodeEventArgs e)
		{
			if (e.Owner == treeFolders.Nodes)
			{
				e.Node = new DefaultTemplateNode(e.NodeID, e.Owner, e.Tag);
			}
			else
			{
				e.Node = new FolderNode(e.NodeID, e.Owner, e.Tag);
			}
		}

		/// <summary>
		/// Editing is also cancelled when no node is focused.
		/// </summary>
		private void OnShowingEditor(object sender, CancelEventArgs e)
		{
			if (treeFolders.FocusedNode != null)
			{
				// The default template's node is never edited in place, so it keeps its name.
				if (treeFolders.FocusedNode is DefaultTemplateNode)
				{
					e.Cancel = true;
				}
			}
			else
			{
				e.Cancel = true;
			}
		}

		private void treeList_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			if (e.Column == treeColumnName)
			{
				// Only the name column is handled; the new value is stored on the node and the
				// node is repainted.
				FolderNode ctn = (FolderNode)e.Node;
				ctn.Name = e.Value as string;
				treeFolders.InvalidateNode(e.Node);
			}
		}

		/// <summary>
		/// Focused nodes are drawn with the focused-row appearance.
		/// </summary>
		private void OnGetNodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
		{
			if (e.Node.Focused)
			{
				e.Appearance.Assign(treeFolders.Appearance.FocusedRow);
			}
		}

		/// <summary>
		/// Only string pairs under an active sort get the logical comparison; any other values keep
		/// the tree's default result. For descending order the result's sign is flipped, so a
		/// result of 1 becomes -1.
		/// </summary>
		private void treeList_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
		{
			if (e.SortOrder != SortOrder.None)
			{
				if (e.NodeValue1 is string && e.NodeValue2 is string)
				{
					e.Result = StringLogicalComparer.Compare((string)e.NodeValue1, (string)e.NodeValue2);
					if (e.SortOrder == SortOrder.Descending)
					{
						e.Result = -e.Result;
					}
					return;
				}
			}
		}

		private void OnTemplateDragOver(object sender, DragEventArgs e)
		{
			// The effect is recomputed on every drag-over, starting from None.
			e.Effect = DragDropEffects.None;
			// Only a List<Template> payload is accepted.
			if (e.Data.GetDataPresent(typeof(List<Template>)))
			{
				TreeListHitInfo hitInfo = treeFolders.CalcHitInfo(treeFolders.PointToClient(new Point(e.X, e.Y)));
				// Only a drop over a cell counts, not empty tree space.
				if (hitInfo.HitInfoType == HitInfoType.Cell)
				{
					// Ctrl alone gives Copy and no modifier gives Move; any other combination,
					// such as Shift, leaves the effect at None.
					if (Control.ModifierKeys == Keys.Control)
					{
						e.Effect = DragDropEffects.Copy;
					}
					else if (Control.ModifierKeys == Keys.None)
					{
						e.Effect = DragDropEffects.Move;
					}
				}
			}
		}
		#endregion
	} //	public partial class TemplatesForm : BaseForm
} //	namespace DordaTro.Dialogs
