/*
 * A dialog that lists the file backups recorded in an XML catalog and, on OK, moves the chosen
 * backups back to their original paths. RestoreBackupFiles loads the catalog and shows the dialog
 * only when some backup file still exists. The Load handler fills the binding source from the same
 * catalog, and FormClosing restores the selected entries and then clears the catalog.
 * ClearBackupFiles deletes every backup file and the catalog without showing the dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DordaTro.Common;
using DordaTro.DataStorage;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.Plugins.Base.Forms;
using Utils = DordaTro.Common.Utils;

namespace DordaTro.SqlPythia.Actions
{
	public partial class RestoreFileBackupsForm : global::DordaTro.Dialogs.BaseForm
	{
		public RestoreFileBackupsForm()
		{
			InitializeComponent();
			// The list is typed before its first entry, so the grid binds its columns to BackupEntry.
			vbBackups.DataSource = typeof( BackupEntry );
		}

		/// <summary>
		/// Counts catalog entries whose backup file still exists. A null load or a count of zero
		/// returns without a dialog; for example, three entries with one surviving backup give a
		/// counter of 1, so the dialog opens.
		/// </summary>
		public static void RestoreBackupFiles()
		{
			var storage = new XmlStorage<BackupEntry>( Parameters.FilesBackupCatalogFileName );
			List<BackupEntry> backupLogEntries = storage.LoadObjects();
			if( null == backupLogEntries )
				return;

			int counter = 0;
			foreach( var entry in backupLogEntries )
			{
				if( !entry.BackupFileExists() )
					continue;

				++counter;
			}

			if( counter == 0 )
				return;

			using( var action = new RestoreFileBackupsForm() )
				action.ShowDialog( Plugins.Base.Solution.MainForm );
		}
		/// <summary>
		/// Any exception ends the cleanup silently, including a null list from LoadObjects. If it
		/// fails before File.Delete, the catalog file stays on disk.
		/// </summary>
		public static void ClearBackupFiles()
		{
			if( !File.Exists( Parameters.FilesBackupCatalogFileName ) )
				return;
			try
			{
				var storage = new XmlStorage<BackupEntry>( Parameters.FilesBackupCatalogFileName );
				List<BackupEntry> backupLogEntries = storage.LoadObjects();

				foreach( var logEntry in backupLogEntries )
					logEntry.DeleteBackupFile();
				File.Delete( Parameters.FilesBackupCatalogFileName );
			}
			catch( Exception )
			{
				// Do nothing
			}
		}


		/// <summary>
		/// A missing backup directory leaves the grid empty. Entries are sorted with
		/// BackupEntryComparer, those without a backup file are skipped, and each shown entry
		/// starts selected, so pressing OK restores all of them.
		/// </summary>
		private void RestoreFileBackupsForm_Load( object sender, EventArgs e )
		{
			string backupFolder = Parameters.FilesBackupDirectory;
			if( !Directory.Exists( backupFolder ) )
				return;

			// Fill <vbBackups>
			var storage = new XmlStorage<BackupEntry>( Parameters.FilesBackupCatalogFileName );
			List<BackupEntry> backupLogEntries = storage.LoadObjects();
			backupLogEntries.Sort( new BackupEntryComparer() );

			// Binding is suspended so the grid is not refreshed on each Add; finally resumes it
			// even if an Add throws.
			vbBackups.SuspendBinding();
			try
			{
				foreach( BackupEntry backupLogEntry in backupLogEntries )
				{
					if( !backupLogEntry.BackupFileExists() )
						continue;

					backupLogEntry.Selected = true;
					vbBackups.Add( backupLogEntry );
				}
			}
			finally
			{
				vbBackups.ResumeBinding();
			}
		}

		/// <summary>
		/// Closing by Cancel or the window button leaves the backups and the catalog untouched.
		/// </summary>
		private void RestoreFileBackupsForm_FormClosing( object sender, FormClosingEventArgs e )
		{
			if( this.DialogResult != DialogResult.OK )
				return;

			// Process selected files in <vbBackups>
			// Restore backuped files
			var backupFolder = Parameters.FilesBackupDirectory;
			if( !Directory.Exists( backupFolder ) )
			{
				InfoBox.Show( this, Parameters.ApplicationName, "Cannot restore backups.",
					String.Format( "Directory that stores backups ({0}) does not exists.", backupFolder ),
					InfoBoxIcon.Error, InfoBoxButtons.OK );
				return;
			}

			var storage = new XmlStorage<BackupEntry>( Parameters.FilesBackupCatalogFileName );
			var enumerator = vbBackups.GetEnumerator();

			try
			{
				while( enumerator.MoveNext() )
				{
					var backupLogEntry = (BackupEntry) enumerator.Current;

					if( backupLogEntry == null || !backupLogEntry.Selected )
						continue;

					var sourceFileName = Path.Combine( backupFolder, backupLogEntry.BackupFileName );

					if( !File.Exists( sourceFileName ) )
					{
						InfoBox.Show( this, Parameters.ApplicationName, "Cannot restore backup.",
							String.Format( "Backup file \"{0}\" does not exist.", sourceFileName ),
							InfoBoxIcon.Error, InfoBoxButtons.OK );
						continue;
					}

					// The current file is backed up before it is overwritten. If that fails, the
					// restored copy goes to a separate backup name, the user is told to rename it,
					// and the current file is kept.
					if( backupLogEntry.FileExists() )
					{
						// Backup current file that has modifications
						try
						{
							Utils.BackupFile( backupLogEntry.FileName, true );
						}
						catch( Exception )
						{
							// Rename copy
							string backupFileName = Utils.GetBackupFileName( backupLogEntry.FileName );
							File.Move( sourceFileName, backupFileName );

							InfoBox.Show( this, Parameters.ApplicationName, "Cannot backup existing file.",
								String.Format( "Cannot rename file \"{0}\". " +
									"Backup is placed into \"{1}\".\r\n" +
									"Please rename file to correct filename.",
									backupLogEntry.FileName, backupFileName ),
								InfoBoxIcon.Error, InfoBoxButtons.OK );
							continue;
						}
					}

					File.Move( sourceFileName, backupLogEntry.FileName );
				}
			}
			finally
			{
				// GetEnumerator returns a plain IEnumerator, so disposal needs this cast.
				var disp = enumerator as IDisposable;
				if( disp != null )
					disp.Dispose();
			}

			// Reached only if no move threw. The catalog is then cleared even for entries that
			// were unselected or skipped above.
			storage.ClearObjects();
		}
	}
}
