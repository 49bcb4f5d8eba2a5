using System;
using System.Windows.Forms;

using ObjectPathNode = DordaTro.Dialogs.ObjectPathNode;

using DordaTro.Plugins.Base;

namespace DordaTro.SqlPythia.Compiler
{
    public partial class CompilerForm : DordaTro.Dialogs.BaseForm
    {
        /// <summary>
        /// Tree node for a Project. Dragging it yields the project name, and it always shows image
        /// 0.
        /// </summary>
        class ProjectNode : ObjectPathNode
        {
            public Project Project
            {
                // The cast throws if the wrapped object is not a Project.
                get { return (Project)(this.Object); }
            }

            public override void SetDragObject(DataObject data)
            {
                data.SetText(this.Project.Name);
            }

            public override int ImageIndex
            {
                get
                {
                    return (0);
                }
            }
        }
        internal partial class ProjectFileNode : ObjectPathNode
        {
            #region Destructor
            /// <summary>
            /// The finalizer detaches the state-change handler. A new delegate built from the same
            /// method and instance matches the one added, so -= removes it.
            /// </summary>
            ~ProjectFileNode()
            {
                // This uses 'as' rather than a cast so that the finalizer does not throw on a
                // missing or foreign object.
                ProjectFile file = this.Object as ProjectFile;

                // de-reference the event handler
                if (file != null && file.Template != null)
                    file.Template.StateChanged -= new EventHandler<TaskStateChangedEventArgs>(Template_StateChanged);
            }
            #endregion

            public ProjectFile File
            {
                get { return ((ProjectFile)(this.Object)); }
            }

            /// <summary>
            /// Return the drag data of the node.
            /// </summary>
            /// <param name="data">The drag and drop data.</param>
            public override void SetDragObject(DataObject data)
            {
                // return the name of the project file
                data.SetText((string)(this.File.Name));
            }

            /// <summary>
            /// Unlike ProjectNode, the index is settable and stored per node.
            /// </summary>
            public override int ImageIndex
            {
                get
                {
                    return (_ImageIndex);
                }
                set
                { 
                    // set the private value of the image index
                    this._ImageIndex = value;
                }
            }

            /// <summary>
            /// The template name is ignored, so every template gets the stored index.
            /// </summary>
            private int GetImageIndex(string templateName)
            {
                // return the image index of the node
                return (this._ImageIndex);
            }

            /// <summary>
            /// Repaints only while the node is attached to a TreeList. The owning form's selection
            /// is then refreshed too.
            /// </summary>
            private void InvalidateNode()
            {
                // if the node is visible on treelist
                if (this.TreeNode != null && this.TreeNode.TreeList != null)
                {
                    // invalidate the current node
                    this.TreeNode.TreeList.InvalidateNode(this.TreeNode);

                    // get the parent form of the node
                    CompilerForm form = this.TreeNode.TreeList.FindForm() as CompilerForm;
                    // FindForm gives null when the list is not hosted in a CompilerForm.
                    if (form != null)
                    {
                        // invalidate the selection of the form
                        form.InvalidateSelection();
                    }
                }
            }

            /// <summary>
            /// Consumes Template.StateChanged event to invalidate the treelist row.
            /// </summary>
            /// <param name="sender">void objet sender.</param>
            /// <param name="e">void objet TaskStateChangedEventArgs.</param>
            private void Template_StateChanged(object sender, TaskStateChangedEventArgs e)
            {
                // test if the node is visible on treelist
                if (this.TreeNode != null && this.TreeNode.TreeList != null && this.TreeNode.TreeList.IsHandleCreated)
                {
                    // invalidate the node on the control's thread
                    this.TreeNode.TreeList.Invoke(_InvalidateNodeDelegate);
                }
            }
        }
    }
}
