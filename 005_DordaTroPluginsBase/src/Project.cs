using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using DordaTro.Common;
using DordaTro.DataStorage;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;


namespace DordaTro.Plugins.Base
{
    /// <summary>
    /// Provides inteface to access project objects.
    /// </summary>
    [XmlStorageType(RootNodeName = "Solution", ListNodeName = "Projects", ItemNodeName = "Project")]
    public class Project : IOwnedType<Solution>, IConnectionSource, IObjectPath
    {
        /// <summary>Selected query result dataset.</summary>
        public const string RunnerSelectedColumn = "SqlPythia\\Runner\\Selected";

        /// <summary>Currently loaded project.</summary>
        private static Project _Current;

        /// <summary>Currently selected project in details view.</summary>
        private static Project _CurrentDetails;

        /// <summary>
        /// Key used by XML storage; Clear replaces it with a new Guid, and LoadFromXml overwrites
        /// it from the ID attribute when that attribute parses.
        /// </summary>
        private Guid _ID;
        /// <summary>
        /// Clear and LoadFromXml set this to "1.0" when nothing else is given; SaveToXml writes the
        /// literal "1.0" rather than this field.
        /// </summary>
        private string _Version;
        private string _Name;
        /// <summary>
        /// Raw stored path; the Path getter returns it only for a project that is not contained and
        /// only when it is non-empty, and otherwise derives a path.
        /// </summary>
        private string _Path;
        /// <summary>
        /// One field backs both the public Solution property and the explicit
        /// IOwnedType&lt;Solution&gt;.Owner, so setting either one changes the other.
        /// </summary>
        private Solution _Solution;
        private string _Description;
        private ProjectFileCollection _ProjectFiles;
        private ProjectConfigurationCollection _ProjectConfigurations;
        /// <summary>
        /// Index into _ProjectConfigurations; -1, or any value outside the collection, means there
        /// is no active configuration, and ActiveConfiguration then returns null.
        /// </summary>
        private int _ActiveConfigurationPosition;
        /// <summary>
        /// Only the end of a successful LoadFromXml sets this to true, and Clear sets it back to
        /// false; Initialize checks it to skip reloading.
        /// </summary>
        private bool _Initialized;
        private ProjectDirectoryCollection _ProjectDirectories;
        /// <summary>
        /// The constructor sets this to 50, and the Priority setter keeps later values within 1 to
        /// 100; Clear does not reset it.
        /// </summary>
        private int _Priority;
        /// <summary>
        /// A non-null value marks a contained project, which changes the results of Path, FullPath,
        /// Directory, BinDirectory, ObjDirectory and GetFilePath.
        /// </summary>
        private ProjectFile _ParentFile;

        /// <summary>Occurs after another project has been loaded.</summary>
        public static event EventHandler CurrentProjectChanged;

        /// <summary>Occurs after another project has been selected in details view.</summary>
        public static event EventHandler CurrentDetailsProjectChanged;

        /// <summary>Occurs after another project configuration become active.</summary>
        public static event EventHandler<ProjectEventArgs> ProjectActiveConfigurationChanged;

        /// <summary>Occurs after another project configuration set has been loaded.</summary>
        public static event EventHandler<ProjectEventArgs> ProjectConfigurationsChanged;

        /// <summary>Occurs after project has beem modified.</summary>
        public static event EventHandler ProjectModified;

        /// <summary>Occurs after project has beem modified.</summary>
        public event EventHandler Modified;

        /// <summary>Get default file extension for project files.</summary>
        public static string DefaultExtension
        {
            get { return ".pythiaproj"; }
        }

        /// <summary>Get default file extension for project containers.</summary>
        public static string ContainerExtension
        {
            get { return ".pythiacont"; }
        }

        /// <summary>Get default file extension for stored datasets.</summary>
        public static string StoredDataSetExtension
        {
            get { return ".pythiadata"; }
        }

        /// <summary>Get default file name for contained project files.</summary>
        public static string ContainedProjectFileName
        {
            // Evaluates to "Project.pythiaproj", the entry name under which a contained project is
            // stored inside its container archive.
            get { return "Project" + DefaultExtension; }
        }

        /// <summary>Get default container protocol.</summary>
        public static string ContainerProtocol
        {
            get { return "zip://"; }
        }

        /// <summary>Get or set currently loaded project.</summary>
        public static Project Current
        {
            get { return _Current; }
            set
            {
                // Project does not overload the operator, so this compares references; assigning
                // the same instance again raises no CurrentProjectChanged.
                if (_Current != value)
                {
                    _Current = value;
                    FireCurrentProjectChanged();
                }
            }
        }

