/*
 * Edits the task list of a project's template in a dialog, working on copies so the template
 * itself stays unchanged until the user confirms. The constructor wraps each template task, or
 * each new task made from the template's descriptors, in a TaskHolder and places it in the binding
 * source that feeds the read-only task grid. The property grid edits whichever task is current.
 * The remove and move buttons reorder the binding source, and button states are recomputed after
 * each change. Only a close with OK writes the bound tasks back to the template, in list order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraVerticalGrid.Rows;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;

using Task = DordaTro.Plugins.Base.Task;

namespace DordaTro.Plugins.Base.Forms
    {
    public partial class TasksEditor : BaseForm
        {
        /// <summary>
        /// May be null, as may its Template. Each method that reads the template checks both,
        /// except btnTaskAdd_ItemClick: its items exist only when InitializeTaskAddPopup found
        /// both.
        /// </summary>
        private BaseProjectFile _Project;

        public TasksEditor(BaseProjectFile file)
            {
            InitializeComponent();
            _Project = file;
            // Tasks are loaded before the property grid and buttons are refreshed, so both see the
            // first loaded task as current.
            LoadTasks();
            // Mono's BindingSource raises no CurrentChanged for the first item added, so the
            // property grid is filled for the current task here as well.
            bindingSourceTasks_CurrentChanged(this, EventArgs.Empty);
            InitializeTaskAddPopup();
            UpdateTaskToolButtonsVisibility();
            }

        /// <summary>
        /// Fill the task list with copies of the template's tasks. 
        /// </summary>
        private void LoadTasks()
            {
            if(_Project == null)
                {
                return;
                }
            if(_Project.Template == null)
                {
                return;
                }
            foreach(Task task in _Project.Template.Tasks)
                {
                // Cloning means edits made in the property grid touch only the copy; a Cancel
                // close drops every copy and leaves the template as it was.
                Task copy = (Task)task.Clone();
                copy.Template = _Project.Template;
                _bndTasks.Add(new TaskHolder(copy));
                }
            }

        private void btnTaskAdd_ItemClick(object sender,ItemClickEventArgs e)
            {
            // Only popup items built in InitializeTaskAddPopup carry a TaskDescriptor in Tag; an
            // item without one does nothing.
            TaskDescriptor taskDescriptor = e.Item.Tag as TaskDescriptor;
            if(taskDescriptor == null)
                {
                return;
                }
            // Create new task 
            Task task = taskDescriptor.CreateTask();
            if(task == null)
                {
                InfoBox.Show(this,"Error","Cannot create requested task.","Requested task is not created.",InfoBoxIcon.Error,InfoBoxButtons.OK);
                return;
                }
            task.Template = _Project.Template;
            // Add to the bindings. 
            int index = _bndTasks.Add(new TaskHolder(task));
            _bndTasks.Position = index;
            // On Mono the first task added raises no CurrentChanged (see the constructor).
            bindingSourceTasks_CurrentChanged(this, EventArgs.Empty);
            // Update buttons. 
            UpdateTaskToolButtonsVisibility();
            }

        private void InitializeTaskAddPopup()
            {
            if (_Project == null)
                {
                return;
                }
            if(_Project.Template == null)
                {
                return;
                }
            // List all possible task types. 
            IList<TaskDescriptor> tasks = _Project.Template.ListTaskDescriptors();
            foreach(TaskDescriptor fileOperationDescriptor in tasks)
                {
                // Each descriptor gets its own item, registered with the bar manager and listed in
                // the Add drop-down. Its Tag carries the descriptor that btnTaskAdd_ItemClick
                // reads.
                BarButtonItem barButtonItem = new BarButtonItem(_BarManager,fileOperationDescriptor.Name);
                barButtonItem.Tag = fileOperationDescriptor;
                barButtonItem.ItemClick += new ItemClickEventHandler(btnTaskAdd_ItemClick);
                _BarManager.Items.Add(barButtonItem);
                // Add to popup menu. 
                popupTasks.AddItem(barButtonItem);
                }
            }

        private void TasksEditor_FormClosing(object sender,FormClosingEventArgs e)
            {
            if(DialogResult != DialogResult.OK)
                {
                return;
                }
            if (_Project == null)
                {
                return;
                }
            if (_Project.Template == null)
                {
                return;
                }
            // The template's list is rebuilt from scratch in binding order, so reordering in the
            // dialog becomes the template's order. An empty bound list leaves the template with no
            // tasks.
            _Project.Template.Tasks.Clear();
            foreach(TaskHolder th in _bndTasks)
                {
                _Project.Template.Tasks.Add(th.Task);
                }
            }

        private void btnTaskRemove_ItemClick(object sender,ItemClickEventArgs e)
            {
            TaskHolder fo = (TaskHolder)_bndTasks.Current;
            if(fo == null)
                {
                return;
                }
            Task operation = fo.Task;
            // A holder without a task stays in the list; only the button states are refreshed.
            if(operation == null)
                {
                UpdateTaskToolButtonsVisibility();
                return;
                }
            _bndTasks.Remove(fo);
            UpdateTaskToolButtonsVisibility();
            }

        private void btnTaskMoveLeft_ItemClick(object sender,ItemClickEventArgs e)
            {
            TaskHolder th = (TaskHolder)_bndTasks.Current;
            if(th == null)
                {
                return;
                }
            Task task = th.Task;
            if(task == null)
                {
                return;
                }
            // Index 0 has nothing to its left. With [A,B,C] and B current, index is 1; removing
            // gives [A,C] and inserting at 0 gives [B,A,C].
            int index = _bndTasks.IndexOf(th);
            if(index <= 0)
                {
                UpdateTaskToolButtonsVisibility();
                return;
                }
            // RemoveCurrent removes th itself, because th was read from Current.
            _bndTasks.RemoveCurrent();
            _bndTasks.Insert(index - 1,th);
            // Update buttons. 
            UpdateTaskToolButtonsVisibility();
            }

        private void btnTaskMoveRight_ItemClick(object sender,ItemClickEventArgs e)
            {
            TaskHolder th = (TaskHolder)_bndTasks.Current;
            if(th == null)
                {
                return;
                }
            Task task = th.Task;
            if(task == null)
                {
                return;
                }
            int index = _bndTasks.IndexOf(th);
            // The last item has nothing to its right. With [A,B,C] and A current, removing gives
            // [B,C] and inserting at 1 gives [B,A,C].
            if(index >= _bndTasks.Count - 1)
                {
                UpdateTaskToolButtonsVisibility();
                return;
                }
            _bndTasks.RemoveCurrent();
            _bndTasks.Insert(index + 1,th);
            // Update buttons. 
            UpdateTaskToolButtonsVisibility();
            }

        private void bindingSourceTasks_CurrentChanged(object sender,EventArgs e)
            {
            // Clearing the selection first means a missing current holder or task leaves the grid
            // empty instead of still showing the previous task.
            propertyGridTask.SelectedObject = null;
            TaskHolder th = (TaskHolder)_bndTasks.Current;
            if(th == null)
                {
                return;
                }
            Task task = th.Task;
            if(task == null)
                {
                return;
                }
            propertyGridTask.SelectedObject = task;
            // Update buttons. 
            UpdateTaskToolButtonsVisibility();
            }

        /// <summary>
        /// Enable or disable task tool buttons. 
        /// </summary>
        private void UpdateTaskToolButtonsVisibility()
            {
            // With three tasks at Position 0, Remove and Move right are enabled and Move left is
            // not. At Position 2, Move right is disabled. With one task, both moves are off.
            bool enableMenu = _bndTasks.Current != null;
            btnTaskRemove.Enabled = enableMenu;
            btnTaskMoveLeft.Enabled = enableMenu && _bndTasks.Position > 0;
            btnTaskMoveRight.Enabled = enableMenu && _bndTasks.Position < (_bndTasks.Count - 1);
            }

        private partial class TaskHolder
            {
            /// <summary>
            /// Wraps a task so the grid rows can bind to it by the field names Name and
            /// Description.
            /// </summary>
            private Task _Task;

            public TaskHolder(Task task)
                {
                _Task = task;
                }

            public Task Task
                {
                get
                    {
                    return _Task;
                    }
                }

            /// <summary>
            /// The setter is empty, so writes through the holder are discarded. Name and
            /// Description are changed only through the property grid on the wrapped Task.
            /// </summary>
            public string Name
                {
                get
                    {
                    return _Task.Name;
                    }
                set
                    {
                    }
                }

            public string Description
                {
                get
                    {
                    return _Task.Description;
                    }
                set
                    {
                    }
                }
            }
        }
    }
