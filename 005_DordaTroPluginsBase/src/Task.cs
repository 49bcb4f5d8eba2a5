/*
 * Defines the base task kept by an ItemTemplate: it holds a name, a priority, a state, a progress
 * value, messages and data tables, and raises StateChanged and ProgressChanged when state or
 * progress actually change. When the owner is set through IOwnedType, the task subscribes that
 * template's Task_StateChanged handler, so the template hears of state changes. The execution
 * steps PrepareToExecute, Execute and CleanupExecuteState all clear messages and tables in the
 * base class. Clone builds a new instance of the runtime type and copies values into it through
 * Assign. CreateConnection picks a database provider from the project first, then from the
 * solution.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Threading;
using System.ComponentModel;

using DordaTro.Common;
using DordaTro.DataStorage;

namespace DordaTro.Plugins.Base
{
    [XmlStorageType]
    public class Task : IOwnedType<ItemTemplate>, ICloneable
    {
        private string _TaskName;
        private ItemTemplate _Template;
        private TaskMessageCollection _Messages;
        private List<DataTable> _Tables;

        private TaskState _State;
        private int _Progress;
        /// <summary>
        /// Starts at 50, inside the 1 to 100 range that the Priority setter enforces.
        /// </summary>
        private int _Priority = 50;
        /// <summary>
        /// Static, so a single lock object is shared by every Task instance.
        /// </summary>
        public static readonly object LockObject = new object();

        /// <summary>
        /// Backing delegate for StateChanged; the custom accessors update it without a lock.
        /// </summary>
        private EventHandler<TaskStateChangedEventArgs> StateChanged_Instance;
        public event EventHandler<TaskStateChangedEventArgs> StateChanged
        {
            add
			{ 
				EventHandler<TaskStateChangedEventArgs> copyOfHandler;
				EventHandler<TaskStateChangedEventArgs> previousState;
				// Reads the current delegate, builds the combined one, and installs it only if the
				// field still holds what was read; if another thread changed it in between,
				// CompareExchange returns the other value and the loop retries with fresh data.
				do 
				{ 
                    copyOfHandler = StateChanged_Instance;
                    EventHandler<TaskStateChangedEventArgs> expectedValue;
                    expectedValue = (EventHandler<TaskStateChangedEventArgs>)Delegate.Combine(copyOfHandler,value);
					previousState = System.Threading.Interlocked.CompareExchange(ref StateChanged_Instance,expectedValue,copyOfHandler);
				} 
				while (previousState != copyOfHandler);
			} 
			remove
			{ 
				EventHandler<TaskStateChangedEventArgs> copyOfHandler;
				EventHandler<TaskStateChangedEventArgs> previousState;
				do 
				{ 
                    copyOfHandler = StateChanged_Instance;
                    EventHandler<TaskStateChangedEventArgs> expectedValue;
                    expectedValue = (EventHandler<TaskStateChangedEventArgs>)Delegate.Remove(copyOfHandler,value);
					previousState = System.Threading.Interlocked.CompareExchange(ref StateChanged_Instance,expectedValue,copyOfHandler);
				} 
				while (previousState != copyOfHandler);
			} 
        }
        
        private EventHandler<TaskProgressChangedEventArgs> ProgressChanged_Instance;
        public event EventHandler<TaskProgressChangedEventArgs> ProgressChanged
        {
            add
			{ 
				EventHandler<TaskProgressChangedEventArgs> copyOfHandler;
				EventHandler<TaskProgressChangedEventArgs> previousState;
				// Same compare-and-swap retry loop as StateChanged, applied to the progress
				// delegate.
				do 
				{ 
                    copyOfHandler = ProgressChanged_Instance;
                    EventHandler<TaskProgressChangedEventArgs> expectedValue;
                    expectedValue = (EventHandler<TaskProgressChangedEventArgs>)Delegate.Combine(copyOfHandler,value);
					previousState = System.Threading.Interlocked.CompareExchange(ref ProgressChanged_Instance,expectedValue,copyOfHandler);
				} 
				while (previousState != copyOfHandler);
			} 
			remove
			{ 
				EventHandler<TaskProgressChangedEventArgs> copyOfHandler;
				EventHandler<TaskProgressChangedEventArgs> previousState;
				do 
				{ 
                    copyOfHandler = ProgressChanged_Instance;
                    EventHandler<TaskProgressChangedEventArgs> expectedValue;
                    expectedValue = (EventHandler<TaskProgressChangedEventArgs>)Delegate.Remove(copyOfHandler,value);
					previousState = System.Threading.Interlocked.CompareExchange(ref ProgressChanged_Instance,expectedValue,copyOfHandler);
				} 
				while (previousState != copyOfHandler);
			} 
        }

        public Task()
        {
            // The message collection gets this task as an argument when it is created.
            _Messages = new TaskMessageCollection(this);
            _Tables = new List<DataTable>();
        }

        ~Task()
        {
            // Runs the null-context overload, so an override of CleanupExecuteState must accept a
            // null context when it is called from finalization.
            CleanupExecuteState();
        }

        #region IOwnedType<ItemTemplate> Members

        [Browsable(false)]
        ItemTemplate IOwnedType<ItemTemplate>.Owner
        {
            get
            {
                return _Template;
            }
            set
            {
                // Unsubscribes the previous owner's handler before replacing it. A task moved to
                // another template then notifies only the new one, and setting null detaches it
                // completely.
                bool assigned = (_Template != null); 
                if (assigned) {
                    StateChanged -= new EventHandler<TaskStateChangedEventArgs>(_Template.Task_StateChanged);
                }

                _Template = value;

                if (_Template != null) { 
                    StateChanged += new EventHandler<TaskStateChangedEventArgs>(_Template.Task_StateChanged);
                }
            }
        }
        #endregion

        [Browsable(false)]
        public ItemTemplate Template
        {
            get { return _Template; }
            // Assigns directly and does not touch the StateChanged subscription, unlike the
            // IOwnedType.Owner setter.
            internal set { _Template = value; }
        }

        [Browsable(false)]
        public virtual string Name
        {
            get { return string.Empty; }
        }

        [Browsable(false)]
        public virtual string Description
        {
            get { return string.Empty; }
        }
        
        [Browsable(false)]
        public TaskMessageCollection Messages
        {
            get { return _Messages; }
        }

        [Browsable(false)]
        public List<DataTable> Tables
        {
            get { return _Tables; }
        }

        protected virtual void FireStateChanged(TaskState oldState, TaskState newState)
        {
            // Handlers run synchronously on the thread that changed the state.
            if (StateChanged_Instance != null) {
                StateChanged_Instance(this, new TaskStateChangedEventArgs(oldState, newState));
            }
        }

        /// <summary>
        /// It is required to update attached to Task elements.
        /// </summary>
        public void NotifyStateChanged()
        {
            // Passes the current state as both old and new value, so listeners refresh even though
            // nothing changed; the State setter would suppress this because it fires only on a
            // difference.
            FireStateChanged(State, State);
        }

        [Browsable(false)]
        public virtual TaskState State
        {
            get 
            { 
                return _State; 
            }
            set 
            {
                // Assigning the same state again raises no event.
                if (_State != value) {
                    TaskState oldState = default(TaskState);
                    oldState = _State;
                    _State = value;

                    FireStateChanged(oldState, _State);
                }
            }
        }

        protected virtual void FireProgressChanged(int oldProgress, int newProgress)
        {
            if (ProgressChanged_Instance != null) {
                ProgressChanged_Instance(this, new TaskProgressChangedEventArgs(oldProgress, newProgress));
            }
        }

        [Browsable(false)]
        public virtual int Progress {	
            get { return _Progress; }
            set { 
                int oldProgress = default(int);
                // No range check is made. For example, setting 40 when the value is 40 fires
                // nothing, and setting 60 then fires with the pair (40, 60).
                if (_Progress != value) { 
                    oldProgress = _Progress;
                    _Progress = value; 

                    if (_Progress != oldProgress) {
                        FireProgressChanged(oldProgress, _Progress); 
                    }
                }
            }
        }

        [DisplayName("Task name"), ParenthesizePropertyName]
        [XmlStorageProperty]
        public virtual string TaskName {
            get { return _TaskName; }
            set { _TaskName = value; } 
        }

        [Category("Execution")]
        [XmlStorageProperty]
        public virtual int Priority {
            get { return _Priority; }
            set {
                // Values from 1 to 100 inclusive are accepted; 0 or 101 throws and the stored
                // priority stays unchanged.
                if (value < 1) {
                    throw new ArgumentException("Task priority must be between 1 and 100.");
                }
                if (value > 100) {
                    throw new ArgumentException("Task priority must be between 1 and 100.");
                }
                _Priority = value; 
            } 
        }

        [Browsable(false)]
        public virtual object BuildState {
            // Forwards to the template's build state, so every task of one template sees the same
            // object; reading gives null when there is no template.
            get { return _Template !=  null ? _Template.BuildState : null; }
            set { 
                if (_Template == null) {
                    throw new Exception("Build state is not available without project file."); 
                }
                _Template.BuildState = value; 
            }
        }

        [Browsable(false)]
        public virtual string FileName {
            // Null when there is no template or when the template has no file.
            get { return _Template != null && _Template.File != null ? _Template.File.GetFullPath() : null; }
        }

        [Browsable(false)]
        public string ErrorMessage
        {
            get
            {
                // Joins only error-kind messages, with CRLF between them and no trailing
                // separator; other kinds are skipped. For errors "A" and "B" the result is
                // "A\r\nB", and with no errors it is an empty string.
                StringBuilder retval = new StringBuilder();
                foreach (TaskMessage messge in _Messages)
                {
                    if (messge.Kind == TaskMessage.MessageKind.Error)
                    {
                        if (retval.Length > 0)
                        {
                            retval.Append("\r\n");
                        }

                        retval.Append(messge.Message);
                    }
                }
                return retval.ToString();
            }
        }

        /// <summary>
        /// The base implementation only drops messages and tables left from an earlier run.
        /// </summary>
        public virtual void PrepareToExecute(TaskExecutionContext context)
        {
            CleanupExecuteState(context);
        }

        public virtual void Execute(TaskExecutionContext context)
        {
            // The base Execute performs no work beyond the reset; subclasses supply the actual
            // behaviour.
            CleanupExecuteState(context);
        }

        public void CleanupExecuteState()
        {
            this.CleanupExecuteState(null);
        }

        public virtual void CleanupExecuteState(TaskExecutionContext context)
        {
            this._Messages.Clear();
            this._Tables.Clear();
        }

        public object Clone()
        {
            Type type = this.GetType();

            // Needs a parameterless constructor on the runtime type; Assign is virtual, so
            // subclasses can copy their own fields into the clone.
            Task retval = (Task)Activator.CreateInstance(type);
            retval.Assign(this);
            return retval;
        }

        public virtual void Assign(Task task)
        {
            // The template reference is shared, not copied. State is set directly, so no
            // StateChanged event fires. Event handlers are not copied.
            this._Template = task._Template;
            this._State = task._State;
            this._TaskName = task._TaskName;
            this._Priority = task._Priority;

            // Messages are cloned one by one so the copy does not share entries with the source.
            // Tables are emptied rather than copied, and Progress keeps its current value.
            _Messages.Clear();

            foreach(TaskMessage message in task.Messages) {
                _Messages.Add((TaskMessage)message.Clone());
            }

            this._Tables.Clear();
        }

        /// <summary>
        /// Should create connect but not open it.
        /// </summary>
        public virtual DbConnection CreateConnection()
        {
            // Walks template, file, project and solution in that order, and returns null at the
            // first link that is missing.
            Solution solution;

            if (_Template == null) { 
                return null; 
            }
            
            if (_Template.File == null) {
                return null;
			}
            
			Project project = _Template.File != null ? _Template.File.Project : null;
            if (project == null) {
                return null; 
            }

            // A provider set on the project wins, and it is paired with the project's own
            // connection string. If the project provider is empty and the solution has one, the
            // solution's provider and connection string are used instead.
            if (!string.IsNullOrEmpty(project.Provider)) {
                return Utils.CreateDbConnection(project.Provider, project.ConnectionString);
            }

            solution = project.Solution;
            if (solution == null) {
                return null;
            }

            if (!string.IsNullOrEmpty(solution.Provider)) {
                return Utils.CreateDbConnection(solution.Provider, solution.ConnectionString);
            }

            // Neither the project nor the solution names a provider.
            return null;
        }

        public static string ReplaceDefinesInLine(string text, TaskDefines Defines)
        {
            // Static pass-through to Utils.ReplaceDefinesInLine, so subclasses can call it without
            // referencing Utils.
            return Utils.ReplaceDefinesInLine(text, Defines);
        }

        /// <summary>
        /// Does nothing in the base class; a task that can be stopped must override it.
        /// </summary>
        public virtual void Cancel()
        {
        }
    }
}
