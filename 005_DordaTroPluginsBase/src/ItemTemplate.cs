using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DordaTro.DataStorage;
using DordaTro.Plugins.Base.Forms;
using DordaTro.Common;
using System.Drawing.Design;

namespace DordaTro.Plugins.Base
{
    [XmlStorageType(ItemNodeName = "Template")]
    public abstract class ItemTemplate
    {
        #region Template types

        /// <summary>
        /// The registry is shared by all templates and is not synchronized. Registration order
        /// decides the order of results in ListTemplates and in the Find methods.
        /// </summary>
        private static List<Type> _TemplateTypes;

        #endregion

        #region Image fields

        protected Image _Image16;
        protected Image _Image32;
        protected Image _Image48;

        #endregion

        #region Template fields

        protected DataSet _DataSet;
        private TaskCollection _Tasks;
        private object _BuildState;
        BaseProjectFile _File;
        private TaskState _State;

        #endregion

        #region Constructor

        static ItemTemplate()
        {
            _TemplateTypes = new List<Type>();
        }

        protected ItemTemplate()
        {
            _Tasks = new TaskCollection(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the unique identifier of template type.
        /// Similar file template types have the same Guid as well.
        /// </summary>
        [Browsable(false)]
        public abstract Guid ID { get; }

        /// <summary>
        /// Gets unique name of template type.
        /// Similar file template types have the same name as well. For example
        /// all XML file templates have the same name "XML".
        /// </summary>
        [Browsable(false)]
        public abstract String Name { get; }

        /// <summary>
        /// Gets a description of the file.
        /// </summary>
        [Browsable(false)]
        public abstract String Description { get; }

        /// <summary>
        /// Gets the extenstion of file type.
        /// </summary>
        [Browsable(false)]
        public abstract String Extension { get; }

        /// <summary>
        /// Gets the filter that is used in open or save dialogs for this file type.
        /// </summary>
        [Browsable(false)]
        public abstract String FileDialogFilter { get; }

        /// <summary>
        /// Gets the default file name for a new file in format filename.ext.
        /// </summary>
        [Browsable(false)]
        public abstract String NewFileName { get; }

        #endregion

        #region Factory methods

        /// <summary>
        /// Creates a new editor for this file type.
        /// </summary>
        /// <returns></returns>
        public abstract BaseFrame CreateEditor();

        #endregion

        #region Initializers

        /// <summary>
        /// Assigns the dataset built by BaseFrame.LoadDataSchema() to the file, so
        /// dataset schema can be extended or customized for plugin usage.
        /// </summary>
        /// <param name="dataSet"></param>
        public virtual void Initialize(DataSet dataSet)
        {
            _DataSet = dataSet;
        }

        /// <summary>
        /// Gets the dataset contained in the project file and returns as schema.
        /// </summary>
        /// <returns></returns>
        public DataSet GetDataSetSchema()
        {
            // A dataset assigned through Initialize or the DataSet setter takes precedence.
            // Otherwise the schema is loaded fresh from the project on every call, and null is
            // returned when the file is not a ProjectFile or has no project.
            if (_DataSet != null)
            {
                // Returns schema data set.
                return _DataSet;
            }
            else if (File is ProjectFile && File.Project != null)
            {
                // Returns schema of project data.
                return BaseFrame.LoadDataSchema(File.Project.ID);
            }
            else
                return null;
        }

        [Browsable(false)]
        public DataSet DataSet
        {
            get { return _DataSet; }
            set { _DataSet = value; }
        }

        #endregion

        #region Images

        /// <summary>
        /// Loads an image from template type assembly.
        /// </summary>
        /// <param name="ImageSize"></param>
        /// <returns></returns>
        protected virtual Image LoadImage(int ImageSize)
        {
            return null;
        }

        #endregion

        #region Newly created file handling

        /// <summary>
        /// Creates a new file for file name.
        /// </summary>
        /// <param name="filePath"></param>
        public void CreateNewFile(String filePath)
        {
            // Paths that point inside a zip archive are split into the archive file and the entry
            // name. The content is then built in memory and added as an entry.
            if (ZipUtils.IsContainer(filePath))
            {
                // Create a memory stream with content of the new file.
                String zipFile;
                String fileName;

                ZipUtils.SplitFileName(filePath, out zipFile, out fileName);
                using (MemoryStream ms = new MemoryStream())
                {
                    this.CreateNewFile(ms);
                    // Rewind stream.
                    ms.Seek(0, SeekOrigin.Begin);
                    ZipUtils.AddToZip(zipFile, fileName, ms);
                }
            }
            else
            {
                FileStream fs = null;

                // A bare file name has no directory part, so the check skips creating folders in
                // that case.
                String dir = Path.GetDirectoryName(filePath);
                if (!String.IsNullOrEmpty(dir))
                    Utils.ForceDirectories(dir);

                try
                {
                    // FileMode.Create truncates any existing file at this path.
                    fs = new FileStream(filePath, FileMode.Create);

                    this.CreateNewFile(fs);
                }
                finally
                {
                    if (fs != null)
                        fs.Dispose();
                }
            }
        }

        /// <summary>
        /// Creates a new file and save its content in the stream.
        /// </summary>
        /// <param name="stream"></param>
        public virtual void CreateNewFile(Stream stream)
        {

        }

        #endregion

        #region Tasks

        /// <summary>
        /// Creates default tasks for the file.
        /// </summary>
        public virtual void CreateDefaultTasks()
        {
        }

        /// <summary>
        /// Gets default images for file template.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public Image Image16
        {
            get
            {
                // Each image size is loaded lazily and cached. The base LoadImage returns null, so
                // the cache never fills and LoadImage is called again on every access until a
                // subclass overrides it.
                if (_Image16 == null)
                    _Image16 = LoadImage(16);
                return _Image16;
            }
        }

        /// <summary>
        /// Gets default images for file template.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public Image Image32
        {
            get
            {
                if (_Image32 == null)
                    _Image32 = LoadImage(32);
                return _Image32;
            }
        }

        /// <summary>
        /// Gets default images for file template.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public Image Image48
        {
            get
            {
                if (_Image48 == null)
                    _Image48 = LoadImage(48);
                return _Image48;
            }
        }

        /// <summary>
        /// Gets a flag whether the item can be child item.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool CanBeChild
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a flag whether the item can be parent item.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool CanBeParent
        {
            get { return false; }
        }

        /// <summary>
        /// Gets tasks that performs build process.
        /// </summary>
        [Category("Tasks")]
        [Description("Build tasks for project file.")]
        [XmlStorageProperty(ListItemName = "Task", Priority = 60)]
        [Editor(typeof(TasksTypeEditor), typeof(UITypeEditor))]
        public TaskCollection Tasks
        {
            get { return _Tasks; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public TaskState State { get { return _State; } }

        /// <summary>
        /// Gets/Sets state of build process at the moment of form activation.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public object BuildState
        {
            get { return _BuildState; }
            set { _BuildState = value; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public BaseProjectFile File
        {
            get { return _File; }
            internal set { _File = value; }
        }

        public event EventHandler<TaskStateChangedEventArgs> StateChanged;
        #endregion

        #region Custom dataset handling

        /// <summary>
        /// Gets whether file template has own dataset or gets the schema shared
        /// from project dataset or any schema dataset.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool HasOwnDataSet
        {
            get { return false; }
        }

        #endregion

        #region Validation

        public virtual void ValidateTemplate()
        {
        }

        #endregion

        #region Build

        /// <summary>
        /// Gets task objects for tasks that runs as task.
        /// </summary>
        /// <returns></returns>
        public virtual IList<TaskDescriptor> ListTaskDescriptors()
        {
            return new List<TaskDescriptor>();
        }

        /// <summary>
        /// Returns a collection of parameters objects that contains properties,
        /// which produce values that could be used in SQL statements as parameters.
        /// </summary>
        /// <returns></returns>
        public virtual IList<ParametersObject> ListParameters()
        {
            return new List<ParametersObject>();
        }

        /// <summary>
        /// Folds every task's state into one file-level state, where the result depends on the
        /// current fold value, not just on the task. Cancelled always wins from then on, because
        /// later tasks leave it alone. Executing overrides NotStarted, Finished and Pending but not
        /// Failed. Failed overrides only NotStarted and Finished. Example: Finished, NotStarted,
        /// Finished gives Finished, then Pending, then Pending. An empty task list gives
        /// NotStarted.
        /// </summary>
        private TaskState GetState()
        {
            TaskState oldState, newState = TaskState.NotStarted;
            // The lock is taken on the collection itself, so other code that locks _Tasks cannot
            // change it while the loop reads Count and the items. _Tasks is never assigned in this
            // class, so if nothing else sets it, the lock throws on null.
            lock (_Tasks)
            {
                // The old value is captured inside the lock so the event reports the state this
                // fold replaces. _State itself is only updated by the caller after this returns.
                oldState = _State;
                for (int i = 0; i < _Tasks.Count; i++)
                {
                    switch (_Tasks[i].State)
                    {
                        case TaskState.Executing:
                            switch (newState)
                            {
                                case TaskState.NotStarted:
                                case TaskState.Finished:
                                case TaskState.Pending:
                                    newState = TaskState.Executing;
                                    break;
                            }
                            break;
                        // A task that has not started after a finished one makes the file partly
                        // done, so it becomes Pending. Any other current value stays as it is.
                        case TaskState.NotStarted:
                            if (newState == TaskState.Finished)
                                newState = TaskState.Pending;
                            break;
                        case TaskState.Finished:
                            // Finished only replaces the starting value. A Finished task never
                            // clears Pending, Executing, Failed or Cancelled.
                            if (newState == TaskState.NotStarted)
                                newState = TaskState.Finished;
                            break;
                        case TaskState.Failed:
                            switch (newState)
                            {
                                case TaskState.NotStarted:
                                case TaskState.Finished:
                                    newState = TaskState.Failed;
                                    break;
                            }
                            break;
                        case TaskState.Pending:
                            switch (newState)
                            {
                                case TaskState.NotStarted:
                                case TaskState.Finished:
                                case TaskState.Failed:
                                    newState = TaskState.Pending;
                                    break;
                            }
                            break;
                        case TaskState.Cancelled:
                            newState = TaskState.Cancelled;
                            break;
                    }
                }
                // The event fires on every recount, even when oldState equals newState. Handlers
                // must tolerate repeats, and they run while _Tasks is locked.
                FireStateChanged(oldState, newState);
                return newState;
            }
        }

        /// <summary>
        /// The handler is read twice. If the last subscriber detaches between the check and the
        /// call, this can throw.
        /// </summary>
        protected virtual void FireStateChanged(TaskState oldState, TaskState newState)
        {
            if (StateChanged != null)
                StateChanged(this, new TaskStateChangedEventArgs(oldState, newState));
        }

        /// <summary>
        /// Every change in a single task's state triggers a full recount of all tasks, so the file
        /// state always reflects the whole collection.
        /// </summary>
        internal void Task_StateChanged(object sender, TaskStateChangedEventArgs e)
        {
            _State = GetState();
        }

        /// <summary>
        /// Called before execution task oject runs a task.
        /// </summary>
        public virtual void BeginExecute(TaskExecutionContext context)
        {
        }

        /// <summary>
        /// Ends execution of the task - called after all tasks included in execution list finished.
        /// </summary>
        /// <param name="context"></param>
        public virtual void EndExecute(TaskExecutionContext context)
        {
        }

        /// <summary>
        /// Creates a custom control that displays the the task result after execution.
        /// </summary>
        /// <returns></returns>
        public virtual Control CreateExecuteResultControl()
        {
            return null;
        }

        #endregion

        #region Templates

        /// <summary>
        /// Returns a collection of templates.
        /// </summary>
        /// <returns></returns>
        public static IList<ItemTemplate> ListTemplates()
        {
            return ListTemplates(null);
        }

        /// <summary>
        /// Returns a collection of templates.
        /// </summary>
        /// <returns></returns>
        public static IList<ItemTemplate> ListTemplates(DataSet dataSet)
        {
            // Each call creates new instances through the parameterless constructor, so every
            // registered type must have one. Callers get independent objects, not shared ones.
            List<ItemTemplate> list = new List<ItemTemplate>();
            foreach (Type templateType in _TemplateTypes)
            {
                ItemTemplate itemTemplate = (ItemTemplate)Activator.CreateInstance(templateType);
                // A null dataset leaves each instance uninitialized, so its _DataSet stays null.
                if (dataSet != null)
                    itemTemplate.Initialize(dataSet);
                list.Add(itemTemplate);
            }
            return list;
        }

        /// <summary>
        /// Registers a file template type, that will be handled by Database Surgery application.
        /// </summary>
        /// <param name="templateType"></param>
        public static void RegisterTemplateType(Type templateType)
        {
            // The message text is passed as the parameter name of ArgumentNullException.
            if (templateType == null)
                throw new ArgumentNullException("Template type cannot be null.");
            // IsSubclassOf is false for ItemTemplate itself, so only derived types are accepted.
            // Being abstract, ItemTemplate could not be created by ListTemplates anyway.
            if (!templateType.IsSubclassOf(typeof(ItemTemplate)))
                throw new ArgumentException(String.Format("Type {0} is not template type.", templateType.FullName));
            // A type registered twice is stored only once. This keeps it from appearing twice in
            // the results of ListTemplates.
            if (!_TemplateTypes.Contains(templateType))
                _TemplateTypes.Add(templateType);
        }

        /// <summary>
        /// Unregisters a file template added by RegisterItemType method.
        /// </summary>
        /// <param name="templateType"></param>
        public static void UnregisterTemplateType(Type templateType)
        {
            if (templateType == null)
                throw new ArgumentNullException("Template type cannot be null.");
            if (!templateType.IsSubclassOf(typeof(ItemTemplate)))
                throw new ArgumentException(String.Format("Type {0} is not template type.", templateType.FullName));
            // Removing a type that was never registered is silently ignored.
            int index = _TemplateTypes.IndexOf(templateType);
            if (index >= 0)
                _TemplateTypes.RemoveAt(index);
        }

        /// <summary>
        /// Clears a list of custom file template types.
        /// </summary>
        public static void ClearTemplateTypes()
        {
            _TemplateTypes.Clear();
        }

        /// <summary>
        /// Searches all registered templates for a template with the specified name.
        /// </summary>
        /// <param name="templateName"></param>
        /// <returns></returns>
        public static ItemTemplate FindTemplateByName(String templateName)
        {
            // The search builds a full set of new template instances just to compare names. The
            // match is case-insensitive, and the first registered type wins when names collide.
            IList<ItemTemplate> templates = ListTemplates();
            foreach (ItemTemplate templ in templates)
            {
                if (String.Compare(templ.Name, templateName, true) == 0)
                    return templ;
            }
            return null;
        }

        /// <summary>
        /// Searches all registered templates for a template with the specified extension.
        /// </summary>
        /// <param name="extension"></param>
        /// <returns></returns>
        public static ItemTemplate FindTemplateByExtension(String extension)
        {
            IList<ItemTemplate> templates = ListTemplates();
            foreach (ItemTemplate templ in templates)
            {
                // Extensions are compared case-insensitively and exactly as given. A leading dot
                // must match the form that Extension returns.
                if (String.Compare(templ.Extension, extension, true) == 0)
                    return templ;
            }
            return null;
        }

        #endregion
    }
}
