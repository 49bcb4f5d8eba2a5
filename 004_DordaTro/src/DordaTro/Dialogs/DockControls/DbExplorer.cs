/*
 * Lists the servers stored in a bank file as a tree. When ShowDatabases is on, each node is filled
 * the first time it expands: a server node gets its databases, a database node its tables and a
 * table node its columns, read by opening a provider connection and calling GetSchema. Each
 * expandable node starts with a single placeholder child (empty text, null tag), which
 * OnBeforeExpand swaps for real children. The bank combo picks which file LoadServers reads. Add,
 * Edit and Remove change that file through XmlStorage and then rebuild the tree. The static
 * InitialBank is shared by all instances and sets the bank each new explorer starts with.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;

using DordaTro.Common;
using DordaTro.DataStorage;
using DordaTro.Dialogs.Data;
using DordaTro.Dialogs.InfoBoxDialogs;

namespace DordaTro.Dialogs.DockControls
{
    /// <summary>
    /// Stored servers of the chosen bank as a tree. With ShowDatabases a server expands into its
    /// databases, their tables and the tables' columns, read through the provider's GetSchema.
    /// Double-clicking a node (or Connect) raises Connect for the selected server.
    /// </summary>
    public class DbExplorer : UserControl
    {
        /// <summary>
        /// Relative to the application data folder; GetBankFile combines the two.
        /// </summary>
        private const string BanksFolder = "Storage\\Servers";
        private const string BankExtension = ".bank";

        /// <summary>
        /// Static, so one value is shared by every explorer in the process.
        /// </summary>
        private static string initialBank = "Default";

        private readonly ToolStrip toolbar;
        private readonly ToolStripComboBox cboBanks;
        private readonly ToolStripButton btnAdd, btnEdit, btnRemove, btnBanks, btnConnect;
        private readonly TreeView tree;
        private string currentBankName;
        private bool showDatabases = true;

        public event EventHandler Connect;

        public DbExplorer()
        {
            // HideSelection is false, so the selected node stays highlighted after focus moves to
            // the toolbar whose buttons act on it.
            tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            tree.BeforeExpand += OnBeforeExpand;
            tree.NodeMouseDoubleClick += (s, e) => OnConnect();
            // Edit, Remove and Connect follow the selection, because they act on the server at the
            // root of the selected node.
            tree.AfterSelect += (s, e) => UpdateButtons();
            // DropDownList lets the user pick only the listed banks, not type a new name.
            cboBanks = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, AutoSize = false, Width = 90 };
            // The bank chosen in the explorer panel (which shows databases) is the one that
            // explorers created later show; the connection editor's list of servers leaves it.
            cboBanks.SelectedIndexChanged += (s, e) => { if (cboBanks.SelectedItem != null) CurrentBankName = cboBanks.SelectedItem.ToString(); if (showDatabases) InitialBank = currentBankName; };
            btnConnect = new ToolStripButton("Connect", null, (s, e) => OnConnect()) { ToolTipText = "Connect to the selected server" };
            btnAdd = new ToolStripButton("Add", null, (s, e) => AddServer()) { ToolTipText = "Add server" };
            btnEdit = new ToolStripButton("Edit", null, (s, e) => EditServer()) { ToolTipText = "Edit server" };
            btnRemove = new ToolStripButton("Remove", null, (s, e) => RemoveServer()) { ToolTipText = "Remove server" };
            btnBanks = new ToolStripButton("Banks", null, (s, e) => EditBanks()) { ToolTipText = "Edit server banks" };
            // Items are added after construction and wrap in rows: Mono paints no item handed to the
            // ToolStrip constructor, and its overflow menu stays empty in a narrow dock panel.
            toolbar = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, LayoutStyle = ToolStripLayoutStyle.Flow };
            toolbar.Items.AddRange(new ToolStripItem[] { cboBanks, btnConnect, btnAdd, btnEdit, btnRemove, btnBanks });
            Controls.Add(tree);
            Controls.Add(toolbar);
            // Only the field is set here, so no bank file is read until OnLoad calls LoadBanks.
            currentBankName = InitialBank;
        }

        #region Static bank files
        /// <summary>The bank shown by explorers created from now on.</summary>
        public static string InitialBank
        {
            get { return initialBank; }
            set { initialBank = value; }
        }

        /// <summary>"…\Storage\Servers\&lt;bank&gt;.bank" under the application data folder.</summary>
        public static string GetBankFile(string bank)
        {
            // For example, bank "Work" gives the file Work.bank in the Storage\Servers folder
            // under the application data folder.
            return Path.Combine(Path.Combine(Parameters.ApplicationDataFolder, BanksFolder), bank + BankExtension);
        }

        /// <summary>
        /// Every bank file with its stored description and image; a "Default" bank is offered
        /// when there is none.
        /// </summary>
        public static List<ServerBank> ListServerBanks()
        {
            List<ServerBank> result = new List<ServerBank>();
            string folder = Path.GetDirectoryName(GetBankFile("Default"));
            // The folder is created first, so GetFiles finds an empty folder on a first run
            // instead of a missing one.
            Utils.ForceDirectories(folder);
            string[] files = Directory.GetFiles(folder, "*" + BankExtension);
            // Bank files are ordered by StringLogicalComparer before they become ServerBank
            // entries.
            Array.Sort(files, StringLogicalComparer.DefaultComparer);
            foreach (string file in files)
                result.Add(new ServerBank(Path.GetFileNameWithoutExtension(file)));
            // With no files at all, a "Default" bank is still offered; it has no file until a
            // server is saved into it.
            if (result.Count == 0)
                result.Add(new ServerBank("Default"));

            foreach (ServerBank bank in result)
            {
                string file = GetBankFile(bank.Name);
                // A bank with no file yet keeps its empty description and image.
                if (!File.Exists(file))
                    continue;
                Dictionary<string, string> attributes = new XmlStorage<ServerItem>(file).ReadStrorageAttributes();
                if (attributes.ContainsKey("Description"))
                    bank.Description = attributes["Description"];
                int imageIndex;
                // A missing or non-numeric ImageIndex attribute leaves the bank's image index as
                // it was.
                if (attributes.ContainsKey("ImageIndex") && int.TryParse(attributes["ImageIndex"], out imageIndex))
                    bank.ImageIndex = imageIndex;
            }
            return result;
        }
        #endregion

        #region Properties
        /// <summary>Setting it loads that bank's servers into the tree.</summary>
        public string CurrentBankName
        {
            get { return currentBankName; }
            set
            {
                // Because && binds tighter than ||, a repeat of the current name is skipped only
                // while the tree has nodes. The same name given to an empty tree still reloads it.
                // A null or empty name is always ignored.
                if (string.IsNullOrEmpty(value) || value == currentBankName && tree.Nodes.Count > 0)
                    return;
                currentBankName = value;
                LoadServers();
            }
        }

        /// <summary>When false the tree holds servers only (as in the connection editor).</summary>
        public bool ShowDatabases
        {
            get { return showDatabases; }
            // Reloading rebuilds the server nodes with or without their placeholder children, to
            // match the new setting.
            set { showDatabases = value; LoadServers(); }
        }

        private ServerItem SelectedServer
        {
            get
            {
                TreeNode node = tree.SelectedNode;
                // Climbs to the root, since only root nodes carry a ServerItem in their Tag.
                // Database, table and column nodes have a null Tag.
                while (node != null && node.Parent != null)
                    node = node.Parent;
                return node == null ? null : node.Tag as ServerItem;
            }
        }

        /// <summary>Invariant name of the selected server's provider.</summary>
        public string SelectedFactory
        {
            get { return SelectedServer == null ? null : SelectedServer.Factory; }
        }

        public string SelectedConnectionString
        {
            get { return SelectedServer == null ? null : SelectedServer.ConnectionString; }
        }

        /// <summary>The database of the selected database, table or column node, else null.</summary>
        public string SelectedDatabaseName
        {
            get
            {
                // The level-1 ancestor is the database node. A server node has none and returns
                // null.
                for (TreeNode node = tree.SelectedNode; node != null; node = node.Parent)
                    if (node.Level == 1)
                        return node.Text;
                return null;
            }
        }

        public bool CanEditServer
        {
            get { return SelectedServer != null; }
        }
        #endregion

        #region Servers
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadBanks();
        }

        private void LoadBanks()
        {
            cboBanks.Items.Clear();
            foreach (ServerBank bank in ListServerBanks())
                cboBanks.Items.Add(bank.Name);
            // The current bank is added even when no file was listed for it, so the combo can
            // still select it.
            if (!cboBanks.Items.Contains(currentBankName))
                cboBanks.Items.Add(currentBankName);
            // Selecting the item runs the combo handler, which may set CurrentBankName and
            // InitialBank. The explicit LoadServers then refreshes the tree even when the setter
            // skipped because the name had not changed.
            cboBanks.SelectedItem = currentBankName;
            LoadServers();
        }

        private void LoadServers()
        {
            tree.BeginUpdate();
            try
            {
                // The tree is cleared before the file check, so a bank with no file shows an empty
                // tree. The early return still runs the finally block.
                tree.Nodes.Clear();
                string file = GetBankFile(currentBankName);
                if (!File.Exists(file))
                    return;
                List<ServerItem> servers = new XmlStorage<ServerItem>(file).LoadObjects();
                servers.Sort((a, b) => StringLogicalComparer.Compare(a.Name, b.Name));
                foreach (ServerItem server in servers)
                {
                    TreeNode node = tree.Nodes.Add(server.ToString());
                    node.Tag = server;
                    // The empty placeholder child is the marker OnBeforeExpand checks for; without
                    // it a server node shows no expand button.
                    if (showDatabases)
                        node.Nodes.Add(string.Empty);
                }
            }
            finally
            {
                // EndUpdate and the button state run on every exit, including the return for a
                // missing file and any exception from loading.
                tree.EndUpdate();
                UpdateButtons();
            }
        }

        private void UpdateButtons()
        {
            btnEdit.Enabled = btnRemove.Enabled = btnConnect.Enabled = CanEditServer;
        }

        private void OnConnect()
        {
            // Connect is raised only when a server is selected and a handler is attached. Handlers
            // read SelectedFactory and SelectedConnectionString to get the server.
            if (SelectedServer != null && Connect != null)
                Connect(this, EventArgs.Empty);
        }

        private void SaveServer(ServerItem server)
        {
            string file = GetBankFile(currentBankName);
            XmlStorage<ServerItem> storage = new XmlStorage<ServerItem>(file);
            // The first save into a bank creates its folder and its storage file.
            if (!File.Exists(file))
            {
                Utils.ForceDirectories(Path.GetDirectoryName(file));
                storage.CreateStorageFile();
            }
            storage.SaveObject(server);
        }

        private bool EditServer(ServerItem server)
        {
            // A new ServerItem opens the editor with a null factory and a null connection string.
            using (ConnectionEditor editor = new ConnectionEditor(server.Factory, server.ConnectionString))
            {
                editor.ShowServerDetails = true;
                editor.ServerName = server.Name;
                editor.ServerDescription = server.Description;
                if (editor.ShowDialog(FindForm()) != DialogResult.OK)
                    return false;
                // An empty server name falls back to the name of the chosen provider.
                server.Name = string.IsNullOrEmpty(editor.ServerName) ? editor.SelectedFactoryName : editor.ServerName;
                server.Description = editor.ServerDescription;
                server.Factory = editor.SelectedFactoryInvariantName;
                server.ConnectionString = editor.SelectedConnectionString;
            }
            // The item is changed and saved only after OK. Cancel returns before any property is
            // assigned.
            SaveServer(server);
            return true;
        }

        /// <summary>Opens the selected server in the connection editor and stores the result.</summary>
        public bool EditServer()
        {
            ServerItem server = SelectedServer;
            if (server == null || !EditServer(server))
                return false;
            // Reloading builds new nodes and loses the selection, so the edited server is found
            // again by its UniqueID.
            LoadServers();
            SelectServer(server.UniqueID);
            return true;
        }

        private void SelectServer(Guid id)
        {
            // Every root node's Tag is a ServerItem, because LoadServers sets one on each, so the
            // cast holds for root nodes.
            foreach (TreeNode node in tree.Nodes)
                if (((ServerItem)node.Tag).UniqueID == id)
                    tree.SelectedNode = node;
        }

        private void AddServer()
        {
            ServerItem server = new ServerItem();
            if (!EditServer(server))
                return;
            LoadServers();
            SelectServer(server.UniqueID);
        }

        private void RemoveServer()
        {
            ServerItem server = SelectedServer;
            if (server == null)
                return;
            // Anything other than Yes leaves the bank file unchanged.
            if (InfoBox.Show(this, Parameters.ApplicationName, string.Format("Do you want to remove server \"{0}\"?", server.Name),
                "The server is removed from the bank.", InfoBoxIcon.Question, InfoBoxButtons.YesNo) != (int)DialogResult.Yes)
                return;
            new XmlStorage<ServerItem>(GetBankFile(currentBankName)).DeleteObject(server);
            LoadServers();
        }

        private void EditBanks()
        {
            using (BanksEditor editor = new BanksEditor())
                editor.ShowDialog(FindForm());
            // The bank list and the tree are read again whatever the dialog returned.
            LoadBanks();
        }
        #endregion

        #region Schema
        /// <summary>Fills a server, database or table node the first time it is expanded.</summary>
        private void OnBeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode node = e.Node;
            // Only a node whose one child is the placeholder is filled. Nodes that are already
            // filled, and column leaves with no children, expand as they are.
            if (node.Nodes.Count != 1 || node.Nodes[0].Tag != null || node.Nodes[0].Text.Length > 0)
                return;
            // The placeholder is removed before connecting. The catch block adds it back if the
            // expansion fails.
            node.Nodes.Clear();
            // The server is found from the expanding node's root, not from the tree's selection,
            // which can be a different node.
            ServerItem server = SelectedServerOf(node);
            try
            {
                // Each expansion opens its own connection and disposes of it once the children are
                // added.
                using (new WaitCursor())
                using (DbConnection connection = DbProviderFactories.GetFactory(server.Factory).CreateConnection())
                {
                    connection.ConnectionString = server.ConnectionString;
                    connection.Open();
                    // Level 0 is a server, level 1 a database and level 2 a table, so the node's
                    // level decides what to list.
                    if (node.Level == 0)
                        AddChildren(node, ListDatabases(connection), true);
                    else if (node.Level == 1)
                    {
                        // The connection switches to the database named by the node before the
                        // tables are read.
                        ChangeDatabase(connection, node.Text);
                        AddChildren(node, ListSchemaColumn(connection.GetSchema("Tables"), "TABLE_NAME"), true);
                    }
                    else
                    {
                        ChangeDatabase(connection, node.Parent.Text);
                        // Only the third restriction value is set, to the table's name. The first
                        // two are null, so they don't narrow the result.
                        AddChildren(node, ListSchemaColumn(connection.GetSchema("Columns", new string[] { null, null, node.Text }), "COLUMN_NAME"), false);
                    }
                }
            }
            catch (Exception ex)
            {
                // The placeholder goes back and the expansion is cancelled, so the node can be
                // tried again later.
                node.Nodes.Add(string.Empty);
                e.Cancel = true;
                InfoBox.Show(this, Parameters.ApplicationName, "Can not connect to database.", ex.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
            }
        }

        private static ServerItem SelectedServerOf(TreeNode node)
        {
            while (node.Parent != null)
                node = node.Parent;
            return (ServerItem)node.Tag;
        }

        /// <summary>The provider's databases, or the connection's own one when it lists none.</summary>
        private static List<string> ListDatabases(DbConnection connection)
        {
            List<string> names = new List<string>();
            try
            {
                // Each database name is taken from the first column of every row. A provider that
                // fails on the "Databases" collection is treated like one that lists none.
                DataTable table = connection.GetSchema("Databases");
                foreach (DataRow row in table.Rows)
                    names.Add(Convert.ToString(row[0]));
            }
            catch (Exception)
            {
            }
            // For example, a connection with an empty Database property yields the single name
            // "(default)".
            if (names.Count == 0)
                names.Add(string.IsNullOrEmpty(connection.Database) ? "(default)" : connection.Database);
            return names;
        }

        private static void ChangeDatabase(DbConnection connection, string database)
        {
            // The comparison ignores case, so "Master" and "master" count as the same and no
            // switch happens.
            if (string.Compare(connection.Database, database, true) == 0)
                return;
            try
            {
                // A failed switch is ignored, and the listing then runs against whichever database
                // the connection already uses.
                connection.ChangeDatabase(database);
            }
            catch (Exception)
            {
            }
        }

        private static List<string> ListSchemaColumn(DataTable table, string column)
        {
            List<string> names = new List<string>();
            foreach (DataRow row in table.Rows)
                names.Add(Convert.ToString(row[column]));
            // The names are sorted with StringLogicalComparer before they become nodes.
            names.Sort(StringLogicalComparer.DefaultComparer);
            return names;
        }

        private void AddChildren(TreeNode node, List<string> names, bool expandable)
        {
            // With ShowDatabases off, nothing is added under the node.
            if (!showDatabases)
                return;
            foreach (string name in names)
            {
                TreeNode child = node.Nodes.Add(name);
                // Databases and tables get a placeholder so they can expand later. Columns are
                // leaves.
                if (expandable)
                    child.Nodes.Add(string.Empty);
            }
        }
        #endregion
    }
}