        /// <summary>Get or set currently selected project in details view.</summary>
        public static Project CurrentDetails
        {
            get { return _CurrentDetails; }
            set
            {
                // Same guard as Current: CurrentDetailsProjectChanged fires only when a different
                // instance, or null, is assigned.
                if (_CurrentDetails != value)
                {
                    _CurrentDetails = value;
                    FireCurrentDetailsProjectChanged();
                }
            }
        }
        /// <summary>Creates an empty project with one "Default" configuration.</summary>
        public Project()
        {
            // The collections must exist before Clear runs, because Clear empties Files and
            // Configurations and adds the "Default" configuration; each collection gets this
            // project as its owner.
            _ProjectFiles = new ProjectFileCollection(this);
            _ProjectConfigurations = new ProjectConfigurationCollection(this);
            _ProjectDirectories = new ProjectDirectoryCollection(this);
            _Priority = 50;
            Clear();
        }

        #region Properties

        /// <summary>Gets or sets project identifier.</summary>
        [XmlStorageProperty(Key = true)]
		public Guid ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>Gets or sets project version.</summary>
        [XmlStorageProperty]
        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }
    
        /// <summary>Gets or sets project name.</summary>
        [XmlStorageProperty]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>Gets or sets priority.</summary>
        [XmlStorageProperty]
        public int Priority
        {
            get { return _Priority; }
            set
            {
                // A value out of range throws and leaves the previous priority in place, for
                // example 0 or 101; the limits 1 and 100 are both accepted.
                if (value < 1 || value > 100)
                {
                    throw new ArgumentException("Task priority must be between 1 and 100.");
                }
                else
                {
                    _Priority = value;
                }
            }
        }

        /// <summary>Gets a project folder name given it's project name.</summary>
        public static string GetProjectFolderFromName(string projectName)
        {
			string folderName = projectName;
			// A null or empty name yields an empty string rather than null, unlike
			// GetProjectPathFromName.
			if (string.IsNullOrEmpty(folderName))
			{
                return string.Empty;
			}
			else
			{
				// Both kinds of slash become dots, so a hierarchical name such as "Db/Core" maps
				// to a single folder "Db.Core" instead of nested folders.
				folderName = folderName.Replace('\\', '.');
				folderName = folderName.Replace('/', '.');
				return folderName;
			}
        }

        /// <summary>Gets a project path given it's project name.</summary>
        public static string GetProjectPathFromName(string name)
        {
            // A null or empty name yields null, which the Path getter passes on and FullPath and
            // Directory then turn into null results.
            if (!string.IsNullOrEmpty(name))
			{
                string filePath = GetProjectFolderFromName(name);
                // For example, name "Db/Core" gives folder "Db.Core" and path
                // "Db.Core\Db.Core.pythiaproj", so each project sits in its own folder named like
                // its file. The separator is the system's, so the folder is real under Mono too.
                return System.IO.Path.Combine(filePath, filePath + DefaultExtension);
			}
			else 
			{
				return null;
			}
        }


        /// <summary>Gets or sets project path.</summary>
        [XmlStorageProperty]
        public string Path
        {
            get
            {
                if (ParentFile != null)
                {
                    string filePath = ParentFile.FileName;

                    if (!string.IsNullOrEmpty(_Path))
                    {
                        filePath = System.IO.Path.Combine(_Path, filePath);
                    }

                    filePath = System.IO.Path.ChangeExtension(filePath, Project.ContainerExtension);
                    return string.Format("{0}{1}>{2}", ContainerProtocol, filePath, Project.ContainedProjectFileName);
                }
                else if (!string.IsNullOrEmpty(_Path))
                {
                    return _Path;
                }
                else if (string.IsNullOrEmpty(_Name))
                {
                    return null;
                }
                else
                {
                    // if file name is not set
                    // create file name from project name
                    return GetProjectPathFromName(_Name);
                }
            }
            set
            {
                _Path = value;
            }
        }

        /// <summary>Gets full path.</summary>
        public string FullPath
        {
            get
            {
                string filePath;

                // Unlike Path, this uses the parent file's full path and ignores _Path, so the
                // container reference is absolute as far as ProjectFile.GetFullPath makes it.
                if (ParentFile != null)
                {
                    filePath = ParentFile.GetFullPath();
                    filePath = System.IO.Path.ChangeExtension(filePath, ContainerExtension);
                    filePath = string.Format("{0}{1}>{2}", ContainerProtocol, filePath, ContainedProjectFileName);
                    return filePath;
                }

                // A standalone project's path is taken as relative to Solution.Path;
                // System.IO.Path.Combine returns the second argument unchanged when it is rooted,
                // so an absolute stored path survives as it is.
                string path = Path;
                if (string.IsNullOrEmpty(path))
                {
                    return null;
                }

                // A project without a solution, or whose solution has no path, has no resolvable
                // full path; Directory, FileName, LoadFromFile() and SaveToFile() then treat it as
                // missing.
                if (Solution == null || string.IsNullOrEmpty(Solution.Path))
                {
                    return null;
                }

                return System.IO.Path.Combine(Solution.Path, path);
            }
        }

