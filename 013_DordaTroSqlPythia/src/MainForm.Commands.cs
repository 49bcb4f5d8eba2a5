using System;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using DevExpress.XtraLayout.Utils;
using DordaTro.Common;
using DordaTro.DataStorage;
using DordaTro.SqlScript;
using DordaTro.SqlScript.UI;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.Plugins.Grid;
using DordaTro.Plugins.Grid.Forms;
using DordaTro.Plugins.SqlEditor;
using DordaTro.Plugins.SqlEditor.Forms;
using DordaTro.Synchro;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.SqlPythia.Actions;
using DordaTro.SqlPythia.Editors.Shared.Solutions;

namespace DordaTro.SqlPythia
{
	public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm, IFrameContainer
	{
		private NavBarItem mruContextItem;

		private void InitializeNavigationPanels()
		{
			InitializeSolutionExplorer();

			// One connection command per provider the machine registers, then the database
			// file commands.
			foreach (ConnectionFactory factory in ConnectionFactory.ListConnectionFactories())
			{
				var item = new BarButtonItem { Caption = factory.Name, Tag = factory, Glyph = SqlPythiaResources.database_16, LargeGlyph = SqlPythiaResources.database_32 };
				item.ItemClick += OnConnectionItemClick;
				ribbonControl.Items.Add(item);
				contextMenu.ItemLinks.Add(item);
			}
			contextMenu.ItemLinks.Add(newDatabaseItem, true);
			contextMenu.ItemLinks.Add(openDatabaseItem);
			contextMenu.ItemLinks.Add(accessNewItem, true);
			contextMenu.ItemLinks.Add(accessOpenItem);
			contextMenu.ItemLinks.Add(accessCompactItem);
		}

		private void ProcessSettings(IWin32Window owner)
		{
			// The common settings are stored from the window first, so the editor starts from
			// what is in use; on OK it saves and applies every page, and the open documents take them.
			var parameters = new CommonParametersObject();
			parameters.Load();
			UpdateSettings(parameters);
			parameters.Save();

			OnEditParametersClick(owner, null);
		}

		private void UpdateSettings(CommonParametersObject parameters)
		{
			parameters.SkinName = UserLookAndFeel.Default.SkinName;
			parameters.RibbonStyle = RibbonStyle;
			parameters.TabCloseButtonMode = TabCloseButtonMode;
		}

		private bool EditProject(Project project)
		{
			return SolutionProjectEditor.EditSolutionProject(this, project);
		}

		private void OnExitClick(object sender, ItemClickEventArgs e)
		{
			Close();
		}

		private void OnNewConnectionClick(object sender, ItemClickEventArgs e)
		{
			PromptNewConnection();
		}

		private void OnShowSnippetsClick(object sender, ItemClickEventArgs e)
		{
			snippetsExplorerPanel.Visible = true;
		}

		private void OnNewSnippetClick(object sender, ItemClickEventArgs e) { snippetsExplorer.mnuSnippetAdd_ItemClick(sender, e); }

		private void OnEditSnippetClick(object sender, ItemClickEventArgs e) { snippetsExplorer.mnuSnippetEdit_ItemClick(sender, e); }

		private void OnDeleteSnippetClick(object sender, ItemClickEventArgs e) { snippetsExplorer.mnuSnippetRemove_ItemClick(sender, e); }

		/// <summary>
		/// Inserts the focused snippet's text at the caret line of the active SQL editor.
		/// </summary>
		private void OnInsertSnippetClick(object sender, ItemClickEventArgs e)
		{
			EditorHost host = GetActiveFrame<EditorHost>(true);
			string text = snippetsExplorer.FocusedSnippetText;
			if (host != null && text != null)
				host.InsertLine(host.CaretPosition.Y, text);
		}

		/// <summary>
		/// Runs the active document's own command whose item name is the clicked item's Tag
		/// (run, stop, cut, copy, paste, undo, redo).
		/// </summary>
		private void OnFrameCommandClick(object sender, ItemClickEventArgs e)
		{
			BaseFrame frame = GetActiveFrame<BaseFrame>(true);
			if (frame == null || frame.ribbon == null)
				return;

			foreach (BarItem item in frame.ribbon.Items)
			{
				if (item.Name == (string)e.Item.Tag)
				{
					item.PerformClick();
					return;
				}
			}

			InfoBox.Show(this, Program.Name, "Feature is not available", "Active page does not allow selected feature.", InfoBoxIcon.Information, InfoBoxButtons.OK);
		}

		private void OnMruNavBarMouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right)
				return;

			var navBar = (NavBarControl)sender;
			NavBarHitInfo hitInfo = navBar.CalcHitInfo(e.Location);
			if (!hitInfo.InLink)
				return;

			mruContextItem = hitInfo.Link.Item;
			(navBar == mruSolutionsNavBar ? solutionPopupMenu : scriptPopupMenu).ShowPopup(Control.MousePosition);
		}

		private void OnOpenMruFileClick(object sender, ItemClickEventArgs e)
		{
			OnRecentFileLinkClicked(mruContextItem, null);
		}

		private void OnOpenMruFolderClick(object sender, ItemClickEventArgs e)
		{
			MruFile mru = mruContextItem == null ? null : mruContextItem.Tag as MruFile;
			if (mru == null || string.IsNullOrEmpty(mru.FileName))
				return;

			try
			{
				Process.Start(Path.GetDirectoryName(mru.FileName));
			}
			catch (Exception ex)
			{
				InfoBox.Show(this, Solution.ProgramName, "Cannot open folder.", ex.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
			}
		}

		private void OnPinMruFileClick(object sender, ItemClickEventArgs e)
		{
			SetMruFilePinned(true);
		}

		private void OnUnpinMruFileClick(object sender, ItemClickEventArgs e)
		{
			SetMruFilePinned(false);
		}

		/// <summary>
		/// Moves the link to the top of the pinned or the recent group of its kind.
		/// </summary>
		private void SetMruFilePinned(bool pinned)
		{
			NavBarItem item = mruContextItem;
			MruFile mru = item == null ? null : item.Tag as MruFile;
			if (mru == null || mru.Pinned == pinned)
				return;

			bool solution = mru.FileType == MruFile.MruFileType.Solution;
			NavBarGroup pinnedGroup = solution ? pinnedSolutionsGroup : favoriteFilesGroup;
			NavBarGroup recentGroup = solution ? recentFilesGroup : otherFilesGroup;

			(pinned ? recentGroup : pinnedGroup).ItemLinks.Remove(item);
			(pinned ? pinnedGroup : recentGroup).ItemLinks.Insert(0, item);
			mru.Pinned = pinned;
		}
	}
}
