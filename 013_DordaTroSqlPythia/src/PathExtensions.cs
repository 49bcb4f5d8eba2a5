/*
 * Extends a path string to its full form and, on Windows NT, expands short (8.3) names with the
 * kernel32 GetLongPathName call.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace DordaTro.SqlPythia
{
    internal static class PathExtensions
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetLongPathName(string shortPath, StringBuilder longPath, int bufferLength);

        /// <summary>
        /// The full path with Windows short (8.3) names expanded; elsewhere the full path.
        /// </summary>
        public static string ToLongPathString(this string path)
        {
            string fullPath = Path.GetFullPath(path);
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return fullPath;

            // A 32768-character buffer covers the longest extended Windows path, and a zero return
            // (the call failed, for example because the path does not exist) falls back to the
            // full path.
            var buffer = new StringBuilder(32768);
            return GetLongPathName(fullPath, buffer, buffer.Capacity) > 0 ? buffer.ToString() : fullPath;
        }
    }
}
