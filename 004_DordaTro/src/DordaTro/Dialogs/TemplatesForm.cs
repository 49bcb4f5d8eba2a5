/*
 * Runs a dialog where the user browses a tree of template folders, picks a template from a card
 * view, and can create or delete folders on disk. Template add, remove and edit requests go to
 * subscribers through events. The focused FolderNode in treeFolders and the current Template in
 * templatesBindingSource are the shared selection state: button enabling and every
 * TemplateEventArgs are built from these two. Setting TemplateDirectory rebuilds the folder tree
 * and setting TemplateExtension reloads templates, so both setters do more than store a value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DordaTro.Common;
using DordaTro.Dialogs.InfoBoxDialogs;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;

namespace DordaTro.Dialogs
{
	public partial class TemplatesForm : DordaTro.Dialogs.BaseForm
	{
		private const string DefaultTemplatesFolder = "Templates";

		private string templateDirectory;
		private string templateExtension;
		private Point anchorPoint;

		/// <summary>
		/// Backing delegates for the three events below. A null field means nobody has subscribed,
		/// which the Fire methods report by returning false.
		/// </summary>
		private EventHandler<TemplateEventArgs> templateAddHandler;
		private EventHandler<TemplateEventArgs> templateRemoveHandler;
		private EventHandler<TemplateEventArgs> templateEditHandler;

		private IContainer components;
		private DevExpress.XtraLayout.LayoutControl layoutRoot;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRoot;
		private PropertyGridEx propTemplate;
		private DevExpress.XtraGrid.GridControl gridTemplates;
		private DevExpress.XtraGrid.Views.Grid.GridView templateGridView;
		private DevExpress.XtraLayout.LayoutControlItem layoutTemplates;
		private DevExpress.XtraLayout.LayoutControlItem layoutTemplateProperties;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem;
		private DevExpress.XtraLayout.SplitterItem splitterFolders;
		private DevExpress.XtraLayout.SplitterItem splitterTemplateProperties;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraLayout.LayoutControlItem layoutOK;
		private DevExpress.XtraLayout.LayoutControlItem layoutCancel;
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.StandaloneBarDockControl dockToolbar;
		private DevExpress.XtraLayout.LayoutControlItem layoutToolbar;
		private DevExpress.XtraBars.Bar toolbar;
		private DevExpress.XtraGrid.Views.Layout.LayoutView viewTemplates;
		private DevExpress.Utils.ImageCollection imageCollection;
		private DevExpress.XtraBars.BarButtonItem btnFolderAdd;
		private DevExpress.XtraBars.BarButtonItem btnFolderRemove;
		private DevExpress.XtraBars.BarButtonItem btnTemplateAdd;
		private DevExpress.XtraBars.BarButtonItem btnTemplateRemove;
		private DevExpress.XtraBars.BarButtonItem btnTemplateEdit;
		private BindingSource templatesBindingSource;
		private DevExpress.XtraGrid.Columns.LayoutViewColumn colName;
		private DevExpress.XtraGrid.Columns.LayoutViewColumn colDescription;
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemImageEdit;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit;
		private DevExpress.XtraTreeList.TreeList treeFolders;
		private DevExpress.XtraLayout.LayoutControlItem layoutFolders;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeColumnName;
		private DevExpress.XtraGrid.Views.Layout.LayoutViewField nameField;
		private DevExpress.XtraGrid.Views.Layout.LayoutViewField imageField;
		private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutCard;

		public TemplatesForm(string templateDirectory, string ext)
		{
			InitializeLayout();
			// No mouse button is down yet, so no drag may start.
			anchorPoint = new Point(-1, -1);
			// The extension is set before the directory, so it is already stored when the
			// directory setter rebuilds the folder tree.
			TemplateExtension = ext;
			TemplateDirectory = templateDirectory;
			// The property pane shows only once PropertiesObject is set.
			PropertiesObject = null;
		}

		public event EventHandler<TemplateEventArgs> TemplateAdd
		{
			add { templateAddHandler += value; }
			remove { templateAddHandler -= value; }
		}

		public event EventHandler<TemplateEventArgs> TemplateRemove
		{
			add { templateRemoveHandler += value; }
			remove { templateRemoveHandler -= value; }
		}

		public event EventHandler<TemplateEventArgs> TemplateEdit
		{
			add { templateEditHandler += value; }
			remove { templateEditHandler -= value; }
		}

		public string TemplateDirectory
		{
			get { return templateDirectory; }
			set
			{
				templateDirectory = value;
				RebuildFolderTree();
			}
		}

		public string TemplateExtension
		{
			get { return templateExtension; }
			set
			{
				// Normalises the extension to start with a dot: "tpl" becomes ".tpl" and ".tpl" is
				// kept as is. A null or empty value is stored unchanged.
				if (!string.IsNullOrEmpty(value) && value.Length > 0 && value[0] != '.')
					value = "." + value;

				templateExtension = value;
				LoadTemplates();
			}
		}

		/// <summary>
		/// Null when no template is current, when the current one is the default template, or when
		/// its name or file name is empty.
		/// </summary>
		public string TemplateFullFileName
		{
			get
			{
				TemplateEventArgs args = GetCurrentTemplateArgs(true);
				return args != null ? args.FullFileName : null;
			}
		}

		public object PropertiesObject
		{
			get { return propTemplate.SelectedObject; }
			set
			{
				propTemplate.SelectedObject = value;
				layoutTemplateProperties.Visibility = value != null
					? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
					: DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				// The splitter follows the pane's visibility, so a hidden properties pane leaves
				// no stray splitter behind.
				splitterTemplateProperties.Visibility = layoutTemplateProperties.Visibility;
			}
		}

		#region private funtcions
		private void UpdateButtonStates()
		{
			// Folder actions need a focused FolderNode; template remove and edit need only a
			// current template, whatever folder is focused.
			bool enabled = (treeFolders.FocusedNode as FolderNode) != null;
			bool templatesEnabled = templatesBindingSource.Current != null;

			btnTemplateRemove.Enabled = templatesEnabled;
			btnTemplateEdit.Enabled = templatesEnabled;

			btnFolderAdd.Enabled = true;
			// Top-level nodes (Level 0) cannot be removed from the toolbar; for example, a focused
			// node at Level 1 enables the button, one at Level 0 does not.
			btnFolderRemove.Enabled = enabled && treeFolders.FocusedNode.Level > 0;
			btnTemplateAdd.Enabled = enabled;
		}

		private TemplateEventArgs GetCurrentTemplateArgs(bool fullPathToTempalate)
		{
			Template tpl = templatesBindingSource.Current as Template;

			// The default template is treated as no selection, so no event args or file name are
			// produced for it.
			if (tpl == null || tpl.IsDefault)
				tpl = null;

			return BuildTemplateArgs(fullPathToTempalate, tpl);
		}

		/// <summary>
		/// Returns null when tpl is null, when its name or file name is empty, or when building the
		/// args throws, so callers only need a null check.
		/// </summary>
		private TemplateEventArgs BuildTemplateArgs(bool fullPathToTempalate, Template tpl)
		{
			TemplateEventArgs args = null;

			try
			{
				if (tpl != null)
				{
					args = new TemplateEventArgs();
					args.Name = tpl.Name;
					args.FileName = tpl.FileName;

					if (!string.IsNullOrEmpty(args.Name)
						 && !string.IsNullOrEmpty(args.FileName) )
					{
						// Directory and FullPath come from the focused folder, not from the
						// template. If no FolderNode is focused, both stay unset.
						FolderNode node = treeFolders.FocusedNode as FolderNode;
						if (node != null)
						{
							args.Directory = node.Name;
							args.FullPath = node.FullPath;
						}

						if (fullPathToTempalate)
							args.FullFileName = Utils.AddTrailingBackSlash(args.FullPath) + args.FileName;
					}
					else
						args = null;
				}
			}
			catch
			{
				args = null;
			}

			return args;
		}

		#region release events
		protected virtual bool FireTemplateAdd(TemplateEventArgs args)
		{
			// Copying the delegate first keeps a handler that unsubscribes between the null check
			// and the call from causing a null invocation.
			EventHandler<TemplateEventArgs> handler = templateAddHandler;
			if (handler == null)
				return false;

			handler(this, args);

			// True tells the caller that at least one subscriber received the request.
			return true;
		}

		protected virtual bool FireTemplateRemove(TemplateEventArgs args)
		{
			EventHandler<TemplateEventArgs> handler = templateRemoveHandler;
			if (handler == null)
				return false;

			handler(this, args);

			return true;
		}

		protected virtual bool FireTemplateEdit(TemplateEventArgs args)
		{
			EventHandler<TemplateEventArgs> handler = templateEditHandler;
			if (handler == null)
				return false;

			handler(this, args);

			return true;
		}
		#endregion
		#endregion

		private void OnNewDirectoryClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			FolderNode parent = treeFolders.FocusedNode as FolderNode;
			if (parent == null)
				return;

			string parentPath = parent.FullPath;
			// The parent must exist on disk as well as in the tree before a child folder is
			// created under it.
			if (string.IsNullOrEmpty(parentPath) || !Directory.Exists(parentPath))
			{
				InfoBox.Show(this, Parameters.ApplicationName, "Parent directory does not exist.",
					string.Format("Directory \"{0}\" does not exist.", parentPath),
					InfoBoxIcon.Error, InfoBoxButtons.OK);
				return;
			}

			string name = null;
			// Only a result of 1 goes on; cancelling or any other answer leaves disk and tree
			// untouched.
			if (InfoBox.InputQuery(this, Parameters.ApplicationName, "Directory name", "Please enter directory name",
				InfoBoxIcon.Question, InfoBoxButtons.OKCancel, null, 1, 2, ref name) != 1)
				return;

			// Trimming first means a name of only spaces counts as empty and is rejected.
			name = Utils.TrimString(name);
			if (string.IsNullOrEmpty(name))
			{
				InfoBox.Show(this, Parameters.ApplicationName, "Folder name cannot be empty.",
					"Folder name must be a valid directory name",
					InfoBoxIcon.Error, InfoBoxButtons.OKCancel);
				return;
			}

			string newPath = Path.Combine(parent.FullPath, name);
			try
			{
				// The directory is created before the tree node is added, so if creation throws,
				// the tree keeps no node without a folder.
				Utils.ForceDirectories(newPath);
				FolderNode node = (FolderNode)treeFolders.AppendNode(null, parent);
				node.SetRawName(name);
				// Asks the tree to refresh its layout so the appended node shows at once.
				treeFolders.LayoutChanged();
			}
			catch (Exception ex)
			{
				InfoBox.Show(this, Parameters.ApplicationName, "Cannot create directory",
					string.Format("Cannot create directory \"{0}\":\r\n{1}", newPath, ex.Message),
					InfoBoxIcon.Error, InfoBoxButtons.OK);
			}
		}

		private void OnDeleteDirectoryClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			FolderNode node = treeFolders.FocusedNode as FolderNode;
			if (node == null)
			{
				InfoBox.Show(this, Parameters.ApplicationName, "Please select folder to delete", "Folder is not selected.",
					InfoBoxIcon.Error, InfoBoxButtons.OK);
				return;
			}

			if (node is DefaultTemplateNode)
			{
				InfoBox.Show(this, Parameters.ApplicationName, "Root templates directory cannot be deleted.",
					"Root templates directory cannot be deleted.",
					InfoBoxIcon.Error, InfoBoxButtons.OK);
				return;
			}

			string path = node.FullPath;
			// If the node has no path or its directory is already gone, no prompt is shown and
			// only the tree node is removed below.
			if (!string.IsNullOrEmpty(path) && Directory.Exists(path))
			{
				// Only a return value of 6 proceeds to the recursive delete; any other answer
				// keeps the directory and the node.
				if (InfoBox.Show(this, Parameters.ApplicationName,
					string.Format("Do you want to delete directory \"{0}\"?", node.Name),
					string.Format("Directory \"{0}\" and all its subfolders and templates, as well as other files in directory, will be deleted.", node.Name),
					InfoBoxIcon.Question, InfoBoxButtons.YesNo) != 6)
					return;

				using (new WaitCursor())
				{
					try
					{
						Directory.Delete(path, true);
					}
					catch (Exception ex)
					{
						InfoBox.Show(this, Parameters.ApplicationName, "Cannot delete folder.", ex.Message,
							InfoBoxIcon.Error, InfoBoxButtons.OK);
						// Returning here keeps the node in the tree when the directory could not
						// be deleted, so the tree still matches the disk.
						return;
					}
				}
			}

			treeFolders.DeleteNode(node);
		}
	}
}
