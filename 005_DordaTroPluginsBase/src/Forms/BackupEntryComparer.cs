using System.Collections.Generic;

namespace DordaTro.Plugins.Base.Forms
{
	/// <summary>
	/// Lists the newest backups first; entries of the same time by file name.
	/// </summary>
	public class BackupEntryComparer : IComparer<BackupEntry>
	{
		public int Compare(BackupEntry x, BackupEntry y)
		{
			int result = y.DateStamp.CompareTo(x.DateStamp);
			if (result == 0)
				result = string.Compare(x.FileName, y.FileName, true);
			return result;
		}
	}
}
