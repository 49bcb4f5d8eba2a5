/*
 * Sets up the main window at startup and keeps the list of recently used solutions and files.
 * InitializeMainForm is the startup handler: it builds the ribbon galleries, subscribes to
 * solution and project events, fills the explorers, checks the license, restores the saved layout
 * and then opens files named on the command line. The four navigation groups (pinned solutions,
 * recent solutions, favourite files, other files) hold MruFile objects in their item Tags.
 * TouchMruFile updates the last-used time of those objects, and RebuildMruFiles reads them back in
 * group order to write MruFiles.xml.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DordaTro.Common;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Properties;
using DordaTro.Plugins.Report;
using DordaTro.Plugins.SqlEditor;
using DordaTro.DataStorage;
using DordaTro.SqlPythia.Actions;

namespace DordaTro.SqlPythia
{
	public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm,
		Plugins.Base.Forms.IFrameContainer
	{
		/// <summary>
		/// Window edges as "left;top;right;bottom". For example, location (10,20) with size 800x600
		/// gives "10;20;810;620".
		/// </summary>
		private string WindowBoundsText
		{
			get
			{
				return string.Format("{0};{1};{2};{3}", Location.X, Location.Y, Location.X +
					Size.Width, Location.Y + Size.Height);
			}
		}

		/// <summary>
		/// The WaitCursor stays until the end of the using block. The finally block removes the
		/// splash screen on every exit path, including the early return after a failed license
		/// check.
		/// </summary>
		private void InitializeMainForm(object sender, EventArgs e)
		{
			using (new WaitCursor())
			{
				try
				{
					// Skins
					fontGalleryGroup = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
					fontGalleryGroup.Caption = "Configurations";
					mruGalleryItem.Gallery.Groups.Add(fontGalleryGroup);

					configurationGalleryGroup = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
					configurationGalleryGroup.Caption = "Configurations";
					configurationGalleryItem.Gallery.Groups.Add(configurationGalleryGroup);

					// Lets pending window messages run before the skin gallery is filled.
					Application.DoEvents();

					DevExpress.XtraBars.Helpers.SkinHelper.InitSkinGallery(recentGalleryBar);
					DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged += new EventHandler(PersistSkinStyle);

					// Project & solution stuff
					Solution.CurrentSolutionChanged += OnSolutionStateChanged;
					Solution.SolutionActiveConfigurationChanged += UpdateSolutionCheckedState;
					Solution.SolutionConfigurationsChanged += OnActiveSolutionChanged;
					Project.CurrentProjectChanged += OnProjectListChanged;
					Project.ProjectActiveConfigurationChanged += UpdateProjectCheckedState;
					Project.ProjectConfigurationsChanged += OnActiveProjectChanged;

					UpdateRunItemVisibility();
					InitializeDbExplorer();
					InitializeSnippetsExplorer();
					InitializeNavigationPanels();
					LoadMruFiles();

					// Common parameters are loaded before the license check, which reads
					// Parameters.LicenseNotificationDays.
					Program.LoadCommonParameters();
					DateTime? expiresOn;
					// Check license
					if (!ValidateStoredLicense(out expiresOn) &&
						 !PromptForLicenseKey(out expiresOn))
					{
						InfoBox.Show(this, Solution.ProgramName, "License has expired.",
							expiresOn.HasValue
								? string.Format("SQL Pythia is licensed until {0}. Application will close.", expiresOn.Value)
								: "SQL Pythia license has expired. Application will close.",
							InfoBoxIcon.Error, InfoBoxButtons.OK);
						// The form closes, but the finally block still runs and disposes the
						// splash screen.
						Close();
						return;
					}

					// A license that ends inside the notification window prompts for a key once
					// more. A newer expiry date from that prompt replaces the stored one.
					if (expiresOn.HasValue && expiresOn.Value - DateTime.Now <= Parameters.LicenseNotificationDays)
					{
						DateTime? expiresOn2;
						PromptForLicenseKey(out expiresOn2);
						if (expiresOn2.HasValue)
						{
							expiresOn = expiresOn2;
						}

						if (expiresOn.HasValue && expiresOn.Value - DateTime.Now <= Parameters.LicenseNotificationDays)
						{
							Text += " TRIAL ";
							ribbonControl.ApplicationCaption += " TRIAL ";

							// The cast drops the fraction, so 5.7 days remaining shows as 5.
							int timeToExpire = (int)(expiresOn.Value - DateTime.Now).TotalDays;
							InfoBox.Show(this, Solution.ProgramName, string.Format("SQL Pythia will expire in {0} days", timeToExpire),
								string.Format("License for SQL Pythia will expire in {0} days.", timeToExpire),
								InfoBoxIcon.Error, InfoBoxButtons.OK);
						}
						else
						{
							// findItem is hidden on both non-trial paths and stays visible only in
							// trial mode.
							findItem.Visibility = BarItemVisibility.Never;
						}
					}
					else
					{
						findItem.Visibility = BarItemVisibility.Never;
					}

					// Runs only after the license check passed. It restores the layout and any
					// backed-up files before command-line files are opened.
					FinishStartup();

					// Load file from command line
					OpenCommandLineFiles();
				}
				finally
				{
					Program.DisposeSplashScreen();
				}
			}
		}

		private void FinishStartup()
		{
			// Restore layout if specified
			RestoreLayout();
			RestoreFileBackupsForm.RestoreBackupFiles();
		}

		private void OpenCommandLineFiles()
		{
			string[] args = Environment.GetCommandLineArgs();
			// args[0] is the program path, so scanning starts at index 1.
			if (args != null && args.Count() > 1)
				for (int i = 1; i < args.Length; i++)
				{
					string filename = args[i];
					if (string.IsNullOrWhiteSpace(filename))
						continue;
					switch (filename[0])
					{
						case '/':
						case '\\':
							// Under Unix an absolute path starts with '/' too: only a name that is
							// no file is a switch.
							if (!File.Exists(filename))
								continue;
							break;
					}
					string extension = Path.GetExtension(filename);
					// The match is case-insensitive. A solution file loads only while no solution
					// is current.
					if (string.Compare(extension, Solution.DefaultExtension, true) == 0 &&
						File.Exists(filename) && Solution.Current == null)
					{
						LoadSolution(filename);
						continue;
					}
					// Only existing files with the .pythiasql extension (any case) open in the
					// script editor. Every other argument is skipped.
					if (string.Compare(extension, ".pythiasql", true) != 0 || !File.Exists(filename))
						continue;
					OpenScriptEditor(filename);
				}
		}

		/// <summary>
		/// Window state is set before the bounds. A docking layout file that is missing or fails to
		/// load leaves the default docking, because the exception is swallowed.
		/// </summary>
		private void RestoreLayout()
		{
			CommonParametersObject settings = new CommonParametersObject();
			settings.Load();
			WindowState = settings.WindowState;
			RestoreWindowBounds(settings.WindowBounds);
			string sLayoutFile = Parameters.LayoutFileName;
			if (!string.IsNullOrWhiteSpace(sLayoutFile) &&
				File.Exists(sLayoutFile))
				try
				{
					dockManager.RestoreLayoutFromXml(sLayoutFile);
				}
				catch (Exception)
				{
				}
		}

		/// <summary>
		/// Every item in the four groups whose file name matches (case-insensitively) gets the
		/// current time. A file listed in several groups is updated in each of them. Nothing is
		/// saved here.
		/// </summary>
		public void TouchMruFile(string fileName)
		{
			foreach (DevExpress.XtraNavBar.NavBarItemLink navElement in pinnedSolutionsGroup.ItemLinks)
			{
				DevExpress.XtraNavBar.NavBarItem item = navElement.Item;
				if (item == null) continue;
				if (item.Tag == null) continue;
				if (item.Tag is MruFile)
				{
					MruFile mruFile = (MruFile)item.Tag;
					if (string.Compare(mruFile.FileName, fileName, true) == 0)
						mruFile.LastUsed = DateTime.Now;
				}
			}
			foreach (DevExpress.XtraNavBar.NavBarItemLink navElement in recentFilesGroup.ItemLinks)
			{
				DevExpress.XtraNavBar.NavBarItem item = navElement.Item;
				if (item == null) continue;
				if (item.Tag == null) continue;
				if (item.Tag is MruFile)
				{
					MruFile mruFile = (MruFile)item.Tag;
					if (string.Compare(mruFile.FileName, fileName, true) == 0)
						mruFile.LastUsed = DateTime.Now;
				}
			}
			foreach (DevExpress.XtraNavBar.NavBarItemLink navElement in favoriteFilesGroup.ItemLinks)
			{
				DevExpress.XtraNavBar.NavBarItem item = navElement.Item;
				if (item == null) continue;
				if (item.Tag == null) continue;
				if (item.Tag is MruFile)
				{
					MruFile mruFile = (MruFile)item.Tag;
					if (string.Compare(mruFile.FileName, fileName, true) == 0)
						mruFile.LastUsed = DateTime.Now;
				}
			}
			foreach (DevExpress.XtraNavBar.NavBarItemLink navElement in otherFilesGroup.ItemLinks)
			{
				DevExpress.XtraNavBar.NavBarItem item = navElement.Item;
				if (item == null) continue;
				if (item.Tag == null) continue;
				if (item.Tag is MruFile)
				{
					MruFile mruFile = (MruFile)item.Tag;
					if (string.Compare(mruFile.FileName, fileName, true) == 0)
						mruFile.LastUsed = DateTime.Now;
				}
			}
		}

		private void RebuildMruFiles()
		{
			// Save MRU
			try
			{
				// A Tag that is non-zero or not convertible to an int skips the save. A null Tag
				// converts to 0 and lets the save go ahead.
				if (Convert.ToInt32(pinnedSolutionsGroup.Tag) != 0)
					return;
			}
			catch (Exception)
			{
				return;
			}

			string filename = Path.Combine(Program.GetUserDataFolder(), "MruFiles.xml");
			List<MruFile> mruFiles = new List<MruFile>();

			// Pinned solutions are numbered from 1 in display order. Recent solutions continue the
			// same numbering.
			int index = 1;
			int pinned = 0;

			foreach (DevExpress.XtraNavBar.NavBarItemLink navBarGroup in pinnedSolutionsGroup.ItemLinks)
			{
				DevExpress.XtraNavBar.NavBarItem navBarItem = navBarGroup.Item;
				if (navBarItem == null)
					continue;
				if (navBarItem.Tag == null)
					continue;
				if (!(navBarItem.Tag is MruFile))
					continue;

				MruFile mruFile = (MruFile)navBarItem.Tag;
				mruFile.Pinned = true;
				mruFile.Priority = index++;
				mruFiles.Add(mruFile);
				pinned++;
			}

			foreach (DevExpress.XtraNavBar.NavBarItemLink navBarGroup in recentFilesGroup.ItemLinks)
			{
				// Limits recent solutions to 10. With 2 pinned, index starts at 3, and the loop
				// breaks at index 13 (13-2=11) after adding 3 through 12.
				if (index - pinned > 10)
					break;
				DevExpress.XtraNavBar.NavBarItem navBarItem = navBarGroup.Item;
				if (navBarItem == null) continue;
				if (navBarItem.Tag == null) continue;
				if (navBarItem.Tag is MruFile)
				{
					MruFile mruFile = (MruFile)navBarItem.Tag;
					mruFile.Pinned = false;
					mruFile.Priority = index++;
					mruFiles.Add(mruFile);
				}
			}

			// Numbering restarts for files, so solution and file entries can share Priority values
			// in the combined list.
			index = 1;
			pinned = 0;

			foreach (DevExpress.XtraNavBar.NavBarItemLink navBarGroup in favoriteFilesGroup.ItemLinks)
			{
				DevExpress.XtraNavBar.NavBarItem navBarItem = navBarGroup.Item;
				if (navBarItem == null) continue;
				if (navBarItem.Tag == null) continue;
				if (navBarItem.Tag is MruFile)
				{
					MruFile mruFile = (MruFile)navBarItem.Tag;
					mruFile.Pinned = true;
					mruFile.Priority = index++;
					mruFiles.Add(mruFile);
					pinned++;
				}
			}

			foreach (DevExpress.XtraNavBar.NavBarItemLink navBarGroup in otherFilesGroup.ItemLinks)
			{
				// The same limit of 10 applies to unpinned other files.
				if (index - pinned > 10)
					break;
				DevExpress.XtraNavBar.NavBarItem navBarItem = navBarGroup.Item;
				if (navBarItem == null) continue;
				if (navBarItem.Tag == null) continue;
				if (navBarItem.Tag is MruFile)
				{
					MruFile mruFile = (MruFile)navBarItem.Tag;
					mruFile.Pinned = false;
					mruFile.Priority = index++;
					mruFiles.Add(mruFile);
				}
			}
			// Limit the size of the original file
			mruFiles.Sort(new MruSorting.MruFileComparer());
			// After sorting, entries are removed from the end while the index is above 10, so at
			// least 11 entries remain. Removal stops at the first pinned entry found from the end.
			// For example, 25 entries with an unpinned tail are cut to 11.
			for (int i = mruFiles.Count - 1; i > 10; i--)
			{
				if (mruFiles[i].Pinned)
					break;
				mruFiles.RemoveAt(i);
			}

			XmlStorage<MruFile> fileStorage = new XmlStorage<MruFile>(filename);
			// The stored objects are cleared first, so the file holds only the rebuilt list.
			fileStorage.ClearObjects();
			fileStorage.SaveObjects(mruFiles);
		}

		private void ClearBackupFiles()
		{
			// Delegates to RestoreFileBackupsForm, which also restores backups at startup.
			RestoreFileBackupsForm.ClearBackupFiles();
		}
	}
}
