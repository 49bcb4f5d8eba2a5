/*
 * Holds one project configuration: connection settings, command timeout, runner query and defines.
 * The storage attributes decide how it is stored as XML, and the Category and Description
 * attributes decide how the property grid shows it. The owning project is set through the explicit
 * IOwnedType owner setter and read back through Project. As an IConnectionSource, it picks a
 * provider name and hands that name and the connection string to Solution.CreateConnection.
 */
using System.ComponentModel;
using System.Data.Common;
using DordaTro.Common;
using DordaTro.DataStorage;

namespace DordaTro.Plugins.Base
{
    /// <summary>
    /// A named set of connection settings, defines and runner command of a project; one of them
    /// is active.
    /// </summary>
    [XmlStorageType(RootNodeName = "Project", ListNodeName = "Configurations", ItemNodeName = "Configuration")]
    public class ProjectConfiguration : IOwnedType<Project>, IConnectionSource
    {
        /// <summary>
        /// Set only through the IOwnedType&lt;Project&gt;.Owner setter; it stays null until the
        /// owner assigns it.
        /// </summary>
        private Project _Project;
        private string _Name;
        private string _Provider;
        private string _ProviderInvariantName;
        private string _ConnectionString;
        private int _CommandTimeout;
        private string _RunnerCommand;
        private ProjectDefineCollection _Defines;

        public ProjectConfiguration()
        {
            // The defines collection is created once, with this configuration as its owner;
            // Defines has no setter, so this one instance lasts as long as the object.
            _Defines = new ProjectDefineCollection(this);
        }

        public ProjectConfiguration(string name)
            : this()
        {
            _Name = name;
        }

        /// <summary>
        /// The explicit implementation keeps the owner setter off the public surface, and
        /// Browsable(false) hides it from the grid.
        /// </summary>
        [Browsable(false)]
        Project IOwnedType<Project>.Owner
        {
            get { return _Project; }
            set { _Project = value; }
        }

        [Browsable(false)]
        public Project Project
        {
            get { return _Project; }
        }

        [XmlStorageProperty(Key = true)]
        [Category("Configuration"), Description("Name of the configuration.")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>Display name of the data provider.</summary>
        [XmlStorageProperty]
        [Category("Connection"), ReadOnly(true)]
        public string Provider
        {
            get { return _Provider; }
            set { _Provider = value; }
        }

        /// <summary>
        /// ReadOnly applies only to the property grid; code and storage still set it through the
        /// setter.
        /// </summary>
        [XmlStorageProperty]
        [Category("Connection"), DisplayName("Provider invariant name"), ReadOnly(true)]
        public string ProviderInvariantName
        {
            get { return _ProviderInvariantName; }
            set { _ProviderInvariantName = value; }
        }

        [XmlStorageProperty]
        [Category("Connection"), DisplayName("Connection string")]
        public string ConnectionString
        {
            get { return _ConnectionString; }
            set { _ConnectionString = value; }
        }

        [XmlStorageProperty]
        [Category("Connection"), DisplayName("Command timeout"), Description("Command timeout in seconds; 0 uses the provider's default.")]
        public int CommandTimeout
        {
            get { return _CommandTimeout; }
            set { _CommandTimeout = value; }
        }

        [XmlStorageProperty]
        [Category("Execution"), DisplayName("Runner command"), Description("SQL query whose result rows are offered for selection before the project runs.")]
        [Editor(typeof(DordaTro.Dialogs.MemoTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string RunnerCommand
        {
            get { return _RunnerCommand; }
            set { _RunnerCommand = value; }
        }

        [XmlStorageProperty(ListItemName = "Define")]
        [Category("Defines"), Description("Conditional compilation defines.")]
        public ProjectDefineCollection Defines
        {
            get { return _Defines; }
        }

        /// <summary>
        /// Callers may put the invariant name into Provider; it is used when no invariant name is set.
        /// </summary>
        string IConnectionSource.Provider
        {
            // A null or empty invariant name falls back to Provider: with ProviderInvariantName
            // empty and Provider "System.Data.Odbc", the result is "System.Data.Odbc".
            get { return string.IsNullOrEmpty(_ProviderInvariantName) ? _Provider : _ProviderInvariantName; }
        }

        public DbConnection CreateConnection()
        {
            // The call goes through the interface so that the fallback above applies;
            // CommandTimeout is not passed on here.
            return Solution.CreateConnection(((IConnectionSource)this).Provider, _ConnectionString);
        }

        public override string ToString()
        {
            // The grid and lists show the name, which is null for a configuration created without
            // one.
            return _Name;
        }
    }
}
