/*
 * Represents a solution made of projects, directories and named database configurations, which can
 * be loaded from and saved to an XML file. It also acts as a connection source: its provider,
 * connection string, timeout and defines come from the active configuration. A static Current slot
 * holds the solution the application is working on, and static events tell subscribers when that
 * slot changes or when a solution's active configuration, configuration list or content changes.
 * The active configuration is tracked as an index into Configurations, so lookups by name or by
 * object both resolve to an index, and an index out of range reads as no configuration.
 * LoadFromFile resets the solution, then reads the root attributes and the directory, project and
 * configuration lists, sorting each list before storing it; SaveToFileAs writes them back into a
 * new document.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Collections.Generic;
using System.Runtime.CompilerServices;


using System.Data.Common;

using DordaTro.Common;
using DordaTro.DataStorage;

namespace DordaTro.Plugins.Base
{
    /// <summary>
    /// Instances hold one solution's data; the static members hold the process-wide current
    /// solution, the main form and the subscriber lists for solution-level notifications.
    /// </summary>
    public class Solution : IConnectionSource
    {
        /// <summary>
        /// The initializer value is replaced by the static constructor before any member can be
        /// read, so readers get this name followed by a space and Parameters.ApplicationVersion.
        /// </summary>
        public static string ApplicationFolder = "SqlPythia";

        static Solution()
        {
            ApplicationFolder = string.Format("SqlPythia {0}", Parameters.ApplicationVersion);
        }
        #region Static

        /// <summary>
        /// Backing field for Current; it stays null until something assigns a solution.
        /// </summary>
        private static Solution current;

        static string programName;
        static System.Windows.Forms.Form mainForm;

        /// <summary>
        /// Backing delegates for the static events; null means no subscribers, which each On...
        /// raiser checks before invoking.
        /// </summary>
        private static EventHandler currentSolutionChanged;
        private static EventHandler<SolutionEventArgs> solutionActiveConfigurationChanged;
        private static EventHandler<SolutionEventArgs> solutionConfigurationsChanged;
        private static EventHandler solutionModified;

        /// <summary>
        /// Each accessor reads the current delegate list, builds a new combined or reduced list,
        /// and publishes it with Interlocked.CompareExchange only if the field still holds the list
        /// it read. If another thread changed the field in the meantime, the loop retries with the
        /// newer value, so concurrent subscriptions are not lost. Delegates are immutable, so
        /// readers always see a complete list.
        /// </summary>
        public static event EventHandler CurrentSolutionChanged
        {
            add
            {
                EventHandler temp2 = Solution.currentSolutionChanged;
                EventHandler original;
                do
                {
                    original = temp2;
                    EventHandler combined = (EventHandler)Delegate.Combine((EventHandler)original, (EventHandler)value);
                    temp2 = System.Threading.Interlocked.CompareExchange<EventHandler>(ref Solution.currentSolutionChanged, combined, original);
                }
                while (temp2 != original);
            }
            remove
            {
                EventHandler temp2 = Solution.currentSolutionChanged;
                EventHandler original;
                do
                {
                    original = temp2;
                    EventHandler combined = (EventHandler)Delegate.Remove((EventHandler)original, (EventHandler)value);
                    temp2 = System.Threading.Interlocked.CompareExchange<EventHandler>(ref Solution.currentSolutionChanged, combined, original);
                }
                while (temp2 != original);
            }
        }

        /// <summary>
        /// Uses the same compare-and-retry pattern; the event is raised by
        /// OnSolutionActiveConfigurationChanged with a null sender and the affected solution in
        /// SolutionEventArgs.
        /// </summary>
        public static event EventHandler<SolutionEventArgs> SolutionActiveConfigurationChanged
        {
            add
            {
                EventHandler<SolutionEventArgs> referenced = Solution.solutionActiveConfigurationChanged;
                EventHandler<SolutionEventArgs> original;
                do
                {
                    original = referenced;
                    EventHandler<SolutionEventArgs> combined = (EventHandler<SolutionEventArgs>)Delegate.Combine((EventHandler<SolutionEventArgs>)original, (EventHandler<SolutionEventArgs>)value);
                    referenced = System.Threading.Interlocked.CompareExchange<EventHandler<SolutionEventArgs>>(ref Solution.solutionActiveConfigurationChanged, combined, original);
                }
                while (referenced != original);
            }
            remove
            {
                EventHandler<SolutionEventArgs> referenced = Solution.solutionActiveConfigurationChanged;
                EventHandler<SolutionEventArgs> original;
                do
                {
                    original = referenced;
                    EventHandler<SolutionEventArgs> combined = (EventHandler<SolutionEventArgs>)Delegate.Remove((EventHandler<SolutionEventArgs>)original, (EventHandler<SolutionEventArgs>)value);
                    referenced = System.Threading.Interlocked.CompareExchange<EventHandler<SolutionEventArgs>>(ref Solution.solutionActiveConfigurationChanged, combined, original);
                }
                while (referenced != original);
            }
        }

        /// <summary>
        /// Uses the same compare-and-retry pattern; the event is raised by
        /// OnSolutionConfigurationsChanged with a null sender and the affected solution in the
        /// event arguments.
        /// </summary>
        public static event EventHandler<SolutionEventArgs> SolutionConfigurationsChanged
        {
            add
            {
                EventHandler<SolutionEventArgs> referenced = Solution.solutionConfigurationsChanged;
                EventHandler<SolutionEventArgs> original;
                do
                {
                    original = referenced;
                    EventHandler<SolutionEventArgs> combined = (EventHandler<SolutionEventArgs>)Delegate.Combine((EventHandler<SolutionEventArgs>)original, (EventHandler<SolutionEventArgs>)value);
                    referenced = System.Threading.Interlocked.CompareExchange<EventHandler<SolutionEventArgs>>(ref Solution.solutionConfigurationsChanged, combined, original);
                }
                while (referenced != original);
            }
            remove
            {
                EventHandler<SolutionEventArgs> referenced = Solution.solutionConfigurationsChanged;
                EventHandler<SolutionEventArgs> original;
                do
                {
                    original = referenced;
                    EventHandler<SolutionEventArgs> combined = (EventHandler<SolutionEventArgs>)Delegate.Remove((EventHandler<SolutionEventArgs>)original, (EventHandler<SolutionEventArgs>)value);
                    referenced = System.Threading.Interlocked.CompareExchange<EventHandler<SolutionEventArgs>>(ref Solution.solutionConfigurationsChanged, combined, original);
                }
                while (referenced != original);
            }
        }

        /// <summary>
        /// Uses the same compare-and-retry pattern; unlike the other static events, this one is
        /// raised with the modified solution as the sender.
        /// </summary>
        public static event EventHandler SolutionModified
        {
            add
            {
                EventHandler temp = Solution.solutionModified;
                EventHandler original;
                do
                {
                    original = temp;
                    EventHandler combined = (EventHandler)Delegate.Combine((EventHandler)original, (EventHandler)value);
                    temp = System.Threading.Interlocked.CompareExchange<EventHandler>(ref Solution.solutionModified, combined, original);
                }
                while (temp != original);
            }
            remove
            {
                EventHandler temp1 = Solution.solutionModified;
                EventHandler temp;
                do
                {
                    temp = temp1;
                    EventHandler combined = (EventHandler)Delegate.Remove((EventHandler)temp, (EventHandler)value);
                    temp1 = System.Threading.Interlocked.CompareExchange<EventHandler>(ref Solution.solutionModified, combined, temp);
                }
                while (temp1 != temp);
            }
        }
        #endregion
        /// <summary>
        /// Per-instance subscriber list for Modified; OnModified invokes it before raising the
        /// static SolutionModified.
        /// </summary>
        EventHandler modified;
        /// <summary>
        /// Applies the same lock-free add/remove loop to this instance's field instead of a static
        /// one.
        /// </summary>
        public event EventHandler Modified
        {
            add
            {
                EventHandler temp1 = this.modified;
                EventHandler temp;
                do
                {
                    temp = temp1;
                    EventHandler combined = (EventHandler)Delegate.Combine((EventHandler)temp, (EventHandler)value);
                    temp1 = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.modified, combined, temp);
                }
                while (temp1 != temp);
            }
            remove
            {
                EventHandler temp1 = this.modified;
                EventHandler temp;
                do
                {
                    temp = temp1;
                    EventHandler combined = (EventHandler)Delegate.Remove((EventHandler)temp, (EventHandler)value);
                    temp1 = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.modified, combined, temp);
                }
                while (temp1 != temp);
            }
        }

        /// <summary>
        /// The collections are built with a back-reference to this solution before Clear runs,
        /// because Clear empties them and then adds the Default configuration. Setting
        /// ActiveConfiguration there moves the position from -1 to 0, so
        /// SolutionActiveConfigurationChanged already fires during construction.
        /// </summary>
        public Solution()
        {
            projects = new ProjectCollection(this);
            configurations = new SolutionConfigurationCollection(this);
            directories = new SolutionDirectoryCollection(this);
            Clear();
        }

        Guid id;
        string version;
        string name;
        string description;


        /// <summary>
        /// The setter ignores assigning the same reference, so CurrentSolutionChanged fires only on
        /// a real change. Null is accepted. The event has a null sender and empty arguments, so
        /// handlers must read Current themselves.
        /// </summary>
        public static Solution Current
        {
            get { return current; } 
            set 
            {
                if (current == value)
                    return;

                current = value;

                OnCurrentSolutionChanged();
            }
        }
        public static string ProgramName
        {
            get { return programName; }
            set { programName = value; }
        }
        public static System.Windows.Forms.Form MainForm
        {
            get { return mainForm; }
            set { mainForm = value; }
        }

        /// <summary>
        /// Extension used for solution files; loading and saving here take any file name and do not
        /// check it.
        /// </summary>
        public static string DefaultExtension
        {
            get { return ".pythiasln"; }
        }

        public Guid ID
        {
            get{ return id; }
            set { id = value; }
        }

        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        #region IConnectionSource Members
        
        /// <summary>
        /// Provider, ConnectionString and CurrentDefines return null, and CommandTimeout returns 0,
        /// when no configuration is active, instead of throwing.
        /// </summary>
        public string Provider
        {
            get 
            { 
                SolutionConfiguration c = this.ActiveConfiguration;
                if (c == null)
                    return null;

                return c.ProviderInvariantName;
            }
        }
        public string ConnectionString
        {
            get 
            {
                SolutionConfiguration c = this.ActiveConfiguration;
                if (c == null)
                    return null;
                
                return c.ConnectionString;
            }
        }

        public int CommandTimeout
        {
            get 
            {
                SolutionConfiguration c = this.ActiveConfiguration;
                if (c == null)
                    return 0;

                return c.CommandTimeout;
            }
        }
        
        public SolutionDefineCollection CurrentDefines
        {
            get 
            {
                SolutionConfiguration c = this.ActiveConfiguration;
                if (c == null)
                    return null;

                return c.Defines;
            }
        }

        #endregion
        /// <summary>
        /// The collection objects are created once in the constructor and never replaced, so
        /// references handed out stay valid across Clear and LoadFromFile.
        /// </summary>
        ProjectCollection projects;
        public ProjectCollection Projects
        {
            get { return projects; }
        }

        SolutionConfigurationCollection configurations;
        public SolutionConfigurationCollection Configurations
        {
            get { return configurations; }
        }

        SolutionDirectoryCollection directories;
        public SolutionDirectoryCollection Directories
        {
            get{ return directories;}
        }

        /// <summary>
        /// -1 means no active configuration. The setter does not check the range: any value is
        /// stored, and ActiveConfiguration reads out-of-range values as null. The change event
        /// fires only when the value actually differs.
        /// </summary>
        int activeConfigurationPosition = -1;
        public int ActiveConfigurationPosition
        {
            get { return activeConfigurationPosition; }
            set 
            {
                if (activeConfigurationPosition == value)
                    return;

                activeConfigurationPosition = value;
                Solution.OnSolutionActiveConfigurationChanged(this);
            }
        }

        public string ActiveConfigurationName
        {
            get 
            {
                SolutionConfiguration c = this.ActiveConfiguration;
                if (c == null)
                    return null;

                return c.Name; 
            }
            // Case-insensitive linear search in which the first matching name wins, so "default"
            // selects a configuration named "Default". A name that matches nothing sets the
            // position to -1.
            set 
            {
                for (int i = 0; i < this.Configurations.Count; i++)
                {
                    var item = this.Configurations[i];
                    if (String.Compare(item.Name, value, true) == 0)
                    {
                        ActiveConfigurationPosition = i;
                        return;
                    }
                }
                ActiveConfigurationPosition = -1;
            }
        }
        /// <summary>
        /// The setter maps the object to its position with Configurations.IndexOf; null clears the
        /// selection to -1.
        /// </summary>
        public SolutionConfiguration ActiveConfiguration
        {
            get 
            {
                if (ActiveConfigurationPosition >= 0 && ActiveConfigurationPosition < Configurations.Count)
                    return Configurations[ActiveConfigurationPosition];
                return null;
            }
            set 
            {
                if (value == null)
                    ActiveConfigurationPosition = -1;
                else
                {
                    int index = Configurations.IndexOf(value);
                    ActiveConfigurationPosition = index;
                }
            }
        }

        /// <summary>
        /// Linear scan that returns the first project whose ID matches, or null if none matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Project FindProjectByID(Guid projectID)
        {
            foreach (Project p in Projects)
            {
                if (p.ID == projectID)
                    return p;
            }
            return null;
        }

        string fileName;
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>
        /// Returns the folder part of FileName only if that folder currently exists on disk. It
        /// returns null when FileName is empty or the folder is missing, so callers must handle
        /// null even for a saved solution.
        /// </summary>
        public string Path
        {
            get 
            {
                if (string.IsNullOrEmpty(FileName))
                    return null;

                string folder = System.IO.Path.GetDirectoryName(FileName);
                if (Directory.Exists(folder))
                    return folder;
                return null;
            }
        }

        /// <summary>
        /// Gives the solution a new random ID, drops every project and configuration, and leaves
        /// exactly one configuration, "Default", active. Version, FileName and Directories are not
        /// touched here; LoadFromFile clears directories itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            ID = Guid.NewGuid();
            Name = null;
            Description = null;

            Projects.Clear();
            Configurations.Clear();
            Configurations.Add(new SolutionConfiguration("Default"));
            ActiveConfiguration = Configurations[0];
        }

        /// <summary>
        /// Clear runs before the argument checks, so an empty or missing file name still leaves the
        /// solution reset to the Default state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadFromFile(string fileName)
        {
            Clear();

            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentException("File name must be provided.", "fileName");

            if (!File.Exists(fileName))
                throw new FileNotFoundException("Solution file is not found.");

            FileName = fileName;

            XmlDocument document = new XmlDocument();
            // With no resolver, the document does not fetch external DTDs or entities while
            // loading.
            document.XmlResolver = null;
            XmlElement root = null;

            document.Load(fileName);
            root = document.SelectSingleNode("/Solution") as XmlElement;

            // A root other than Solution ends loading here, with FileName already set and the
            // cleared contents kept.
            if (root == null)
                return;

            // GetAttribute returns an empty string when the attribute is absent, so the random ID
            // from Clear is kept; a value that is present but not a valid GUID is replaced by a
            // new random one.
            string sID = root.GetAttribute("ID");
            if (sID != null && sID.Length > 0)
            {
                try 
                {
                    ID = new Guid(sID);
                }
                catch(Exception)
                {
                    ID = Guid.NewGuid();
                }
            }

            // A missing or empty Name falls back to the file name without its extension, so
            // "a.pythiasln" gives "a".
            Name = root.GetAttribute("Name");
            if (string.IsNullOrEmpty(Name))
                Name = System.IO.Path.GetFileNameWithoutExtension(fileName);

            // Version defaults to "1.0" when the attribute is absent or empty.
            Version = root.GetAttribute("Version");
            if (Version == null || Version.Length == 0)
                Version = "1.0";

            Description = Utils.ReadPropertyFromXml(document, "Description");


            // Clear does not empty the directory list, so it is cleared here to avoid stacking the
            // directories from the previous load.
            directories.Clear();

            {
                XmlStorage<SolutionDirectory> storage = new XmlStorage<SolutionDirectory>(document);
                List<SolutionDirectory> rawDirs = storage.LoadObjects();

                // Each loaded list is sorted with its comparer before being stored, so the
                // in-memory order follows the comparer, not the order in the file.
                rawDirs.Sort(new SolutionDirectoryComparer());
                directories.AddRange(rawDirs);
            }


            {
                XmlStorage<Project> storage = new XmlStorage<Project>(document);
                List<Project> rawProjects = storage.LoadObjects();

                rawProjects.Sort(new ProjectComparer());
                projects.Clear();
                projects.AddRange(rawProjects);
            }
            {
                XmlStorage<SolutionConfiguration> storage = new XmlStorage<SolutionConfiguration>(document);
                List<SolutionConfiguration> rawConfigurations = storage.LoadObjects();

                // At least one configuration always exists after loading, even if the file lists
                // none.
                if (rawConfigurations.Count <= 0)
                {
                    rawConfigurations.Add(new SolutionConfiguration("Default"));
                }

                rawConfigurations.Sort(new SolutionConfigurationComparer());
                configurations.Clear();
                configurations.AddRange(rawConfigurations);

                // Restores the active configuration by name and falls back to "Default" if the
                // name is missing or unmatched. If the file has configurations but none named
                // Default, both lookups miss and the solution ends up with no active
                // configuration.
                string activeConfigurationName = Utils.ReadPropertyFromXml(document, "ActiveConfigurationName");
                ActiveConfigurationName = activeConfigurationName;
                if (ActiveConfiguration == null)
                    ActiveConfigurationName = "Default";

            }

        }

        /// <summary>
        /// The file is written first and FileName is updated only afterwards, so if writing throws,
        /// FileName keeps its previous value. SaveToFileAs alone never changes FileName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveToFile(string fileName)
        {
            SaveToFileAs(fileName);

            FileName = fileName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveToFile()
        {
            SaveToFile(FileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveToFileAs(string fileName)
        {
            // A new document is built on every save, so only what this method writes ends up in
            // the file.
            XmlDocument document = new XmlDocument();

            document.LoadXml("<Solution></Solution>");

            XmlElement root;
            
            root = (XmlElement) document.DocumentElement;

            // The GUID is written in its default hyphenated form, which the Guid constructor in
            // LoadFromFile parses back.
            root.SetAttribute("ID", ID.ToString());
            // An empty Name is omitted, so on the next load the name falls back to the file name.
            if (!string.IsNullOrEmpty(Name))
                root.SetAttribute("Name", Name);

            // всегда устанавливаем версию 1.0 при сохранении
            root.SetAttribute("Version", "1.0");

            Utils.WritePropertyToXml(document, "Description", Description);

            {
                XmlStorage<Project> storage = new XmlStorage<Project>(document);
                List<Project> rawProjects = new List<Project>();
                rawProjects.AddRange(projects);
                storage.SaveObjects(rawProjects);
            }

            // Directories are refreshed through UpdateDirectories right before they are copied for
            // serialization.
            directories.UpdateDirectories();
            {
                XmlStorage<SolutionDirectory> storage = new XmlStorage<SolutionDirectory>(document);
                List<SolutionDirectory> rawDirs = new List<SolutionDirectory>();
                rawDirs.AddRange(directories);
                storage.SaveObjects(rawDirs);
            }
            {
                XmlStorage<SolutionConfiguration> storage = new XmlStorage<SolutionConfiguration>(document);
                List<SolutionConfiguration> rawConfigurations = new List<SolutionConfiguration>();
                rawConfigurations.AddRange(configurations);
                storage.SaveObjects(rawConfigurations);

                // ActiveConfigurationName is null when no configuration is active; on load, an
                // unmatched or missing name leads to the Default fallback.
                Utils.WritePropertyToXml(document, "ActiveConfigurationName", ActiveConfigurationName);

            }

            Utils.SaveXmlDocument(document, fileName);
        }

        /// <summary>
        /// An empty provider returns null without consulting DbProviderFactories. Otherwise a
        /// connection is created for the registered invariant name and given the connection string;
        /// it is not opened, and the caller owns and disposes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DbConnection CreateConnection(string provider, string connectionString)
        {
            DbProviderFactory factory = null;
            DbConnection conn = null;

            if (string.IsNullOrEmpty(provider))
                return null;

            factory = DbProviderFactories.GetFactory(provider);

            if (factory == null)
            {
                throw new Exception("Cannot find data provider: " + provider);
            }
            else
            {
                conn = factory.CreateConnection();
                conn.ConnectionString = connectionString;
            }

            return conn;
        }

        /// <summary>
        /// Uses the active configuration's provider and connection string, so it returns null when
        /// no configuration is active.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbConnection CreateConnection()
        {
            return CreateConnection(Provider, ConnectionString);
        }

        /// <summary>
        /// Each raiser copies the delegate into a local before the null check, so an unsubscribe on
        /// another thread between the check and the call cannot cause a null invocation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OnCurrentSolutionChanged()      {            EventHandler handler = currentSolutionChanged;            if (handler != null)                handler(null, System.EventArgs.Empty);        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static  void OnSolutionActiveConfigurationChanged(Solution s)      {            EventHandler<SolutionEventArgs> handler = solutionActiveConfigurationChanged;            if (handler != null)                handler(null, new SolutionEventArgs(s));        }
        /// <summary>
        /// Raises SolutionConfigurationsChanged with a null sender and the solution carried in
        /// SolutionEventArgs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static  void OnSolutionConfigurationsChanged(Solution s)      {            EventHandler<SolutionEventArgs> handler = solutionConfigurationsChanged;            if (handler != null)                handler(null, new SolutionEventArgs(s));        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static  void OnSolutionModified(Solution s)      {            EventHandler handler = solutionModified;            if (handler != null)                handler(s, System.EventArgs.Empty);        }
        
        
        /// <summary>
        /// Notifies this instance's Modified subscribers first, then the static SolutionModified
        /// subscribers, with this solution as the sender in both.
        /// </summary>
        internal void OnModified()      {            if (modified != null)                modified(this, System.EventArgs.Empty);  OnSolutionModified(this);        }
        /// <summary>
        /// TemplateRootFolder simply forwards Parameters.TemplateRootFolder; NotifyModification is
        /// the public way for other code to raise both modification events through OnModified.
        /// </summary>
        public static string TemplateRootFolder        {            get            {                return Parameters.TemplateRootFolder;            }        }        public void NotifyModification()      {            OnModified();        }
    }
}
