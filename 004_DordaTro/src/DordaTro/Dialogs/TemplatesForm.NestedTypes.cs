/*
 * Holds the nested types that back the templates dialog: a template file with its description
 * sidecar, tree nodes for template folders, event data and a directory sort order. Template and
 * FolderNode act on disk as soon as their properties change. Renaming or moving a template moves
 * its files, setting a description writes a `.readme` file, and renaming a folder node moves the
 * directory. A folder node's path is built by walking up its parent nodes until it reaches a
 * DefaultTemplateNode, whose full path is set from outside. The small static helpers take `object`
 * arguments and cast them to the framework type they wrap.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DordaTro.Common;
using System.IO;
using System.Text;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DordaTro.DataStorage;
using System.Drawing;
using DevExpress.XtraPrinting;
using DordaTro.SqlScript;

namespace DordaTro.Dialogs
{
    public partial class TemplatesForm : BaseForm
    {
        /// <summary>
        /// Both arguments are cast, so anything other than a Form and an IButtonControl throws
        /// InvalidCastException.
        /// </summary>
        internal static void SetAcceptButton(object form, object button)
        {
            ((Form)form).AcceptButton = (IButtonControl)button;
        }
        /// <summary>
        /// Works for any ContainerControl, which covers forms and user controls.
        /// </summary>
        internal static void SetAutoScaleDimensions(object control, SizeF dimensions)
        {
            ((ContainerControl)control).AutoScaleDimensions = dimensions;
        }
        internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
        {
            ((ContainerControl)control).AutoScaleMode = mode;
        }
        /// <summary>
        /// Returns the ControlCollection typed as object, so callers must cast it back before
        /// adding controls.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }
        /// <summary>
        /// The text must be a string or null; any other type fails the cast.
        /// </summary>
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }
        /// <summary>
        /// Ends the BeginInit/EndInit batch of a component that implements ISupportInitialize.
        /// </summary>
        internal static void CallEndInit(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).EndInit();
        }
        /// <summary>
        /// Only accepts an XtraForm; a plain Form fails the cast.
        /// </summary>
        internal static void ResumeFormLayout(object form, bool performLayout)
        {
            ((XtraForm)form).ResumeLayout(performLayout);
        }

        #region Template
        /// <summary>
        /// A template is a file in a directory, optionally paired with a `.readme` file of the same
        /// base name that holds its description. Setting FileName, Name, Description or Directory
        /// changes files on disk immediately.
        /// </summary>
        private class Template
        {
            /// <summary>
            /// The sidecar name comes from the template file's name: `Report.txt` pairs with
            /// `Report.readme` in the same directory.
            /// </summary>
            public const string DescriptionExtension = ".readme";

            /// <summary>
            /// A null file name means the template has no file on disk yet; the FileName setter
            /// relies on this.
            /// </summary>
            private string _FileName;
            private string _Description;
            private string _Directory;
            private bool _IsDefault;

            /// <summary>
            /// Leaves the directory, file name and description null. Only the name can be set
            /// safely before a file exists.
            /// </summary>
            public Template(bool isDefault)
            {
                _IsDefault = isDefault;
            }

            /// <summary>
            /// An existing template file. The fields are set directly, because the Directory
            /// setter moves files and the Description setter writes the .readme file.
            /// </summary>
            public Template(string dir, string fileName)
            {
                _Directory = dir;
                _FileName = fileName;
                // For dir `T` and fileName `a.txt`, the description is read from `T\a.readme` as
                // UTF-16, the same encoding the Description setter writes.
                string readme = string.IsNullOrEmpty(fileName) ? null : Path.ChangeExtension(Path.Combine(dir, fileName), DescriptionExtension);
                if (readme != null && File.Exists(readme))
                    _Description = File.ReadAllText(readme, Encoding.Unicode);
            }
            public bool IsDefault
            {
                get
                {
                    return _IsDefault;
                }
                set
                {
                    _IsDefault = value;
                }
            }
            /// <summary>
            /// The default template always shows a fixed label. Other templates show the file name
            /// without its extension, or null when there is no file name.
            /// </summary>
            public string Name
            {
                get
                {
                    if (IsDefault)
                        return "<Default>";
                    if (string.IsNullOrEmpty(_FileName))
                        return null;

                    return Path.GetFileNameWithoutExtension(_FileName);
                }
                set
                {
                    if (string.Compare(Name, value, false) == 0)
                        return;
                    // The current extension is kept. Setting Name to `b` on `a.txt` assigns
                    // FileName `b.txt`, which renames the files on disk.
                    string extension = Utils.NonNullString(Path.GetExtension(_FileName));
                    FileName = value + extension;
                }
            }
            public string FileName
            {
                get
                {
                    return _FileName;
                }
                set
                {
                    // A name equal to the current one, ignoring case, is not treated as a change.
                    if (string.Compare(_FileName, value, true) == 0)
                        return;
                    // A new row (or the default card) has no file on disk yet: only the name is kept.
                    if (_FileName == null) { _FileName = value; return; }

                    // The main file is moved first. The setter throws if the target exists, and it
                    // does so before `_FileName` is changed, so a failure leaves the template
                    // pointing at its old file.
                    string origName = Path.Combine(Directory, _FileName);
                    string newFileName = (string)CombinePaths(Directory, value);
                    if (FileExists(newFileName))
                        throw new Exception(string.Format("Template \"{0}\" already exists.", value));
                    MoveFile(origName, newFileName);

                    // Base names without extensions are used to find the sibling files, such as
                    // the `.readme`, that share the old name.
                    string origNameBase = (string)ChangeFileExtension(_FileName, null);
                    string newNameBase = Path.ChangeExtension(value, null);
                    _FileName = value;

                    // With old base `a`, the pattern `a.*` also matches `a.b.txt`. The base-name
                    // check below skips that file, because its name without extension is `a.b`.
                    string[] files = (string[])GetFilesByPattern(Directory, string.Format("{0}.*", origNameBase));
                    foreach (string fileName in files)
                    {
                        // The main file was already moved above, so a match on its old path is
                        // skipped.
                        if (string.Compare(fileName, origName, true) == 0)
                            continue;
                        if (string.Compare(Path.GetFileNameWithoutExtension(fileName), origNameBase, true) != 0)
                            continue;

                        string extension = Path.GetExtension(fileName);
                        // For new base `b`, the sibling `a.readme` becomes `b.readme` in the same
                        // directory.
                        string newName = Path.ChangeExtension(Path.Combine(Directory, newNameBase), extension);
                        File.Move(fileName, newName);
                    }
                }
            }
            /// <summary>
            /// The default template returns fixed text. Other templates return whatever was loaded
            /// from, or last written to, the `.readme` file.
            /// </summary>
            public string Description
            {
                get
                {
                    if (IsDefault)
                        return "Default template";

                    return _Description;
                }
                set
                {
                    _Description = value;

                    // The sidecar path comes from the current FileName. Any existing sidecar is
                    // deleted and then rewritten in UTF-16.
                    string fileName = Path.Combine(Directory, FileName);
                    string readme = Path.ChangeExtension(fileName, DescriptionExtension);
                    if (File.Exists(readme))
                        File.Delete(readme);
                    File.WriteAllText(readme, _Description, Encoding.Unicode);           
                }
            }
            /// <summary>
            /// The field is updated first, then every file in the old directory that matches
            /// `&lt;base name&gt;.*` is moved to the new one. This keeps the template file and its
            /// `.readme` together.
            /// </summary>
            public string Directory
            {
                get
                {
                    return _Directory;
                }
                set
                {
                    string oldDirectory = _Directory;
                    _Directory = value;

                    // Unlike the FileName setter, this has no base-name filter, so a file such as
                    // `a.b.txt` also moves along with `a.txt`.
                    string[] files = System.IO.Directory.GetFiles(oldDirectory, string.Format("{0}.*", Path.GetFileNameWithoutExtension(FileName)));
                    foreach (string file in files)
                    {
                        string fileName = Path.GetFileName(file);
                        string newFile = Path.Combine(_Directory, fileName);
                        File.Move(file, newFile);
                    }
                }
            }
            /// <summary>
            /// Returns null while either the directory or the file name is missing, for example for
            /// a template not yet saved.
            /// </summary>
            public string FullFileName
            {
                get
                {
                    if (string.IsNullOrEmpty(Directory) || string.IsNullOrEmpty(FileName))
                        return null;

                    return Path.Combine(Directory, FileName);
                }
            }

            /// <summary>
            /// Thin wrappers over Path, File and Directory that take and return `object` and cast
            /// to string.
            /// </summary>
            internal static object GetFileExtension(object path)
            {
                return Path.GetExtension((string)path);
            }
            internal static object CombinePaths(object path1, object path2)
            {
                return Path.Combine((string)path1, (string)path2);
            }
            internal static bool FileExists(object path)
            {
                return File.Exists((string)path);
            }
            internal static void MoveFile(object source, object destination)
            {
                File.Move((string)source, (string)destination);
            }
            internal static object ChangeFileExtension(object path, object extension)
            {
                return Path.ChangeExtension((string)path, (string)extension);
            }
            internal static object GetFilesByPattern(object path, object searchPattern)
            {
                return System.IO.Directory.GetFiles((string)path, (string)searchPattern);
            }
        }
        #endregion
        #region FolderNode
        /// <summary>
        /// A TreeList node that stands for a directory. Its path is derived from its ancestors, and
        /// renaming it renames the directory on disk.
        /// </summary>
        private class FolderNode : TreeListNode
        {
            private string nodeName;
            /// <summary>
            /// Creates a node with id 0 and no owner collection.
            /// </summary>
            public FolderNode() : base(0, (TreeListNodes)null)
            {
            }
            public FolderNode(int id, TreeListNodes owner) : base(id, owner)
            {
            }
            public FolderNode(int id, TreeListNodes owner, object tag) : base(id, owner)
            {
                Tag = tag;
            }

            /// <summary>
            /// The column can be given as a TreeListColumn, a column index or a field name. Any
            /// other key type yields null.
            /// </summary>
            private TreeListColumn GetColumn(object columnKey)
            {
                TreeListColumn column = null;
                if (columnKey is TreeListColumn)
                {
                    column = (TreeListColumn)columnKey;
                }
                else if (columnKey is int)
                {
                    column = base.TreeList.Columns[(int)columnKey];
                }
                else if (columnKey is string)
                {
                    column = base.TreeList.Columns[(string)columnKey];
                }
                return column;
            }
            /// <summary>
            /// Only the column whose field name is `Name` shows text. Unknown keys and other
            /// columns show an empty string.
            /// </summary>
            public override object GetValue(object columnKey)
            {
                TreeListColumn column = GetColumn(columnKey);
                if (column == null)
                    return string.Empty;

                if (column.FieldName == "Name")
                    return Name;

                return string.Empty;
            }
            /// <summary>
            /// The getter always returns -1 whatever was set, so folder nodes show no image. The
            /// setter still stores the value in the base node.
            /// </summary>
            public override int ImageIndex
            {
                get
                {
                    return -1;
                }
                set
                {
                    base.ImageIndex = value;
                }
            }
            /// <summary>
            /// Mirrors ImageIndex, so the selected image is also -1.
            /// </summary>
            public override int SelectImageIndex
            {
                get
                {
                    return ImageIndex;
                }
                set
                {
                    base.SelectImageIndex = value;
                }
            }
            /// <summary>
            /// An empty name throws. A node with no parent folder, or whose parent has no path yet,
            /// only stores the name. Otherwise the directory is moved: with parent path `X`,
            /// renaming `a` to `b` moves `X\a` to `X\b`.
            /// </summary>
            public virtual string Name
            {
                get
                {
                    return nodeName;
                }
                set
                {
                    if (nodeName == value)
                        return;
                    if (string.IsNullOrEmpty(value))
                        throw new Exception("Name cannot be empty.");

                    FolderNode parent = GetParentNode(this) as FolderNode;
                    if (parent == null)
                    {
                        nodeName = value;
                        return;
                    }
                    string parentPath = parent.FullPath;
                    if (string.IsNullOrEmpty(parentPath))
                    {
                        nodeName = value;
                        return;
                    }
                    string oldPath = Path.Combine(parentPath, nodeName);
                    string newPath = (string)CombineNodePaths(parentPath, value);
                    // A change that only alters case, such as `a` to `A`, gives paths that are
                    // equal ignoring case, so the existence check is skipped and the move goes
                    // ahead.
                    if (string.Compare(oldPath, newPath, true) != 0 && Directory.Exists(newPath))
                        throw new Exception("Directory already exists. Please select another name.");
                    Directory.Move(oldPath, newPath);
                    nodeName = value;
                }
            }
            /// <summary>
            /// Sets the name without the empty check and without touching the disk.
            /// </summary>
            public void SetRawName(string name)
            {
                nodeName = name;
            }
            /// <summary>
            /// Resolved recursively through the parent's FullPath. A node without a FolderNode
            /// parent has no parent path.
            /// </summary>
            public virtual string ParentPath
            {
                get
                {
                    FolderNode parent = ((TreeListNode)this).ParentNode as FolderNode;
                    if (parent == null)
                        return null;

                    return (string)GetFullPathOf(parent);
                }
            }
            /// <summary>
            /// Returns null whenever the parent path is empty, so a chain of plain folder nodes
            /// only gets real paths under a node that supplies its own FullPath. Under a root whose
            /// path is `X`, child `a` is `X\a` and grandchild `b` is `X\a\b`.
            /// </summary>
            public virtual string FullPath
            {
                get
                {
                    string parentPath = ParentPath;
                    if (string.IsNullOrEmpty(parentPath))
                        return null;

                    return Path.Combine(parentPath, Name);
                }
            }

            internal static void SetNodeTag(object node, object tag)
            {
                ((TreeListNode)node).Tag = tag;
            }
            internal static void SetNodeImageIndex(object node, int imageIndex)
            {
                ((TreeListNode)node).ImageIndex = imageIndex;
            }
            internal static void SetNodeSelectImageIndex(object node, int imageIndex)
            {
                ((TreeListNode)node).SelectImageIndex = imageIndex;
            }
            internal static object GetParentNode(object node)
            {
                return ((TreeListNode)node).ParentNode;
            }
            internal static object CombineNodePaths(object path1, object path2)
            {
                return Path.Combine((string)path1, (string)path2);
            }
            internal static int CompareStrings(object strA, object strB, bool ignoreCase)
            {
                return string.Compare((string)strA, (string)strB, ignoreCase);
            }
            internal static object GetFullPathOf(object node)
            {
                return ((TemplatesForm.FolderNode)node).FullPath;
            }
        }
        #endregion
        #region DefaultTemplateNode
        /// <summary>
        /// A root folder node whose name is always DefaultTemplatesFolder and whose full path is
        /// assigned from outside. Assigning Name is ignored, so no directory is ever renamed
        /// through it.
        /// </summary>
        private class DefaultTemplateNode : FolderNode
        {
            /// <summary>
            /// Stays null until SetFullPath is called. Until then every descendant's FullPath also
            /// resolves to null.
            /// </summary>
            private string fullPathOverride;
            public DefaultTemplateNode(int id, TreeListNodes owner) : base(id, owner)
            {
            }
            public DefaultTemplateNode(int id, TreeListNodes owner, object tag) : base(id, owner, tag)
            {
            }
            public override string Name
            {
                get
                {
                    return DefaultTemplatesFolder;
                }
                set
                {
                }
            }
            /// <summary>
            /// Has no parent path even if the node is placed under another folder node.
            /// </summary>
            public override string ParentPath
            {
                get
                {
                    return null;
                }
            }
            public override string FullPath
            {
                get
                {
                    return fullPathOverride;
                }
            }
            public void SetFullPath(string fullPath)
            {
                fullPathOverride = fullPath;
            }
        }
        #endregion

        #region TemplateEventArgs
        /// <summary>
        /// A plain carrier of template location values. None of its properties is derived from or
        /// checked against another, so the sender must fill each one consistently.
        /// </summary>
        public class TemplateEventArgs : EventArgs
        {
            private string nameValue;
            private string fileNameValue;
            private string directoryValue;
            private string fullPathValue;
            private string fullFileNameValue;
            public string Name
            {
                get
                {
                    return nameValue;
                }
                set
                {
                    nameValue = value;
                }
            }
            public string FileName
            {
                get
                {
                    return fileNameValue;
                }
                set
                {
                    fileNameValue = value;
                }
            }
            public string Directory
            {
                get
                {
                    return directoryValue;
                }
                set
                {
                    directoryValue = value;
                }
            }
            public string FullPath
            {
                get
                {
                    return fullPathValue;
                }
                set
                {
                    fullPathValue = value;
                }
            }
            public string FullFileName
            {
                get
                {
                    return fullFileNameValue;
                }
                set
                {
                    fullFileNameValue = value;
                }
            }
        }
        #endregion
        #region DirectoryNameComparer
        /// <summary>
        /// Sorts directories by name, with null entries placed before non-null ones.
        /// </summary>
        private class DirectoryNameComparer : IComparer<DirectoryInfo>
        {
            /// <summary>
            /// Two nulls compare equal. Two non-null entries are compared by passing both names to
            /// StringLogicalComparer.Compare.
            /// </summary>
            public int Compare(DirectoryInfo x, DirectoryInfo y)
            {
                if (x == null)
                {
                    if (y == null)
                        return 0;
                    else
                        return -1;
                }
                else
                {
                    if (y == null)
                        return 1;
                    else 
                        return DordaTro.Common.StringLogicalComparer.Compare(x.Name, (string)GetFileSystemName(y));
                }
            }

            /// <summary>
            /// Casts to FileSystemInfo, so it works for both files and directories.
            /// </summary>
            internal static object GetFileSystemName(object info)
            {
                return ((FileSystemInfo)info).Name;
            }
        }
        #endregion
    }
}
