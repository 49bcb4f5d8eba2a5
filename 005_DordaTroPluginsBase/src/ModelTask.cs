namespace DordaTro.Plugins.Base
{
    using System;
    using System.Data;

    using System.Drawing.Design;
    using System.ComponentModel;

    using DordaTro.Common;

    #region TaskCollection

    /// <summary>
    /// Collection of tasks owned by an item template.
    /// </summary>
    public class TaskCollection : OwnedCollection<ItemTemplate, Task>
    {
        #region Constructors (1)

        /// <summary>
        /// Internal so only code in this assembly creates the collection, always bound to its
        /// owning template.
        /// </summary>
        internal TaskCollection(ItemTemplate template) : base(template) { }

        #endregion
    }
    #endregion

    #region TaskMessage

    /// <summary>
    /// A message sent by a task.
    /// </summary>
    public class TaskMessage : IOwnedType<Task>, ICloneable
    {
        #region Enums (1)

        /// <summary>
        /// Specifies kind of message.
        /// </summary>
        public enum MessageKind
        {
            /// <summary>
            /// Message contains information.
            /// </summary>
            Info = 0,

            /// <summary>
            /// Message contains information about an error.
            /// </summary>
            Error = 1 
        }

        #endregion

        #region Fields (5)

        /// <summary>
        /// Set only through the explicit IOwnedType owner setter; the public Task property is
        /// read-only.
        /// </summary>
        Task _Task;
        MessageKind _Kind;
        DateTime _DateStamp;
        string _Message;
        int _ErrorCode;

        #endregion

        public TaskMessage()
        {
        }

        public TaskMessage(MessageKind kind)
        {
            _Kind = kind;
        }

        #region Methods (1)

        /// <summary>
        /// Clone this instance
        /// </summary>
        public object Clone()
        {
            // The copy carries message, kind, stamp and error code but no owner, so it is not tied
            // to the source message's task.
            TaskMessage msg = new TaskMessage();
            msg.Message = this.Message;
            msg.Kind = this.Kind;
            msg.DateStamp = this.DateStamp;
            msg.ErrorCode = this.ErrorCode;
            return msg;
        }

        #endregion

        /// <summary>
        /// Explicit implementation hides the setter from ordinary callers; the owning collection
        /// uses it to bind the message to its task.
        /// </summary>
        Task IOwnedType<Task>.Owner
        {
            get { return _Task; }
            set { _Task = value; }
        }

        /// <summary>
        /// Return a task which this message belongs to
        /// </summary>
        public Task Task { get { return _Task; } }

        /// <summary>
        /// Gets or sets a kind of message
        /// </summary>
        public  MessageKind Kind
        {
            get { return _Kind; }
            set { _Kind = value; }
        }

        /// <summary>
        /// Gets or sets a stamp of message sent time.
        /// </summary>
        public DateTime DateStamp
        {
            get { return _DateStamp; }
            set { _DateStamp = value; }
        }


        /// <summary>
        /// Gets or sets a message.
        /// </summary>
        public string Message
        {
            // May be null; nothing here checks the value.
            get { return _Message; }
            set { _Message = value; }
        }

        /// <summary>
        /// Gets or sets an error code.
        /// </summary>
        public int ErrorCode
        {
            // Kept alongside Kind; nothing here ties a nonzero code to MessageKind.Error.
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
    }
    #endregion

    #region TaskMessageCollection

    /// <summary>
    /// Collection of messages owned by a task.
    /// </summary>
    public class TaskMessageCollection : OwnedCollection<Task, TaskMessage>
    {
        /// <summary>
        /// Internal so the collection is only created for a given task inside this assembly.
        /// </summary>
        internal TaskMessageCollection(Task task) : base(task)
        {
        }
    }
    #endregion

    #region TaskStateChangedEventArgs

    /// <summary>
    /// Data for the change of a task state.
    /// </summary>
    public class TaskStateChangedEventArgs : EventArgs
    {
        TaskState _OldState;
        TaskState _NewState;

        public TaskStateChangedEventArgs(TaskState oldState, TaskState newState)
        {
            _OldState = oldState;
            _NewState = newState;
        }

        /// <summary>
        /// Gets a previous task state.
        /// </summary>
        public TaskState OldState { get { return _OldState; } }

        /// <summary>
        /// Gets a new task state.
        /// </summary>
        public TaskState NewState { get { return _NewState; } }
    }


    #endregion

    #region TaskProgressChangedEventArgs

    /// <summary>
    /// Data for the change of a task progress.
    /// </summary>
    public class TaskProgressChangedEventArgs : EventArgs
    {
        int _OldProgress;
        int _NewProgress;

        public TaskProgressChangedEventArgs(int oldProgress, int newProgress)
        {
            _OldProgress = oldProgress;
            _NewProgress = newProgress;
        }

        /// <summary>
        /// Gets old progress value.
        /// </summary>
        public int OldProgress { get { return _OldProgress; } }

        /// <summary>
        /// Gets new progress value.
        /// </summary>
        public int NewProgress { get { return _NewProgress; } }
    }
    #endregion

    #region TaskDescriptor

    /// <summary>
    /// Describes a kind of task and creates its instances.
    /// </summary>
    public abstract class TaskDescriptor
    {
        /// <summary>
        /// Creates a new task instance.
        /// </summary>
        public abstract Task CreateTask();

        /// <summary>
        /// Gets a factory name.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Gets a description.
        /// </summary>
        public abstract string Description { get; }
    }

    #endregion

    #region TaskExecutionContext

    /// <summary>
    /// The context a task is executed in.
    /// </summary>
    public class TaskExecutionContext
    {
        #region Constructors (1)

        /// <summary>
        /// Initializes new instance of TaskExecutionContext.
        /// </summary>
        /// <param name="dataSet">The data set.</param>
        /// <param name="synchroContext">The synchronization context.</param>
        public TaskExecutionContext(DataSet dataSet, System.Threading.SynchronizationContext synchroContext)
        {
            // Both arguments are stored as given, without a null check; tasks read them through
            // the read-only properties.
            this._DataSet = dataSet;
            // Tasks can use this context to post work back to the thread that created the context.
            this._SynchronizationContext = synchroContext;
            // Each context gets its own new, empty TaskDefines, so definitions are not shared
            // between executions.
            this._Defines = new TaskDefines();
        }

        #endregion

        #region Fields (3)

        DataSet _DataSet;
        System.Threading.SynchronizationContext _SynchronizationContext;
        TaskDefines _Defines;
        #endregion

        #region Properties (3)
        /// <summary>
        /// Gets a dataset.
        /// </summary>
        public DataSet DataSet { get { return _DataSet; } }

        /// <summary>
        /// Gets a synchronization context.
        /// </summary>
        public System.Threading.SynchronizationContext SynchronizationContext { get { return _SynchronizationContext; } }

        /// <summary>
        /// Gets definitions of task script.
        /// </summary>
        public TaskDefines Defines
        {
            // Read-only reference; callers fill the collection in place rather than replacing it.
            get { return _Defines; }
        }

        #endregion
    }
    #endregion
}
