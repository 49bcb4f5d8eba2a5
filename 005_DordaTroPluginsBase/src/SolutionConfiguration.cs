/*
 * Holds one solution configuration: connection settings, command timeout and defines. The storage
 * attributes decide how it is stored as XML, and the Category, Description and Editor attributes
 * decide how the property grid shows and edits it. The owning solution is set through the explicit
 * IOwnedType owner setter and read back through Solution. As an IConnectionSource, it picks a
 * provider name and hands that name and the connection string to Solution.CreateConnection.
 */
using System.ComponentModel;
using System.Data.Common;
using System.Drawing.Design;
using DordaTro.Common;
using DordaTro.DataStorage;

namespace DordaTro.Plugins.Base
{
    /// <summary>
    /// A named set of connection settings and defines of a solution; one of them is active.
    /// </summary>
    [XmlStorageType(RootNodeName = "Solution", ListNodeName = "Configurations", ItemNodeName = "Configuration")]
    public class SolutionConfiguration : IOwnedType<Solution>, IConnectionSource
    {
        /// <summary>
        /// Set only through the IOwnedType&lt;Solution&gt;.Owner setter; it stays null until the
        /// owner assigns it.
        /// </summary>
        private Solution _Solution;
        private string _Name;
        private string _Provider;
        private string _ProviderInvariantName;
        private string _ConnectionString;
        private int _CommandTimeout;
        private SolutionDefineCollection _Defines;

        public SolutionConfiguration()
        {
            // The defines collection is created once, with this configuration as its owner;
            // Defines has no setter, so the instance never changes.
            _Defines = new SolutionDefineCollection(this);
        }

        public SolutionConfiguration(string name)
            : this()
        {
            _Name = name;
        }

        /// <summary>
        /// The explicit implementation keeps the owner setter off the public surface, and
        /// Browsable(false) hides it from the grid.
        /// </summary>
        [Browsable(false)]
        Solution IOwnedType<Solution>.Owner
        {
            get { return _Solution; }
            set { _Solution = value; }
        }

        [Browsable(false)]
        public Solution Solution
        {
            get { return _Solution; }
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
        /// ReadOnly applies only to the grid; code and storage still set it through the setter.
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
        [Editor(typeof(SolutionConnectionStringEditor), typeof(UITypeEditor))]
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

        [XmlStorageProperty(ListItemName = "Define")]
        [Category("Defines"), Description("Conditional compilation defines.")]
        [Editor(typeof(DefinesEditor), typeof(UITypeEditor))]
        public SolutionDefineCollection Defines
        {
            get { return _Defines; }
        }

        /// <summary>
        /// Callers may put the invariant name into Provider; it is used when no invariant name is set.
        /// </summary>
        string IConnectionSource.Provider
        {
            // A null or empty invariant name falls back to Provider: with ProviderInvariantName
            // null and Provider "System.Data.OleDb", the result is "System.Data.OleDb".
            get { return string.IsNullOrEmpty(_ProviderInvariantName) ? _Provider : _ProviderInvariantName; }
        }

        public DbConnection CreateConnection()
        {
            // The interface call applies the fallback above; CommandTimeout is not used here.
            return Solution.CreateConnection(((IConnectionSource)this).Provider, _ConnectionString);
        }

        public override string ToString()
        {
            return _Name;
        }
    }
}