        /// <summary>Check if it is a contained project, i.e a project included in another project file.</summary>
        public bool IsContainedProject
		{
			get { return (ParentFile != null); }
		}

        /// <summary>Gets project directory.</summary>
        public string Directory
        {
            get
            {
                // A contained project lives inside an archive and has no directory of its own, so
                // this and both BinDirectory and ObjDirectory return null for it.
                if (IsContainedProject)
                {
                    return null;
                }

                string filePath = FullPath;
                if (string.IsNullOrEmpty(filePath))
                {
                    return null;
                }

                // The directory part of the full path, for example the folder that holds
                // "Db.Core.pythiaproj".
                filePath = System.IO.Path.GetDirectoryName(filePath);
                return filePath;
            }
        }

        /// <summary>Gets project bin directory.</summary>
        public string BinDirectory
        {
            get
            {
                string dir;

                // Contained projects get null; for a standalone project whose Directory is null,
                // the empty-string fallback below yields the relative path "bin".
                if (IsContainedProject)
                {
                    return null;
                }
                else
                {
                    dir = Directory;
                }

                dir = System.IO.Path.Combine(dir ?? string.Empty, "bin");
                return dir;
            }
        }

        /// <summary>Gets project object directory.</summary>
        public string ObjDirectory
        {
            get
            {
                string dir;

                // Same rule as BinDirectory: null when contained, and a relative "obj" when the
                // directory cannot be resolved.
                if (IsContainedProject)
                {
                    return null;
                }
                else
                {
                    dir = Directory;
                }

                dir = System.IO.Path.Combine(dir ?? string.Empty, "obj");
                return dir;
            }
        }

        /// <summary>Gets project file name.</summary>
        public string FileName
        {
            get
            {
                return FullPath;
            }
        }

        /// <summary>Gets or sets project description.</summary>
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

		/// <summary>Gets or sets parent file for contained project.</summary>
		public ProjectFile ParentFile
		{
			get { return _ParentFile; }
			set { _ParentFile = value; }
		}

        #endregion

        #region File methods

        /// <summary>Gets file path.</summary>
        public string GetFilePath(string fileName)
        {
            string filePath;

            if (ParentFile != null)
            {
                filePath = ParentFile.GetFullPath();
                filePath = System.IO.Path.ChangeExtension(filePath, Project.ContainerExtension);
                filePath = string.Format("{0}{1}>{2}", ContainerProtocol, filePath, fileName);
                return filePath;
            }

            // Path.Combine with an empty first part returns fileName unchanged, so an unresolvable
            // directory gives the bare name back.
            string projectFolder = Directory;
            return System.IO.Path.Combine(projectFolder ?? string.Empty, fileName);
        }

        #endregion

        #region IConnectionSource Members

        /// <summary>Gets provider name.</summary>
        public string Provider
        {
            get
			{
                // Reads only the active configuration, with no fallback; the explicit
                // IConnectionSource implementation below adds the solution fallback.
                ProjectConfiguration configuration = ActiveConfiguration;
                if (configuration == null)
                    return null;

                return configuration.ProviderInvariantName;
            }
        }

        /// <summary>Gets connection string.</summary>
        public string ConnectionString
        {
            get
            {
                ProjectConfiguration configuration = ActiveConfiguration;
                if (configuration == null)
                    return null;

                return configuration.ConnectionString;
            }
        }

        /// <summary>Gets provider name.</summary>
        string IConnectionSource.Provider
        {
            get
			{
                // Uses the project's provider when it is non-empty, and otherwise the solution's
                // provider, or null when there is no solution.
                if (!string.IsNullOrEmpty(Provider))
                    return Provider;
				if (Solution != null)
					return Solution.Provider;
                return null;
            }
        }

        /// <summary>Gets connection string.</summary>
        string IConnectionSource.ConnectionString
        {
            get
            {
                // The connection string comes from whichever side supplied the provider, so the
                // pair always matches; a project with a provider returns its own connection string
                // even when that string is empty.
                if (!string.IsNullOrEmpty(Provider))
                    return ConnectionString;

				if (Solution != null && !string.IsNullOrEmpty(Solution.Provider))
					return Solution.ConnectionString;

                return null;
            }
        }

