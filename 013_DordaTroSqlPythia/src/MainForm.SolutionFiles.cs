/*
 * Runs the main form's database and solution commands. Access databases are created or opened
 * through a connection dialog locked to the Jet OLE DB provider, and the open connection is handed
 * to OpenSqlEditor. Compacting copies one Jet database into another through COM. Solutions are
 * created, loaded, saved and closed here, and each opened file is recorded in the navigation bar's
 * recent and pinned groups. Loading calls TryCloseSolution first, publishes the new solution
 * through Solution.Current, and then checks its connection. Saving writes the solution and its
 * projects, then asks which unsaved MDI frames to save.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraNavBar;
using DordaTro.Common;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.SqlPythia.Actions;
using DordaTro.SqlPythia.Editors.Shared.DockControls;
using DordaTro.SqlPythia.Editors.Shared.Solutions;

namespace DordaTro.SqlPythia
{
	public partial class MainForm
	{
		private void NewAccessDatabase(object sender, ItemClickEventArgs e)
		{
			using (var editor = new ConnectionEditor("System.Data.OleDb", "Provider=Microsoft.Jet.OLEDB.4.0"))
			{
				editor.ApplicationName = Program.Name;
				// FixedProvider keeps the user on Jet OLE DB, so only the file and its options
				// come from the dialog.
				editor.FixedProvider = true;

				if (editor.ShowDialog(this) != DialogResult.OK)
					return;

				using (new WaitCursor())
				{
					var connectionString = editor.SelectedConnectionString;
					var factoryInfo = new ConnectionFactory(
						editor.SelectedFactory,
						editor.SelectedFactoryName,
						editor.SelectedFactoryInvariantName,
						editor.SelectedFactoryDescription);

					var connection = new Connection(
						editor.SelectedFactoryInvariantName,
						editor.SelectedFactory,
						editor.SelectedConnection);
					// The connection is closed before ADOX creates the file, so the Open below
					// runs only once the file exists.
					connection.Close();

					try
					{
						// ADOX Catalog.Create builds a new empty database from the connection
						// string. If it throws, an error is shown and the method returns without
						// opening or starting an editor.
						using (var catalog = new ComWrapper("ADOX.Catalog"))
							catalog.CallMethod("Create", new object[] { editor.SelectedConnectionString });
					}
					catch (Exception exception)
					{
						InfoBox.Show(this, Program.Name, "Can not create database.", exception.Message, InfoBoxIcon.Error);
						return;
					}

					try
					{
						// A failure here happens after the database file was already created; the
						// file is left in place.
						connection.Open();
					}
					catch (Exception exception)
					{
						InfoBox.Show(this, Program.Name, "Can not connect to database.", exception.Message, InfoBoxIcon.Error);
						return;
					}

					OpenSqlEditor(factoryInfo, connection);
				}
			}
		}

		private void OpenDatabaseConnection(object sender, ItemClickEventArgs e)
		{
			using (var editor = new ConnectionEditor("System.Data.OleDb", "Provider=Microsoft.Jet.OLEDB.4.0"))
			{
				editor.ApplicationName = Program.Name;
				editor.FixedProvider = true;

				if (editor.ShowDialog(this) != DialogResult.OK)
					return;

				using (new WaitCursor())
				{
					var factoryInfo = new ConnectionFactory(
						editor.SelectedFactory,
						editor.SelectedFactoryName,
						editor.SelectedFactoryInvariantName,
						editor.SelectedFactoryDescription);

					var connection = new Connection(
						editor.SelectedFactoryInvariantName,
						editor.SelectedFactory,
						editor.SelectedConnection);

					try
					{
						// Closing first lets Open succeed whether or not the editor's connection
						// was already open.
						connection.Close();
						connection.Open();
					}
					catch (Exception exception)
					{
						InfoBox.Show(this, Program.Name, "Can not connect to database.", exception.Message, InfoBoxIcon.Error);
						return;
					}

					OpenSqlEditor(factoryInfo, connection);
				}
			}
		}

		private void CompactDatabase(object sender, ItemClickEventArgs e)
		{
			var factory = OleDbFactory.Instance;
			var builder1 = new OleDbConnectionStringBuilder();
			var builder2 = new OleDbConnectionStringBuilder();
			// Both builders start with only the Jet provider. The dialog fills in the source
			// (first) and the destination (second) database.
			builder1.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0";
			builder2.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0";

			using (var editor = new DoubleConnectionEditor(factory, builder1, builder2))
			{
				editor.ApplicationName = Program.Name;

				if (editor.ShowDialog(this) != DialogResult.OK)
					return;

				using (new WaitCursor())
				{
					var connectionString1 = editor.SelectedConnectionString1;
					var connectionString2 = editor.SelectedConnectionString2;

					try
					{
						using (var engine = new ComWrapper("JRO.JetEngine"))
						{
							// JRO JetEngine.CompactDatabase writes a compacted copy of the first
							// database to the second. The success box sits inside the try, so a
							// thrown call shows only the failure message.
							engine.CallMethod("CompactDatabase", new object[] { connectionString1, connectionString2 });

							InfoBox.Show(this, Program.Name, "Database is compacted.", "Database is compacted.");
						}
					}
					catch (Exception exception)
					{
						InfoBox.Show(this, Program.Name, "Compact failed.", exception.Message, InfoBoxIcon.Error);
					}
				}
			}
		}

		private void ConfigureSolutionFileDialog(FileDialog dialog)
		{
			dialog.DefaultExt = "pythiasln";
			dialog.Filter = String.Format("SQL Pythia Solutions (*.{0})|*.{0}|All files (*.*)|*.*", "pythiasln");
			// The relative name "pythiasln" is used as the start folder. RestoreDirectory puts the
			// working directory back after the dialog closes.
			dialog.InitialDirectory = "pythiasln";
			dialog.RestoreDirectory = true;
			dialog.ShowHelp = false;
			dialog.AddExtension = true;
		}

		private void NewSolution(object sender, ItemClickEventArgs e)
		{
			Solution solution;

			using (var editor = new NewSolutionEditor())
			{
				if (editor.ShowDialog(this) != DialogResult.OK)
					return;

				// The current solution is closed only after the user confirms the new-solution
				// dialog. Cancelling leaves everything as it was.
				TryCloseSolution(false);

				solution = editor.Solution;

				this.solutionExplorer.OpenSolution(solution);

				Solution.Current = solution;

				AddToRecentFiles(solution, solution.FileName);
			}
		}

		/// <summary>
		/// Returns quietly when there is no solution or active configuration. When provider and
		/// connection string are both non-blank, a trial open and close that succeeds ends the
		/// check. Blank values, or any exception from the trial, fall through to a connection
		/// dialog prefilled with the current values.
		/// </summary>
		private void ValidateSolutionConnection(Solution solution)
		{
			if (solution == null || solution.ActiveConfiguration == null)
				return;

			try
			{
				if (!String.IsNullOrWhiteSpace(solution.Provider) && !String.IsNullOrWhiteSpace(solution.ConnectionString))
				{
					using (new WaitCursor())
					{
						using (DbConnection connection = solution.CreateConnection())
						{
							connection.Open();
							connection.Close();
						}
					}
					// This return is reached only after a successful open and close; every other
					// path continues to the dialog.
					return;
				}
			}
			catch (Exception)
			{
			}

			using (var editor = new ConnectionEditor(solution.Provider, solution.ConnectionString))
			{
				if (editor.ShowDialog(this) != DialogResult.OK)
					return;

				// Only OK writes the new provider and connection string into the active
				// configuration. Cancel keeps the old values even though they failed the check.
				solution.ActiveConfiguration.ProviderInvariantName = editor.SelectedFactoryInvariantName;
				solution.ActiveConfiguration.ConnectionString = editor.SelectedConnectionString;
			}
		}

		private Solution LoadSolution(String fileName)
		{
			// If LoadFromFile throws, the exception leaves this method after the previous solution
			// was closed but before the explorer or Solution.Current change.
			TryCloseSolution(false);

			var solution = new Solution();
			solution.LoadFromFile(fileName);

			this.solutionExplorer.OpenSolution(solution);

			// Solution.Current is set before RefreshSolutionConfigurations and the connection
			// check run.
			Solution.Current = solution;
			RefreshSolutionConfigurations();

			ValidateSolutionConnection(solution);

			return solution;
		}

		private void OpenSolution(object sender, ItemClickEventArgs e)
		{
			using (var ofd = new OpenFileDialog())
			{
				ConfigureSolutionFileDialog(ofd);

				if (ofd.ShowDialog(this) != DialogResult.OK)
					return;

				var solution = LoadSolution(ofd.FileName);

				// The path is recorded exactly as the dialog returned it, which matters for the
				// case-sensitive matching in AddToRecentFiles.
				AddToRecentFiles(solution, ofd.FileName);
			}
		}

		/// <summary>
		/// Looks for the file first in pinnedSolutionsGroup, where a match changes nothing. A match in the
		/// recent list moves to the top of that list. A match in the pinned list moves to the top
		/// of the recent list, and its Pinned flag is not changed here. String.Compare is
		/// case-sensitive, so paths differing only in case count as different files.
		/// </summary>
		private void AddToRecentFiles(Solution solution, String fileName)
		{
			foreach (NavBarItemLink linkFiles in this.pinnedSolutionsGroup.ItemLinks)
			{
				var item = linkFiles.Item;
				// In all three loops, links whose item is missing or whose Tag is not an MruFile
				// are skipped.
				if (item == null || item.Tag == null || !(item.Tag is MruFile))
					continue;

				var mru = (MruFile)item.Tag;
				if (String.Compare(mru.FileName, fileName) == 0)
					return;
			}

			foreach (NavBarItemLink linkRecent in this.recentFilesGroup.ItemLinks)
			{
				var item = linkRecent.Item;
				if (item == null || item.Tag == null || !(item.Tag is MruFile))
					continue;

				var mru = (MruFile)item.Tag;
				if (String.Compare(mru.FileName, fileName) == 0)
				{
					// The item is removed before being reinserted at index 0, so it is never
					// listed twice.
					this.recentFilesGroup.ItemLinks.Remove(item);
					this.recentFilesGroup.ItemLinks.Insert(0, item);
					return;
				}
			}

			foreach (NavBarItemLink linkPinned in this.pinnedFilesGroup.ItemLinks)
			{
				var item = linkPinned.Item;
				if (item == null || item.Tag == null || !(item.Tag is MruFile))
					continue;

				var mru = (MruFile)item.Tag;
				if (String.Compare(mru.FileName, fileName) == 0)
				{
					this.pinnedFilesGroup.ItemLinks.Remove(item);
					this.recentFilesGroup.ItemLinks.Insert(0, item);
					return;
				}
			}

			// A path found in no group becomes a new unpinned entry. It is appended at the end of
			// the recent list, not the top.
			var mruItem = new MruFile();

			mruItem.FileType = MruFile.MruFileType.Solution;
			mruItem.FileName = fileName;
			mruItem.Pinned = false;
			mruItem.Created = DateTime.Now;
			mruItem.LastUsed = DateTime.Now;

			var navItem = new NavBarItem();
			navItem.Caption = Path.GetFileName(mruItem.FileName);
			// The caption shows only the file name; the hint carries the full path in long form.
			navItem.Hint = mruItem.FileName.ToLongPathString();
			navItem.Tag = mruItem;

			navItem.LinkClicked += new NavBarLinkEventHandler(this.OnRecentFileLinkClicked);

			this.recentFilesGroup.ItemLinks.Add(navItem);
		}

		private void SaveAllSolutionClick(object sender, ItemClickEventArgs e)
		{
			SaveAllSolution();
		}

		private bool? PromptSaveUnsavedFrames()
		{
			// Only BaseFrame MDI children with IsSaved false are offered. With none, the method
			// returns true without showing a dialog.
			var chkFiles = new List<BaseFrame>();
			foreach (var child in this.MdiChildren)
			{
				if (child is BaseFrame)
				{
					var frame = (BaseFrame)child;
					if (!frame.IsSaved)
					{
						chkFiles.Add(frame);
					}
				}
			}

			if (chkFiles.Count <= 0)
				return true;

			// The array is typed as CheckedListBoxItem because InputQueryCheckList takes it by
			// ref; its items are cast back to CheckedListItem after the dialog.
			CheckedListBoxItem[] chkItems = new CheckedListItem[chkFiles.Count];
			{
				for (var i = 0; i < chkFiles.Count; i++)
				{
					var item = new CheckedListItem {
						Value = chkFiles[i].Text,
						Description = !String.IsNullOrWhiteSpace(chkFiles[i].FileName) ? 
							String.Format("{0} ({1})", chkFiles[i].Text, chkFiles[i].FileName) : chkFiles[i].Text,
						CheckState = CheckState.Checked,
						Enabled = true
					};
					// Tag maps each list row back to its frame once the user has made choices.
					item.Tag = chkFiles[i];

					chkItems[i] = item;
				}

				var result = InfoBox.InputQueryCheckList(
					this, Solution.ProgramName,
					"Do you want to save files listed below?", "Files listed below are not saved. Do you want to save them?",
					InfoBoxIcon.QuestionWarning, InfoBoxButtons.YesNoCancel,
					null, 6, 2,
					ref chkItems);

				switch ((DialogResult)result)
				{
					case DialogResult.Yes:

						var success = true;

						foreach (var item in chkItems)
						{
							var listItem = (CheckedListItem)item;
							if (listItem.CheckState != CheckState.Checked)
							{
								// Removing unchecked frames from chkFiles limits the later IsSaved
								// loop to the checked ones.
								chkFiles.Remove(listItem.Tag as BaseFrame);
								continue;
							}

							var doc = listItem.Tag as BaseFrame;
							if (doc == null)
								continue;

							// The first failed save returns false at once. Frames saved before it
							// stay saved, and none are marked IsSaved by the loop below.
							success &= doc.SaveUnsavedFile();
							if (!success)
								return false;
						}

						// Every frame the user left checked is marked saved.
						foreach (var doc in chkFiles)
						{
							doc.IsSaved = true;
						}

						return true;

					case DialogResult.No:
						return false;

					// Cancel, or any result other than Yes or No, returns null so callers can tell
					// it apart from a declined save.
					default:
						return null;
				}
			}
		}

		private bool? SaveAllSolution()
		{
			// With no current solution, this returns true without asking about unsaved frames.
			if (Solution.Current == null)
				return true;

			// Explorer state is pushed into the solution before the solution file and then each
			// project file are written.
			this.solutionExplorer.UpdateSolutionProjects();

			Solution.Current.SaveToFile();
			foreach (var project in Solution.Current.Projects)
			{
				project.SaveToFile();
			}

			// The result of the frame prompt is passed back: true for saved or nothing to save,
			// false for No or a failed save, null for cancel.
			return PromptSaveUnsavedFrames();
		}

		private void CloseSolutionClick(object sender, ItemClickEventArgs e)
		{
			TryCloseSolution(false);
		}
	}
}
