/*
 * Holds process-wide static settings and builds per-user folder and file paths from them. The
 * static constructor sets PersonalRootDirectory before any member is used. Every data path starts
 * at defaultApplicationFolder, which joins a special folder, a fixed subfolder and
 * ApplicationFolder, then calls Utils.ForceDirectories on the result. The file-name properties
 * only compose paths under ApplicationDataFolder and create none of their own subfolders.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.IO;
using Microsoft.Win32;

namespace DordaTro.Common
{
	public static class Parameters
	{
		public static string ApplicationName = "SQL Pythia";

		public static char[] ObjectPathSeparators = new char[] { '/', '\\' };

		public static char DefaultSeparator = '\\';

		public static string ApplicationFolder = "SqlPythia 2012";
		public static string ApplicationVersion = "2012";

		public static string PersonalRootDirectory;

		public static int RibbonStyle;

		public static int ClosePageButtonShowMode;

		public static TimeSpan LicenseNotificationDays = TimeSpan.FromDays(30);

		/// <summary>
		/// Runs before the first access to any member, so PersonalRootDirectory is never unset;
		/// null selects the default folder under Personal.
		/// </summary>
		static Parameters()
		{
			SetPersonalRootDirectory(null);
		}

		public static string ApplicationDataFolder
		{
			get
			{
				// Nothing is cached: each read rebuilds the path and calls Utils.ForceDirectories
				// again.
				return defaultApplicationFolder(Environment.SpecialFolder.ApplicationData);
			}
		}

		public static string TemplateRootFolder
		{
			get
			{
				string s = ApplicationDataFolder;
				return Path.Combine(s, "Templates");
			}
		}

		/// <summary>
		/// Returns &lt;folder&gt;\DordaTro\&lt;ApplicationFolder&gt; and creates it. Falls back to
		/// Personal when the special folder resolves to empty.
		/// </summary>
		static string defaultApplicationFolder(Environment.SpecialFolder folder)
		{
			string s = Environment.GetFolderPath(folder);
			// Falls back to Personal when the requested special folder resolves to an empty
			// string.
			if (string.IsNullOrEmpty(s))
				s = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			string applicationFolder = Path.Combine(s, "DordaTro");
			applicationFolder = Path.Combine(applicationFolder, ApplicationFolder);
			Utils.ForceDirectories(applicationFolder);

			return applicationFolder;
		}

        public static string FilesBackupDirectory
        {
            get
            {
                // Only the parent folder is forced into existence here; the Backup folder itself
                // is not created.
                return Path.Combine(ApplicationDataFolder, "Backup");
            }
        }

        public static string FilesBackupCatalogFileName
        {
            get
            {
                return Path.Combine(FilesBackupDirectory, "Backups.xml");
            }
        }

        public static string KeyFileName
        {
            get
            {
                // ApplicationFolder has no extension, so "SqlPythia 2012" becomes "SqlPythia
                // 2012.key" inside the data folder.
                return Path.Combine(ApplicationDataFolder, Path.ChangeExtension(ApplicationFolder, "key"));
            }
        }

        public static string LayoutFileName
        {
            get
            {
                return Path.Combine(ApplicationDataFolder, "Layout.xml");
            }
        }

		public static void SetPersonalRootDirectory(string dir)
		{
			if (string.IsNullOrEmpty(dir))
				dir = defaultApplicationFolder(Environment.SpecialFolder.Personal);
			PersonalRootDirectory = dir;
            // If the requested directory cannot be created, the default replaces it; that fallback
            // call sits outside the try, so an exception from it propagates.
            try
            {
                Utils.ForceDirectories(PersonalRootDirectory);
            }
            catch (Exception)
            {
                PersonalRootDirectory = defaultApplicationFolder(Environment.SpecialFolder.Personal);
            }
		}
    }
}