        #endregion

        #region Configurations

        /// <summary>Gets command timeout of the active configuration.</summary>
        public int CommandTimeout
        {
            get 
            {
                // With no active configuration this returns 0 rather than throwing.
                ProjectConfiguration configuration = ActiveConfiguration;
                if (configuration == null)
                    return 0;

                return configuration.CommandTimeout;
            }
        }

        #endregion

        #region Collections

        /// <summary>Gets project directories.</summary>
        public ProjectDirectoryCollection Directories
        {
            get { return _ProjectDirectories; }
        }

        /// <summary>Gets project files collection.</summary>
        public ProjectFileCollection Files
        {
            get { return _ProjectFiles; }
        }

        /// <summary>Gets current configuration conditional compilation defines.</summary>
        public ProjectDefineCollection CurrentDefines
        {
            get
            {
                // Null when no configuration is active; GetActiveDefines handles that case by
                // skipping the project defines.
                ProjectConfiguration configuration = ActiveConfiguration;
                if (configuration == null)
                    return null;

                return configuration.Defines;
            }
        }

        /// <summary>Finds define with given name.</summary>
        private static Define FindDefine(IList<Define> defines, string name)
        {
            // Case-insensitive linear search that returns the first match, or null.
            foreach (Define define in defines)
            {
                if (string.Compare(define.Name, name, true) == 0)
                {
                    return define;
                }
            }

            return null;
        }

        /// <summary>Gets merged conditional compilation defines for current configuration.</summary>
        public List<Define> GetActiveDefines()
        {
            // Project defines come first, and a solution define is added only when no project
            // define has the same name, ignoring case; for project {DEBUG} and solution {debug,
            // TRACE}, the result is the project's DEBUG followed by TRACE.
            List<Define> defines = new List<Define>();

            ProjectDefineCollection projectDefines = this.CurrentDefines;
            if (projectDefines != null)
            {
                foreach (ProjectDefine projectDefine in projectDefines)
                {
                    defines.Add(projectDefine);
                }
            }

            SolutionDefineCollection solutionDefines = (Solution != null) ? Solution.CurrentDefines : null;
            if (solutionDefines != null)
            {
                foreach (SolutionDefine solutionDefine in solutionDefines)
                {
                    Define define = FindDefine(defines, solutionDefine.Name);
                    if (define == null)
                    {
                        defines.Add(solutionDefine);
                    }
                }
            }

            return defines;
        }

        /// <summary>Gets project configurations collection. You can edit configurations collection before Project activation.</summary>
        public ProjectConfigurationCollection Configurations
        {
            get { return _ProjectConfigurations; }
        }

		/// <summary>Gets or sets active configuraion position.</summary>
		public int ActiveConfigurationPosition
		{
			get { return _ActiveConfigurationPosition; }
			set
			{
				// The setter does not check the range, so an out-of-range value is stored and
				// ActiveConfiguration returns null; the event fires only on an actual change.
				if (_ActiveConfigurationPosition != value)
				{
					_ActiveConfigurationPosition = value;
					Project.FireProjectActiveConfigurationChanged(this);
				}
			}
		}

		/// <summary>Gets or sets active configuraion name.</summary>
		public string ActiveConfigurationName
		{
			get 
			{
                ProjectConfiguration configuration = ActiveConfiguration;
                if (configuration == null)
                    return null;

                return configuration.Name;
			}

			set
			{
				// Case-insensitive search where the first matching name wins; an unmatched name
				// sets the position to -1, leaving no active configuration.
				for (int i = 0; i < Configurations.Count; i++)
				{
					ProjectConfiguration config = Configurations[i];
					if (string.Compare(config.Name, value, true) == 0)
					{
						ActiveConfigurationPosition = i;
						return;
					}
				}

				ActiveConfigurationPosition = -1;
			}
		}

        /// <summary>Gets or sets active project configuration.</summary>
        public ProjectConfiguration ActiveConfiguration
        {
            get
            {
                // The bounds check also guards against a position that became stale after
                // configurations were removed, returning null instead of throwing.
                if (ActiveConfigurationPosition >= 0 &&
                    ActiveConfigurationPosition < Configurations.Count)
                {
                    return Configurations[ActiveConfigurationPosition];
                }

                return null;
            }

            set
            {
                if (value != null)
                {
                    // IndexOf yields -1 for a configuration that is not in this project's
                    // collection, so assigning one deactivates the current configuration.
                    ActiveConfigurationPosition = Configurations.IndexOf(value);
                }
                else
                {
                    ActiveConfigurationPosition = -1;
                }
            }
        }

