/*
 * Describes one entry in a recently used files list, with its path, kind, pin flag, timestamps and
 * priority, marked with storage attributes for saving to an XML file under the shown root, list
 * and item node names.
 */
using System;

using DordaTro.DataStorage;

namespace DordaTro.SqlPythia.Actions
{
    [XmlStorageType(RootNodeName = "MruFiles", ListNodeName = "Files", ItemNodeName = "MruFile")]
    class MruFile
    {
        public const string MruFileName = "MruFiles.xml";
        public const int MaxMruFiles = 10;
        
        /// <summary>
        /// The file name is flagged as the storage key, so it identifies each entry.
        /// </summary>
        [XmlStorageProperty(Key = true)]
        public string FileName { get; set; }
        [XmlStorageProperty]
        public MruFileType FileType { get; set; }
        [XmlStorageProperty]
        public bool Pinned { get; set; }
        [XmlStorageProperty]
        public DateTime Created { get; set; }
        [XmlStorageProperty]
        public DateTime LastUsed { get; set; }
        /// <summary>
        /// Only weighed by MruFileComparer when both entries are pinned; a lower value sorts
        /// earlier.
        /// </summary>
        [XmlStorageProperty]
        public int Priority { get; set; }        
        
        [XmlStorageProperty]
        public enum MruFileType
        {
            Unknown = 0,
            Solution = 1,
            Script = 2,
        }
    }
}
