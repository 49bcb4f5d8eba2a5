/*
 * Defines the tree nodes for projects and project files in the solution explorer. Each node casts
 * its wrapped Object to its own type, puts the item's name on the clipboard-style data object when
 * dragged, and reports an image index. Saving a project node replaces the project's file list with
 * the given list and writes the project. File nodes find their icon and child-display setting by
 * searching the controls that contain the tree.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DordaTro.Dialogs;
using DordaTro.Plugins.Base;
using Contracts;

#endregion

namespace DordaTro.SqlPythia.Editors.Shared.DockControls
{
    public partial class SolutionExplorer : DevExpress.XtraEditors.XtraUserControl, INodeImageProvider
    {
        #region ProjectNode

        private class ProjectNode : ObjectPathNode
        {
            public ProjectNode(Project project, string path)
                : base(project, path)
            {
            }

            public Project Project
            {
                get { return (Project) Object; }
            }

            public override void SetDragObject(DataObject data)
            {
                data.SetText(Project.Name);
            }

            public override int ImageIndex
            {
                get { return 0; }
            }

            public void LoadFromFile()
            {
                Project.Initialize();
            }

            public void SaveToFile(List<ProjectFile> projectFiles)
            {
                // Returns without changing anything when the node wraps no project.
                if (Project == null) return;

                // Clearing before AddRange makes the saved list exactly the passed files, with no
                // leftover or duplicate entries.
                Project.Files.Clear();
                Project.Files.AddRange(projectFiles);
                Project.SaveToFile();
            }
        }

        #endregion

        #region ProjectFileNode

        internal class ProjectFileNode : ObjectPathNode
        {
            private bool? hasChilds;
            /// <summary>
            /// Minus one marks an icon not yet looked up; any value from GetImageIndex, including
            /// its fallback 2, is stored and reused.
            /// </summary>
            private int _ImageIndex = -1;

            public ProjectFile File
            {
                get { return (ProjectFile) Object; }
            }

            public override void SetDragObject(DataObject data)
            {
                data.SetText(File.Name);
            }

            public override int ImageIndex
            {
                get
                {
                    if (_ImageIndex < 0)
                    {
                        // Lookup runs only with a template name; a file without one keeps -1, so
                        // the getter returns 2 and retries on each read.
                        if (File != null && !string.IsNullOrEmpty(File.TemplateName))
                            _ImageIndex = GetImageIndex(File.TemplateName);
                    }

                    if (_ImageIndex < 0)
                        return 2;

                    return _ImageIndex;
                }
                set { _ImageIndex = value; }
            }

            public override bool HasChilds
            {
                get
                {
                    if (base.HasChilds)
                        return true;

                    // Null means children were never counted; the first read builds the child
                    // nodes once and caches whether any exist.
                    if (hasChilds == null)
                    {
                        InitChildNodes();
                        hasChilds = ChildNodes.Count > 0;
                        return hasChilds.Value;
                    }

                    return hasChilds.Value;
                }
            }

            private int GetImageIndex(string templateName)
            {
                if (TreeNode == null)
                    return 2;

                Control control = TreeNode.TreeList;

                // Walks from the tree list through parent controls, and the first one implementing
                // INodeImageProvider gives the index; running out of parents gives 2.
                while (control != null)
                {
                    if (control is INodeImageProvider)
                        return ((INodeImageProvider) control).GetImageIndex(templateName);
                    control = control.Parent;
                }
                return 2;
            }

            private bool ShowChildNodes()
            {
                if (TreeNode == null)
                    return false;

                Control control = TreeNode.TreeList;

                // Same outward search as GetImageIndex, returning false when no node is attached
                // or no container implements INodeImageProvider.
                while (control != null)
                {
                    if (control is INodeImageProvider)
                        return ((INodeImageProvider) control).ShowChildNodes;
                    control = control.Parent;
                }
                return false;
            }
        }

        #endregion
    }
}