        /// <summary>Gets runner command path for project configuration.</summary>
        public string RunnerCommand
        {
            get
            {
                // Null when no configuration is active.
                ProjectConfiguration configuration = ActiveConfiguration;
                if (configuration == null)
                    return null;

                return configuration.RunnerCommand;
            }
        }

        #endregion

        #region IOwnedType<Solution> Members

        /// <summary>Gets owner of the type instance.</summary>
        Solution IOwnedType<Solution>.Owner
        {
            get { return _Solution; }
            set { _Solution = value; }
        }

        /// <summary>Gets parent solution object.</summary>
        public Solution Solution
        {
            get { return _Solution; }
            set { _Solution = value; }
        }

        #endregion

        #region Save and Load Methods

        /// <summary>Clears current data.</summary>
		public void Clear()
		{
			// Resets version, ID, description, files and configurations; Name, Path, Priority,
			// ParentFile and Directories are left as they were.
			_Version = "1.0";
			_ID = Guid.NewGuid();
			_Description = null;

			Files.Clear();
			Configurations.Clear();
            // Guarantees exactly one configuration, "Default", and makes it active at position 0;
            // this fires ProjectActiveConfigurationChanged only if the position was not already 0.
            Configurations.Add(new ProjectConfiguration("Default"));
			ActiveConfiguration = Configurations[0];

			// With this false, the next Initialize call goes through LoadProject again.
			_Initialized = false;
		}

		/// <summary>Check if project was loaded or initialized.</summary>
		public bool Initialized
		{
			get { return _Initialized; }
		}

        /// <summary>Load project settings from the file specified by FileName property.</summary>
        public void LoadFromFile()
        {
			// Does nothing when the file name cannot be resolved or the file does not exist,
			// whereas the overload that takes a name throws in those cases.
			if (!string.IsNullOrEmpty(FileName) && File.Exists(FileName))
			{
				LoadFromFile(FileName);
			}
        }

        /// <summary>Load project settings from given file.</summary>
        public void LoadFromFile(string fileName)
		{
			// Clear runs before the argument is checked, so even a call that throws leaves the
			// project reset.
			Clear();

			if (string.IsNullOrEmpty(fileName))
			{
				throw new ArgumentException("File name must be provided.", "fileName");
			}

			if (File.Exists(fileName))
			{
				// The extension comparison ignores case; a ".pythiacont" file is opened as an
				// archive and its "Project.pythiaproj" entry is read, and any other file is parsed
				// as plain XML.
				if (string.Compare(System.IO.Path.GetExtension(fileName), ContainerExtension, true) == 0)
				{
					LoadFromZip(fileName, Project.ContainedProjectFileName);
				}
				else
				{
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, the XmlDocument does not fetch external DTDs or entities
                    // while parsing.
                    doc.XmlResolver = null;
					doc.Load(fileName);
					LoadFromXml(doc);
				}
			}
			else
			{
				throw new FileNotFoundException("Project file is not found.");
            }
        }

