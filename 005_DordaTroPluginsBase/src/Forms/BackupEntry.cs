/*
 * Describes one backed-up file: the original file's path, the name of its copy, and a timestamp,
 * with attributes that map a list of entries onto XML Backups/Items/Backup nodes. The backup name
 * is joined with the shared backup directory to find the copy, which the entry can check for and
 * delete.
 */
using System;
using DordaTro.DataStorage;
using System.IO;

namespace DordaTro.Plugins.Base.Forms
{
	[XmlStorageType(RootNodeName = "Backups", ListNodeName = "Items", ItemNodeName = "Backup")]
	public class BackupEntry
	{
		public BackupEntry()
		{
		}

		public BackupEntry(string fileName)
		{
			mFileName = fileName;
		}

		string mFileName;
		/// <summary>
		/// The key attribute marks FileName as the entry's identity in storage.
		/// </summary>
		[XmlStorageProperty(Key = true)]
		public string FileName
		{
			get { return mFileName; }
			set { mFileName = value; }
		}

		string mBackupFileName;
		[XmlStorageProperty]
		public string BackupFileName
		{
			get { return mBackupFileName; }
			set { mBackupFileName = value; }
		}

		DateTime mDateStamp;
		[XmlStorageProperty]
		public DateTime DateStamp
		{
			get { return mDateStamp; }
			set { mDateStamp = value; }
		}

		/// <summary>
		/// For example, a FileName of "C:\data\report.txt" yields "report.txt"; a null FileName
		/// stays null.
		/// </summary>
		public string ShortFileName
		{
			get
			{
				if (this.FileName == null)
					return null;
				else
					return Path.GetFileName(this.FileName);
			}
		}

		public bool FileExists()
		{
			if (string.IsNullOrEmpty(this.FileName))
				return false;
			else
				return File.Exists(this.FileName);
		}

		public bool BackupFileExists()
		{
			if (string.IsNullOrEmpty(BackupFileName))
				return false;
			else
				return File.Exists(BackupFilePath);
		}

		/// <summary>
		/// BackupFileName is stored as a bare name inside the backup directory.
		/// </summary>
		string BackupFilePath
		{
			get { return Path.Combine(DordaTro.Common.Parameters.FilesBackupDirectory, BackupFileName); }
		}

		public void DeleteBackupFile()
		{
			if (this.BackupFileExists())
			{
				try
				{
					// Delete errors are swallowed, so the copy may still exist afterwards.
					File.Delete(this.BackupFilePath);
				}
				catch (Exception)
				{
				}
			}
		}

		public long FileSize
		{
			get
			{
				// A missing file and an unreadable one both report 0, just like an empty file.
				long result = 0;
				if (FileExists())
				{
					try
					{
						FileInfo info = new FileInfo(this.FileName);
						result = info.Length;
					}
					catch (Exception)
					{
						// silently suppress error
						result = 0;
					}
				}

				return result;
			}
		}

		/// <summary>
		/// Unlike the three stored values, Selected has no storage attribute.
		/// </summary>
		bool mSelected;
		public bool Selected
		{
			get { return mSelected; }
			set { mSelected = value; }
		}
	}
}
