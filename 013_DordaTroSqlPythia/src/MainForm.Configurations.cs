/*
 * Switches the active solution or project configuration from ribbon gallery clicks, keeps the
 * gallery check marks in line with the active configuration, and opens SQL script editors from an
 * open-file dialog, a new-script command or the recent-files navigation bar. Recent files are nav
 * bar items whose Tag holds an MruFile, spread over favorite, other and archived groups.
 * RegisterScriptMruFile searches those groups in that order before creating a new item. Confirming
 * the parameters editor reinitialises every open BaseFrame child window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraNavBar;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.Plugins.SqlEditor;
using DordaTro.Plugins.SqlEditor.Forms;
using DordaTro.SqlPythia.Actions;


namespace DordaTro.SqlPythia
{
	public partial class MainForm : RibbonForm, IFrameContainer
	{
		/// <summary>
		/// An error box appears only when no solution is open; a click without an item, or whose
		/// Tag is not a SolutionConfiguration, is ignored silently.
		/// </summary>
		private void OnSolutionConfigurationClick(object sender, GalleryItemClickEventArgs e)
		{
			Solution solution = Solution.Current;
			
			if (solution == null) {
				InfoBox.Show(this, Solution.ProgramName, "Solution is not open", "Please open solution", InfoBoxIcon.Error, InfoBoxButtons.OK);
				return;
			}
			if (e.Item == null)
				return;
			
			SolutionConfiguration configuration = e.Item.Tag as SolutionConfiguration;
			if (configuration == null)
				return;
			
			solution.ActiveConfiguration = configuration;
		}
		
		private void OnProjectConfigurationClick(object sender, GalleryItemClickEventArgs e)
		{
			Project project = Project.Current;
			
			if (project == null) {
				InfoBox.Show(this, Solution.ProgramName, "Project is not open", "Please open project", InfoBoxIcon.Error, InfoBoxButtons.OK);
				return;
			}
			if (e.Item == null)
				return;
			
			ProjectConfiguration configuration = e.Item.Tag as ProjectConfiguration;
			if (configuration == null)
				return;
			
			project.ActiveConfiguration = configuration;
		}
		
		private void OnSolutionStateChanged(object sender, EventArgs e)
		{
			RefreshSolutionConfigurations();
		}

		/// <summary>
		/// Acts only for events about the current solution. If it has no active configuration, the
		/// existing check marks are left as they are.
		/// </summary>
		private void UpdateSolutionCheckedState(object sender, SolutionEventArgs e)
		{
			SolutionConfiguration configuration = null;
			
			if (e.Solution == null)
				return;
			
			if (Solution.Current != e.Solution)
				return;
			
			configuration = Solution.Current.ActiveConfiguration;
			if (configuration == null) return;
			
			foreach (GalleryItem item in fontGalleryGroup.Items) {
				// Reference comparison: exactly the item whose Tag is the active configuration
				// object is checked, and every other item is cleared.
				item.Checked = item.Tag == configuration;
			}
		}

		/// <summary>
		/// Events for a solution that is not the current one do not rebuild the gallery.
		/// </summary>
		private void OnActiveSolutionChanged(object sender, SolutionEventArgs e)
		{
			if (Solution.Current == e.Solution) {
				RefreshSolutionConfigurations();
			}
		}
		
		private void OnProjectListChanged(object sender, EventArgs e)
		{
			RefreshProjectConfigurations();
		}
				
		/// <summary>
		/// Same pattern as the solution handler, applied to configurationGalleryGroup and the
		/// current project.
		/// </summary>
		private void UpdateProjectCheckedState(object sender, ProjectEventArgs e)
		{
			ProjectConfiguration configuration = null;
			
			if (e.Project == null)
				return;
			
			if (Project.Current != e.Project)
				return;
			
			configuration = Project.Current.ActiveConfiguration;
			
			if (configuration == null)
				return;
			
			foreach (GalleryItem item in configurationGalleryGroup.Items) {
				item.Checked = item.Tag == configuration;
			}
		}

		private void OnActiveProjectChanged(object sender, ProjectEventArgs e)
		{
			if (Project.Current == e.Project) {
				RefreshProjectConfigurations();
			}
		}
		
		/// <summary>
		/// Wraps a fresh template in a ProjectFile named after the path. CheckConnection runs only
		/// when OpenDocument returns an EditorHost.
		/// </summary>
		private void OpenScriptEditor(string fileName)
		{
			SqlScriptTemplate template = null;
			EditorHost editor = null;

			template = new SqlScriptTemplate();
			ProjectFile file = new ProjectFile() { Template = template, Name = fileName };
			editor = OpenDocument(template, fileName, file) as EditorHost;
			if (editor == null) return;
			editor.CheckConnection();
		}
		
		private void OnOpenScriptClick(object sender, ItemClickEventArgs e)
		{
			string s = null;
			
			// The dialog is disposed before the editor opens. Cancelling returns before anything
			// is opened or registered.
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "Pythia SQL files (*.pythiasql)|*.pythiasql|SQL files (*.sql)|*.sql|All files (*.*)|*.*";
				dialog.DefaultExt = "pythiasql";
				
				if (dialog.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
					return;
				
				s = dialog.FileName;
			}
			OpenScriptEditor(s);
			// Registration happens whether or not the editor actually opened.
			RegisterScriptMruFile(s);
		}
		
		private void OnNewScriptClick(object sender, ItemClickEventArgs e)
		{
			SqlScriptTemplate template = null;
			EditorHost editor = null;
		
			template = new SqlScriptTemplate();
			// Passing no file name and no ProjectFile gives an unsaved, unnamed script.
			editor = OpenDocument(template, null, null) as EditorHost;
			if (editor == null) return;
			editor.CheckConnection();
		}
	
		/// <summary>
		/// A path already in the favorite group is left untouched. A match in the other group moves
		/// to its top. A match in the archived group is moved into the other group at its top. Only
		/// an unknown path gets a new item.
		/// </summary>
		public void RegisterScriptMruFile(string fileName)
		{
			DordaTro.SqlPythia.Actions.MruFile file;
			NavBarItem item;
			
			foreach (NavBarItemLink link in favoriteFilesGroup.ItemLinks)
			{
				item = link.Item;
				if (item != null && item.Tag != null && item.Tag is DordaTro.SqlPythia.Actions.MruFile)
				{
					file = (DordaTro.SqlPythia.Actions.MruFile)item.Tag;
					// string.Compare is case-sensitive, so paths that differ only in letter case
					// count as different files and produce separate items.
					if (string.Compare(file.FileName, fileName) == 0)
						return;
				}
			}
			
			foreach (NavBarItemLink link in otherFilesGroup.ItemLinks)
			{
				item = link.Item;
				if (item != null && item.Tag != null && item.Tag is DordaTro.SqlPythia.Actions.MruFile)
				{
					file = (DordaTro.SqlPythia.Actions.MruFile)item.Tag;
					if (string.Compare(file.FileName, fileName) == 0)
					{
						otherFilesGroup.ItemLinks.Remove(item);
						otherFilesGroup.ItemLinks.Insert(0, item);
						return;
					}
				}
			}

			foreach (NavBarItemLink link in archivedFilesGroup.ItemLinks)
			{
				item = link.Item;
				if (item != null && item.Tag != null && item.Tag is DordaTro.SqlPythia.Actions.MruFile)
				{
					file = (DordaTro.SqlPythia.Actions.MruFile)item.Tag;
					if (string.Compare(file.FileName, fileName) == 0)
					{
						archivedFilesGroup.ItemLinks.Remove(item);
						// The item leaves the archived group and joins the other group, rather
						// than returning to the archived one.
						otherFilesGroup.ItemLinks.Insert(0, item);
						return;
					}
				}
			}
	
			file = new DordaTro.SqlPythia.Actions.MruFile() { FileType = DordaTro.SqlPythia.Actions.MruFile.MruFileType.Script, FileName = fileName, Pinned = false, Created = DateTime.UtcNow };
			file.LastUsed = DateTime.Now;
			item = new NavBarItem() { Caption = Path.GetFileName(file.FileName), Hint = file.FileName, Tag = file };
			item.LinkClicked += new NavBarLinkEventHandler(OnRecentFileLinkClicked);
			// New items are appended at the end of the group, while existing matches are moved to
			// the front.
			otherFilesGroup.ItemLinks.Add(item);
		}

		private void OnEditParametersClick(object sender, ItemClickEventArgs e)
		{
			using (ParametersEditor editor = new ParametersEditor()) {
				// If the dialog is cancelled, no open frame is reinitialised.
				if (editor.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) {
					return;
				}
			}
			
			foreach (Form child in MdiChildren)
			{
				// Child windows that are not BaseFrame are skipped.
				if (child is BaseFrame) {
					BaseFrame frame = (BaseFrame)child;
					frame.Reinit();
				}
			}
		}
		
		void OnRecentFileLinkClicked(object sender, NavBarLinkEventArgs e)
		{
			// Both popups close before any message box or load, so the menu is not left open over
			// them.
			mruSolutionsPopup.HidePopup();
			mainPopup.HidePopup();
			
			NavBarItem item = sender as NavBarItem;
			if (item == null || item.Tag == null || !(item.Tag is DordaTro.SqlPythia.Actions.MruFile))
			{
				InfoBox.Show(this, Solution.ProgramName, "Cannot open recent file.", "Cannot determine path to recent file.", InfoBoxIcon.Error, InfoBoxButtons.OK);
				return;
			}
			
			DordaTro.SqlPythia.Actions.MruFile mru = (DordaTro.SqlPythia.Actions.MruFile)item.Tag;
			if (string.IsNullOrEmpty(mru.FileName))
			{
				InfoBox.Show(this, Solution.ProgramName, "Cannot open recent file.", "Selected file does not exist.", InfoBoxIcon.Error, InfoBoxButtons.OK);
				return;
			}
			
			// An empty name and a missing file both report "Selected file does not exist."
			if (File.Exists(mru.FileName) == false)
			{
				InfoBox.Show(this, Solution.ProgramName, "Cannot open recent file.", "Selected file does not exist.", InfoBoxIcon.Error, InfoBoxButtons.OK);
				return;
			}
			
			switch (mru.FileType)
			{
				case DordaTro.SqlPythia.Actions.MruFile.MruFileType.Solution:
				{
					LoadSolution(mru.FileName);
					return;
				}
				case DordaTro.SqlPythia.Actions.MruFile.MruFileType.Script:
				{
					// Opening from the recent list does not call RegisterScriptMruFile, so the
					// item's position stays the same.
					OpenScriptEditor(mru.FileName);
					return;
				}
				default:
				{
					InfoBox.Show(this, Solution.ProgramName, "Cannot open recent file.", "Cannot determine file type.", InfoBoxIcon.Error, InfoBoxButtons.OK);
					return;
				}
			}
		}
	}
}