        /// <summary>Load project settings from given ZIP file.</summary>
        public virtual void LoadFromZip(string zipFileName, string entryFileName)
        {
            // Virtual so that derived classes can change how the archive is read; the nested using
            // blocks close the entry reader before the archive is disposed.
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(zipFileName))
            {
                using (Stream stream = zip[entryFileName].OpenReader())
                {
                    LoadFromStream(stream);
                }
            }
        }

        /// <summary>Load project settings from given stream.</summary>
        public void LoadFromStream(Stream stream)
        {
            XmlDocument doc = null;

            Clear();

            doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(stream);
            LoadFromXml(doc);
        }

        /// <summary>Load project settings from given xml document.</summary>
        public void LoadFromXml(XmlDocument doc)
        {
			Clear();

            // A document whose root is not <Project> leaves the project cleared, with _Initialized
            // still false.
            XmlNode rootNode = doc.SelectSingleNode("/Project");
            if (rootNode == null)
				return;

			XmlElement element = rootNode as XmlElement;
			string id = element.GetAttribute("ID");

			XmlStorage<ProjectConfiguration> proisStorage;
			XmlStorage<ProjectDirectory> directoriesStorage;
            XmlStorage<ProjectFile> fileStorage;

			// A missing ID attribute keeps the Guid that Clear created, and an unparsable one is
			// replaced by a new Guid.
			if (!string.IsNullOrEmpty(id))
			{
				try
				{
					_ID = new Guid(id);
				}
				catch(Exception)
				{
					_ID = Guid.NewGuid();
				}
			}

			_Version = element.GetAttribute("Version"); 
			if (string.IsNullOrEmpty(_Version))
			{
				_Version = "1.0";
			}

			_Description = Utils.ReadPropertyFromXml(doc, "Description");

			fileStorage = new XmlStorage<ProjectFile>(doc);

            List<ProjectFile> files = fileStorage.LoadObjects();

            // Files, directories and configurations are each sorted by their comparer before they
            // fill the collections, so the order in memory follows the comparer rather than the
            // order in the document.
            files.Sort(new ProjectFileComparer());

            _ProjectFiles.Clear();
            _ProjectFiles.AddRange(files);

			directoriesStorage = new XmlStorage<ProjectDirectory>(doc);
            List<ProjectDirectory> dirs = directoriesStorage.LoadObjects();
            dirs.Sort(new ProjectDirectoryComparer());
            _ProjectDirectories.Clear();
            _ProjectDirectories.AddRange(dirs);

			proisStorage = new XmlStorage<ProjectConfiguration>(doc);
			List<ProjectConfiguration> proCollection = proisStorage.LoadObjects();
            // Guarantees at least one configuration, so the "Default" fallback below can find
            // something in a document that has no configurations.
            if (proCollection.Count <= 0)
            {
                proCollection.Add(new ProjectConfiguration("Default"));
            }

            proCollection.Sort(new ProjectConfigurationComparer());

			_ProjectConfigurations.Clear();
            _ProjectConfigurations.AddRange(proCollection);

            // The active configuration is restored by name; if that name is missing or unmatched,
            // "Default" is tried, and if no configuration has that name either, the position stays
            // -1 and ActiveConfiguration is null.
            string config = Utils.ReadPropertyFromXml(doc, "ActiveConfigurationName");
            ActiveConfigurationName = config;

            if (ActiveConfiguration == null)
            {
                ActiveConfigurationName = "Default";
            }

            // Set only after the whole document has been read, so a parse failure earlier leaves
            // Initialize free to try loading again.
            _Initialized = true;
        }

        /// <summary>Save current settings.</summary>
        public void SaveToFile(string fileName)
        {
            SaveToFileAs(fileName);
        }

        /// <summary>Save current settings.</summary>
        public void SaveToFile()
        {
            // Does nothing when FileName cannot be resolved, for example when there is no solution
            // path.
            if (!string.IsNullOrEmpty(FileName))
            {
                SaveToFile(FileName);
            }
        }

        /// <summary>Save current settings.</summary>
        public void SaveToFileAs(string fileName)
        {
            XmlDocument doc;

			// Container targets are handed to SaveToZip; the plain-file path below is taken only
			// for other names.
			if (ZipUtils.IsContainer(fileName))
			{
				SaveToZip(fileName);
				return;
			}
			else
			{
				// The target directory is created first, so saving a new project to a folder that
				// does not exist yet succeeds.
				string path = System.IO.Path.GetDirectoryName(fileName);
				Utils.ForceDirectories(path);
				doc = SaveToXml();
			}
            Utils.SaveXmlDocument(doc, fileName);
        }

        /// <summary>Save current settings.</summary>
        public void SaveToZip(string fileName)
        {
            string zipFileName;
            string entryFileName;
            
            // ZipUtils splits the combined container name into the archive file and the entry
            // inside it.
            ZipUtils.SplitFileName(fileName, out zipFileName, out entryFileName);
            SaveToZip(zipFileName, entryFileName);
        }

        /// <summary>Save current settings.</summary>
        public virtual void SaveToZip(string zipFileName, string entryFileName)
        {
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(zipFileName))
            {
                // The loop removes every entry with this name, so the archive ends up with only
                // the entry that is about to be added.
                while (zip.ContainsEntry(entryFileName))
                {
                    zip.RemoveEntry(entryFileName);
                }

                // The project is serialized into memory and rewound to position 0 so that the
                // entry's content starts at the beginning; Save runs while the stream is still
                // open.
                using (MemoryStream stream = new MemoryStream())
                {
                    SaveToStream(stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    zip.AddEntry(entryFileName, stream);
                    zip.Save();
                }
            }
        }

        /// <summary>Save current settings.</summary>
        public void SaveToStream(Stream stream)
        {
            XmlDocument doc = SaveToXml();
            Utils.SaveXmlDocument(doc, stream);
        }

        /// <summary>Save current settings.</summary>
        public XmlDocument SaveToXml()
        {
            XmlDocument doc;
            XmlElement root;
			XmlStorage<ProjectDirectory> directoriesStorage;
			List<ProjectDirectory> directories;
			XmlStorage<ProjectConfiguration> prosStorage;
			List<ProjectConfiguration> profiles;

			// Initialize runs first, so a project that has a stored path but was never loaded is
			// read from its file before being serialized.
			Initialize();
            
            doc = new XmlDocument();
            doc.LoadXml("<Project></Project>");
            root = doc.DocumentElement as XmlElement;

            root.SetAttribute("ID", ID.ToString());
            // The version attribute is written as "1.0" regardless of the Version property.
            root.SetAttribute("Version", "1.0");

            Utils.WritePropertyToXml(doc, "Description", Description);

            XmlStorage<ProjectFile> fileStorage = new XmlStorage<ProjectFile>(doc);

            List<ProjectFile> files = new List<ProjectFile>();
            files.AddRange(_ProjectFiles);
            fileStorage.SaveObjects(files);

			// Directories are refreshed through UpdateDirectories before they are copied into the
			// list that is saved.
			_ProjectDirectories.UpdateDirectories();
			directoriesStorage = new XmlStorage<ProjectDirectory>(doc);
			directories = new List<ProjectDirectory>();
			directories.AddRange(_ProjectDirectories);
			directoriesStorage.SaveObjects(directories);

			prosStorage = new XmlStorage<ProjectConfiguration>(doc);
			profiles = new List<ProjectConfiguration>();
			profiles.AddRange(_ProjectConfigurations);
			prosStorage.SaveObjects(profiles);

			// The active configuration is stored by name, not by position, which matches how
			// LoadFromXml restores it after sorting.
			Utils.WritePropertyToXml(doc, "ActiveConfigurationName", ActiveConfigurationName);

            return doc;
        }

        #endregion

        #region Files

        /// <summary>Sets new file collection.</summary>
        public void UpdateFiles(IList<ProjectFile> files)
		{
			// Replaces the whole collection, so files not in the given list are dropped.
			Files.Clear();
			Files.AddRange(files);
        }

        /// <summary>Add new file to project.</summary>
        public void AddFile(ProjectFile file)
        {
            // Adding a file that Contains already reports is ignored, so no duplicate is created.
            if (!Files.Contains(file))
            {
                Files.Add(file);
            }
        }

        /// <summary>Remove file from project.</summary>
        public void RemoveFile(ProjectFile file)
        {
            if (Files.Contains(file))
            {
                Files.Remove(file);
            }
        }
    
        #endregion

        #region Initialization and Events

        /// <summary>Loads project from its file if the project path is set.</summary>
        public void LoadProject()
        {
            string fileName;

            // if project path is given load it from file
			if (string.IsNullOrEmpty(_Path))
			{
				return;
			}

			fileName = FileName;

			if (File.Exists(fileName))
			{
				try
				{
					LoadFromFile(fileName);
				}
				catch (Exception ex)
				{
					// The error is reported through an InfoBox using Solution.MainForm and
					// Solution.ProgramName, so this path needs a non-null Solution.
					InfoBox.Show(Solution.MainForm, Solution.ProgramName, string.Format("Can not load project {0}.", Name),
						ex.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
				}
			}
        }

		/// <summary>Initialize project configuration collection, query connection string, etc.</summary>
		public void Initialize()
		{
			// Once a load has succeeded, Initialize does nothing; after Clear it will call
			// LoadProject again.
			if (_Initialized)
				return;

			LoadProject();
		}

        /// <summary>Create an own connection object (Create() method does it and returns 
        /// connection specific to best source containing this project) using project connection settings.
        /// Connection object will be closed after Dispose() call.</summary>
        public DbConnection CreateConnection()
        {
			return CreateConnection(false);
        }

        /// <summary>Create an own connection object (Create() method does it and returns 
        /// connection specific to best source containing this project) using project connection settings.
        /// Connection object will be closed after Dispose() call.</summary>
        public DbConnection CreateConnection(bool ownConnectionOnly)
        {
            DbConnection connection = null;

            // First tries a connection built from this project's own active-configuration
            // settings; the solution's connection is the fallback only when ownConnectionOnly is
            // false and a solution exists.
            connection = Solution.CreateConnection(this.Provider, this.ConnectionString);

            if (connection == null && !ownConnectionOnly && this.Solution != null)
            {
                connection = this.Solution.CreateConnection();
            }

            return connection;
        }

        #endregion

        #region Events

        /// <summary>Fire project changed events.</summary>
        internal static void FireCurrentProjectChanged()
        {
            EventHandler eventHandler;
            // The handler is copied to a local before the null check, so an unsubscribe between
            // the check and the call cannot leave a null delegate to invoke.
            eventHandler = CurrentProjectChanged;
            if (eventHandler != null)
            {
                // The event is static, so the sender is null; subscribers read Project.Current
                // themselves.
                eventHandler(null, EventArgs.Empty);
            }
        }

        /// <summary>Fire project details changed events.</summary>
        internal static void FireCurrentDetailsProjectChanged()
        {
            EventHandler eventHandler;
            eventHandler = CurrentDetailsProjectChanged;
            if (eventHandler != null)
            {
                eventHandler(null, EventArgs.Empty);
            }
        }

        /// <summary>Fire configuration changed event for caller project object.</summary>
        internal static void FireProjectActiveConfigurationChanged(Project Project)
        {
            EventHandler<ProjectEventArgs> eventHandler;
            eventHandler = ProjectActiveConfigurationChanged;
            if (eventHandler != null)
            {
                // The sender is null, and the affected project travels in ProjectEventArgs.
                eventHandler(null, new ProjectEventArgs(Project));
            }
        }

        /// <summary>Fire event to all program objects.</summary>
        internal static void FireProjectConfigurationsChanged(Project Project)
        {
            EventHandler<ProjectEventArgs> eventHandler;
            eventHandler = ProjectConfigurationsChanged;
            if (eventHandler != null)
            {
                eventHandler(null, new ProjectEventArgs(Project));
            }
        }

        /// <summary>Appended to inform all related objects and components,
        /// that settings were changed.</summary>
        internal static void FireProjectModified(Project Project)
        {
            EventHandler eventHandler;
            eventHandler = ProjectModified;
            if (eventHandler != null)
            {
                // Unlike the other static events, this one passes the project as the sender.
                eventHandler(Project, EventArgs.Empty);
            }
        }

        /// <summary>Appended to inform all related objects and components,
        /// that settings were changed.</summary>
        internal void FireModified()
        {
            EventHandler eventHandler;
            eventHandler = Modified;
            // The instance Modified event fires first, and then the static ProjectModified event,
            // so per-project listeners run before global ones.
            if (eventHandler != null)
            {
                eventHandler(this, EventArgs.Empty);
            }

			FireProjectModified(this);
        }

		/// <summary>Sent modification notification for any change tracking development.</summary>
		public void NotifyModification()
		{
			FireModified();
        }

        #endregion

		#region Other Methods

		/// <summary>Renames the project and moves its directory and file accordingly.</summary>
		public void UpdateNodePath(string newPath)
		{
			string oldName;
			string oldPath;
			string oldFileName;
			string newFileName;
			string oldDirectory;
			string newDirectory;

			// A contained project lives inside an archive and has no directory of its own to move,
			// so renaming it is refused.
			if (IsContainedProject)
			{
				throw new Exception("Cannot move contained project.");
			}

			// The old values are captured before anything changes; they supply the source of the
			// move and the values restored if it fails.
			oldName = Name;
			oldPath = Path;

			oldFileName = FullPath;
			oldDirectory = Directory;

			// The new name also determines the new path; for example, newPath "Db/Core" gives Path
			// "Db.Core\Db.Core.pythiaproj", and FullPath and Directory then resolve under the
			// solution.
			Name = newPath;
			Path = Project.GetProjectPathFromName(Name);

			newFileName = FullPath;
			newDirectory = Directory;

			try
			{
				// Moving into an existing directory is refused, so no other project's folder is
				// overwritten.
				if (System.IO.Directory.Exists(newDirectory))
				{
					throw new Exception(string.Format("Cannot rename project: directory \"{0}\" already exists.", newDirectory));
				}

				// The directory is moved first, so the file still has its old name inside the new
				// folder; for example, "Db.Core\Sales.pythiaproj" is then renamed to
				// "Db.Core\Db.Core.pythiaproj".
				System.IO.Directory.Move(oldDirectory, newDirectory);
				string fileName = System.IO.Path.GetFileName(oldFileName);
				fileName = System.IO.Path.Combine(newDirectory, fileName);
				if (System.IO.File.Exists(fileName))
				{
					File.Move(fileName, newFileName);
				}
				else if (!File.Exists(newFileName))
				{
					throw new Exception(string.Format("Cannot find project file: {0}", oldFileName));
				}
			}
			catch (Exception)
			{
				// On any failure, Name and Path revert to their old values, and throw; rethrows
				// the exception with its original stack trace.
				Name = oldName;
				Path = oldPath;
				throw;
			}
		}

		/// <summary>Check if file with given name is already in the project.</summary>
		public bool ContainsFile(string fileName)
		{
			foreach (ProjectFile file in this.Files)
			{
				// Exact string comparison that ignores case under the current culture, so a
				// relative and an absolute form of the same file do not match.
				if (string.Compare(file.FileName, fileName, StringComparison.CurrentCultureIgnoreCase) == 0)
				{
					return true;
				}
			}

			return false;
		}

		#endregion
	}
}
