using System;
using System.IO;
using System.Runtime.CompilerServices;
using Ionic.Zip;

namespace DordaTro.Common
{
    /// <summary>
    /// Utility unit for work with ZIP files
    /// </summary>
    public static class ZipUtils
    {
        /// <summary>
        /// Prefix that marks a container name; SplitFileName strips exactly its length (6
        /// characters) before looking for the delimiter.
        /// </summary>
        public static string ContainerProtocol
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return @"zip://"; }
        }

        /// <summary>
        /// Separates the archive path from the entry name inside a container name.
        /// </summary>
        public static string ContainerEntryNameDelimiter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return @">"; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        public static bool IsContainer(string fileName)
        {
            if (IsEmptyText(fileName))
                return false;

            return fileName.StartsWith(ContainerProtocol, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Splits container file name into the container archive filename and entry name
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SplitFileName(string fileName, out string zipFileName, out string entryName)
        {
            // Analise container type
            if (!String.IsNullOrWhiteSpace(fileName) && IsContainer(fileName))
            {
                fileName = fileName.Substring(ContainerProtocol.Length);

                // The last delimiter is used, so any earlier '>' stays in the archive part; in the
                // example the index is 9, giving "dir/a.zip" and "sub/x.txt".
                int containerSplitterIndex = fileName.LastIndexOf(ContainerEntryNameDelimiter);

                if (containerSplitterIndex >= 0)
                {
                    zipFileName = fileName.Substring(0, containerSplitterIndex);
                    entryName = fileName.Substring(containerSplitterIndex + 1);
                    return;
                }
            }

            // Reached for plain names, which come back unchanged, and for container names without
            // a delimiter, which come back with the prefix already removed; entryName is null in
            // both cases.
            zipFileName = fileName;
            entryName = null;
        }

        /// <summary>
        /// Container names count as ZIP files by their prefix alone, without touching the disk;
        /// other names are checked by DotNetZip.
        /// </summary>
        public static bool IsZipFile(string fileName)
        {
            if (IsContainer(fileName))
                return true;

            return Ionic.Zip.ZipFile.IsZipFile(fileName);
        }

        public static bool IsZipFile(Stream stream)
        {
            // False asks DotNetZip not to test-extract the entries.
            return Ionic.Zip.ZipFile.IsZipFile(stream, false);
        }

        public static void CreateZip(string fileName)
        {
            string zipFileName;
            string entryName;

            // Only the archive part is used; for a plain name it is the name itself, and any entry
            // part is ignored, so an empty archive is written.
            SplitFileName(fileName, out zipFileName, out entryName);

            using (ZipFile zip = new ZipFile())
            {
                zip.Save(zipFileName);
            }
        }

        /// <summary>
        /// Replaces any entry of the same name, so adding never meets a duplicate name; null
        /// content is stored as an empty entry. Nothing is saved here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddToZip(ZipFile zip, string entryName, Stream content)
        {
            if (ZipContainsEntry(zip, entryName))
                RemoveEntryFromZip(zip, entryName);

            if (content == null)
                zip.AddEntry(entryName, new byte[0]);
            else
                zip.AddEntry(entryName, content);
        }
        
        // ищет контейнер
        // вызывает обонвление этого контейнера
        
        public static void AddToZip(string fileName, Stream content)
        {
            // Rejecting plain names keeps entryName from coming back null out of SplitFileName.
            if (!IsContainer(fileName)) throw new ArgumentException("Filename must be container, such as zip://file.zip>entry.ext");

            string zipFileName;
            string entryName;

            SplitFileName(fileName, out zipFileName, out entryName);

            AddToZip(zipFileName, entryName, content);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddToZip(string zipFileName, string entryName, Stream content)
        {
            // The folder is created first so that saving a new archive does not fail on a missing
            // directory.
            string zipDir = Path.GetDirectoryName(zipFileName);
            Utils.ForceDirectories(zipDir);

            using (ZipFile zip = new ZipFile(zipFileName))
            {
                // The content stream is consumed when the archive is saved, so it must stay
                // readable until SaveZip returns.
                AddToZip(zip, entryName, content);
                SaveZip(zip);
            }
        }
        #region Update
        

        /// <summary>
        /// Updating is the same replace-or-insert as adding; it also leaves the archive unsaved.
        /// </summary>
        public static void UpdateContent(ZipFile zip, string entryName, Stream content)
        {
            AddToZip(zip, entryName, content);
        }

        public static void UpdateContent(string fileName, Stream content)
        {
            string zipFileName;
            string entryName;

            // Same container-name rule as AddToZip(string, Stream).
            if (!IsContainer(fileName))
                throw new ArgumentException("Filename must be container, such as zip://file.zip>entry.ext");

            SplitFileName(fileName, out zipFileName, out entryName);
            UpdateContent(zipFileName, entryName, content);
        }
        public static void UpdateContent(string zipFileName, string entryName, Stream content)
        {
            AddToZip(zipFileName, entryName, content);
        }
        #endregion

        #region Delete
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static bool RemoveFromZip(ZipFile zip, string entryName)
        {
            if (zip.ContainsEntry(entryName))
            {
                RemoveEntryFromZip(zip, entryName);
                return true;
            }

            return false;
        }
        /// <summary>
        /// Plain names are rejected, as in the other container overloads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static bool RemoveFromZip(string fileName)
        {
            if (!IsContainer(fileName))
                throw new ArgumentException("Filename must be container, such as zip://file.zip>entry.ext");

            string zipFileName;
            string entryName;

            SplitFileName(fileName, out zipFileName, out entryName);
            return RemoveFromZip(zipFileName, entryName);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static bool RemoveFromZip(string zipFileName, string entryName)
        {
            bool bFound;
            using (ZipFile zip = new ZipFile(zipFileName))
            {
                bFound = RemoveFromZip(zip, entryName);
                // Saves even when nothing was removed.
                zip.Save();
            }
            return bFound;
        }
        #endregion
        #region Read
        /// <summary>
        /// Unlike the other container overloads, this one does not reject plain names; for them
        /// entryName is null.
        /// </summary>
        public static bool HasEntry(string fileName)
        {
            string zipFileName;
            string entryName;

            SplitFileName(fileName, out zipFileName, out entryName);
            return HasEntry(zipFileName, entryName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool HasEntry(string zipFileName, string entryName)
        {
            // A missing archive answers false without being opened.
            if (!FileExists(zipFileName))
                return false;

            ZipFile zip = new ZipFile(zipFileName);

            try
            {
                return HasEntry(zip, entryName);
            }
            finally
            {
                // The finally block releases the archive whether the lookup returns or throws.
                if (null != zip)
                    DisposeObject(zip);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool HasEntry(ZipFile zip, string entryName)
        {
            return zip.ContainsEntry(entryName);
        }
        #endregion
        #region Read

        /// <summary>
        /// Writes the entry's decompressed bytes into the caller's stream at its current position
        /// and returns false, writing nothing, when the entry is absent. The entry reader is
        /// disposed afterwards, but the caller's stream is left open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ReadEntry(ZipFile zip, string entryName, Stream stream)
        {
            if (!zip.ContainsEntry(entryName))
                return false;

            Stream entryStream = ((ZipEntry)GetZipEntry(zip, entryName)).OpenReader();

            try
            {
                CopyStreamContent(entryStream, stream);
            }
            finally
            {
                if (entryStream != null)
                    entryStream.Dispose();
            }

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ReadEntry(string zipFileName, string entryName, Stream stream)
        {
            using (ZipFile zip = new ZipFile(zipFileName))
            {
                return ReadEntry(zip, entryName, stream);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ReadEntry(string fileName, Stream stream)
        {
            string zipFileName;
            string entryName;

            SplitFileName(fileName, out zipFileName, out entryName);
            return ReadEntry(zipFileName, entryName, stream);
        }
        #endregion

        /// <summary>
        /// This helper and those below take object and cast to the concrete type, so an argument of
        /// another type throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEmptyText(object o)
        {
            return String.IsNullOrEmpty((string)(o));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveEntryFromZip(object o, object t)
        {
            ((Ionic.Zip.ZipFile)(o)).RemoveEntry((string)t);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ZipContainsEntry(object o, object t)
        {
            return ((Ionic.Zip.ZipFile)(o)).ContainsEntry((string)t);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveZip(object o)
        {
            ((Ionic.Zip.ZipFile)(o)).Save();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object o)
        {
            return System.IO.File.Exists((string)(o));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object o)
        {
            ((System.IDisposable)(o)).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetZipEntry(object o, object t)
        {
            return ((Ionic.Zip.ZipFile)(o))[((string)(t))];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyStreamContent(object o, object t)
        {
            Utils.CopyStream(((Stream)(o)), ((Stream)(t)));
        }
    }
}
