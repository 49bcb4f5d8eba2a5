/*
 * Builds the main window's docked tools and its recent-files lists. Three explorers (database,
 * snippets and solution) are created in code and filled into their dock panels. The database
 * explorer's Connect event opens a provider connection and passes it to the SQL editor. A saved
 * XML list of recently used files is read, sorted and split into navigation-bar groups by file
 * type and pinned state. The run item is hidden when its program path cannot be found.
 */
namespace DordaTro.SqlPythia
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraNavBar;
    using MruSorting;
    using DordaTro.Common;
    using DordaTro.Dialogs;
    using DordaTro.Dialogs.InfoBoxDialogs;
    using DordaTro.DataStorage;
    using DordaTro.Plugins.Base;
    using DordaTro.Plugins.Base.Forms;
    using DordaTro.SqlPythia.Actions;

    /// <summary>  
    /// Main Form  
    /// </summary>  
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm, IFrameContainer
    {
        private const int defaultSplitterWidth = 250;
        private int documentCounter;
        /// <summary>
        /// Assigned only by InitializeSolutionExplorer; it stays null until that method has run.
        /// </summary>
        private DordaTro.SqlPythia.Editors.Shared.DockControls.SolutionExplorer solutionExplorer;
        private GalleryItemGroup fontGalleryGroup;
        private GalleryItemGroup configurationGalleryGroup;
        /// <summary>
        /// Assigned by InitializeDbExplorer, which also subscribes OnDbExplorerConnect to its
        /// Connect event.
        /// </summary>
        private DordaTro.Dialogs.DockControls.DbExplorer dbExplorer;
        /// <summary>
        /// Assigned by InitializeSnippetsExplorer; it stays null until that method has run.
        /// </summary>
        private DordaTro.SqlPythia.Editors.Shared.DockControls.SnippetsExplorer snippetsExplorer;
        private IContainer components;
        private RibbonControl ribbonControl;
        private RibbonPage mainRibbonPage;
        private RibbonStatusBar ribbonStatusBar;
        private DockManager dockManager;
        private DockPanel dbExplorerPanel;
        private ControlContainer dbExplorerContainer;
        private DevExpress.XtraTabbedMdi.XtraTabbedMdiManager mdiManager;
        private BarButtonItem newConnectionItem;
        private ApplicationMenu applicationMenu;
        private DockPanel snippetsExplorerPanel;
        private ControlContainer solutionExplorerContainer;
        private BarButtonItem openSolutionItem;
        private BarButtonItem saveItem;
        private RibbonPageGroup fileGroup;
        private BarButtonItem closeItem;
        private BarButtonItem exitItem;
        private BarButtonItem settingsItem;
        private BarButtonItem aboutItem;
        private BarButtonItem helpItem;
        private RibbonPageGroup toolsGroup;
        private BarButtonItem runScriptItem;
        private BarButtonItem stopItem;
        private PopupMenu contextMenu;
        private BarButtonItem copyItem;
        private BarButtonItem pasteItem;
        private DockPanel solutionPanel;
        private ControlContainer solutionContainer;
        private BarButtonItem newScriptItem;
        private BarButtonItem newSolutionItem;
        private BarButtonItem newDatabaseItem;
        private BarButtonItem refreshItem;
        private DockPanel snippetsPanel;
        private RibbonPage snippetsPage;
        private RibbonPageGroup snippetsGroup;
        private RibbonPageGroup snippetsToolGroup;
        private BarButtonItem snippetItem;
        private RibbonGalleryBarItem mruGalleryItem;
        private BarButtonItem insertSnippetItem;
        private BarButtonItem editSnippetItem;
        private RibbonGalleryBarItem configurationGalleryItem;
        private BarButtonItem deleteSnippetItem;
        private BarButtonItem renameSnippetItem;
        private BarButtonItem newSnippetItem;
        private RibbonPageGroup statusGroup;
        private BarStaticItem statusStatic;
        private BarButtonItem statusButton;
        private RibbonPageGroup mruGroup;
        private PopupControlContainer mruSolutionsPopup;
        private NavBarControl mruSolutionsNavBar;
        private NavBarGroup pinnedSolutionsGroup;
        private NavBarGroup recentFilesGroup;
        private NavBarGroup pinnedFilesGroup;
        private PopupControlContainer mainPopup;
        private NavBarControl mruScriptsNavBar;
        private NavBarGroup favoriteFilesGroup;
        private NavBarGroup otherFilesGroup;
        private NavBarGroup archivedFilesGroup;
        private BarButtonItem recentSolutionsItem;
        private BarButtonItem recentScriptsItem;
        private RibbonPage mruPage;
        private RibbonGalleryBarItem recentGalleryBar;
        private RibbonPageGroup mruPageGroup;
        private PopupMenu solutionPopupMenu;
        private PopupMenu scriptPopupMenu;
        private BarButtonItem openFileItem;
        private BarButtonItem openFolderItem;
        private BarButtonItem recentFileItem;
        private BarButtonItem pinFileItem;
        private DevExpress.Utils.ImageCollection imageCollection;
        private BarButtonItem undoItem;
        private BarButtonItem runItem;
        private BarButtonItem redoItem;
        private BarButtonItem cutItem;
        private PopupMenu popupMenu;
        private BarButtonItem findItem;

        /// <summary>
        /// Only ever hides the run item: a blank path or a path to a file that does not exist sets
        /// it to Never, and a valid path leaves the current visibility as it is.
        /// </summary>
        private void UpdateRunItemVisibility()
        {
            string calculatorPath = GetCalculatorPath();
            if (String.IsNullOrWhiteSpace(calculatorPath) || !File.Exists(calculatorPath))
            {
                runItem.Visibility = BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// The bank comes from the common parameters; it is set on the static InitialBank before
        /// the explorer instance is created, and a blank value leaves InitialBank unchanged.
        /// </summary>
        private void InitializeDbExplorer()
        {
            try
            {
                CommonParametersObject cpo = new CommonParametersObject();
                cpo.Load();

                if (!String.IsNullOrWhiteSpace(cpo.DefaultDataSourceBank))
                {
                    DordaTro.Dialogs.DockControls.DbExplorer.InitialBank = cpo.DefaultDataSourceBank;
                }
            }
            catch (Exception)
            {
            }

            DordaTro.Dialogs.DockControls.DbExplorer explorer = new DordaTro.Dialogs.DockControls.DbExplorer();
            explorer.ShowDatabases = true;
            explorer.Dock = DockStyle.Fill;
            // Parenting to the dock panel with Fill docking makes the explorer take up the whole
            // panel.
            explorer.Parent = dbExplorerPanel;
            dbExplorer = explorer;
            dbExplorer.Connect += OnDbExplorerConnect;
        }

        /// <summary>
        /// Reads the factory, connection string and database chosen in the sending explorer, gives
        /// the user one chance to finish an incomplete setup, then opens the connection and hands
        /// it to OpenSqlEditor.
        /// </summary>
        private void OnDbExplorerConnect(object sender, EventArgs e)
        {
            DordaTro.Dialogs.DockControls.DbExplorer explorer = (DordaTro.Dialogs.DockControls.DbExplorer)sender;

            string factoryName = explorer.SelectedFactory;
            string connectionString = explorer.SelectedConnectionString;
            string databaseName = explorer.SelectedDatabaseName;

            // A blank factory name or connection string counts as unconfigured; the database name
            // alone may be blank.
            if (String.IsNullOrWhiteSpace(factoryName) || String.IsNullOrWhiteSpace(connectionString))
            {
                // When the explorer does not allow server editing, the user can only be warned and
                // nothing is opened.
                if (!explorer.CanEditServer)
                {
                    InfoBox.Show(this, Parameters.ApplicationName, "Connection is not configured.", "Connection is not configured or configuration is not complete.", InfoBoxIcon.Warning, InfoBoxButtons.OK);
                    return;
                }

                if (InfoBox.Show(this, Parameters.ApplicationName, "Connection is not configured. Do you want to configure it?", "Connection is not configured or configuration is not complete. Do you want to configure it?", InfoBoxIcon.Question, InfoBoxButtons.YesNo) != (int)DialogResult.Yes)
                {
                    return;
                }

                // A false result from EditServer ends the handler without a message.
                if (!explorer.EditServer())
                {
                    return;
                }

                // The selection is read again because editing the server can change all three
                // values.
                factoryName = explorer.SelectedFactory;
                connectionString = explorer.SelectedConnectionString;
                databaseName = explorer.SelectedDatabaseName;

                // If the values are still incomplete after editing, the user is warned and the
                // handler stops, so there is no second prompt.
                if (String.IsNullOrWhiteSpace(factoryName) || String.IsNullOrWhiteSpace(connectionString))
                {
                    InfoBox.Show(this, Parameters.ApplicationName, "Connection is not configured.", "Connection is not configured or configuration is not complete.", InfoBoxIcon.Warning, InfoBoxButtons.OK);
                    return;
                }
            }

            // The wait cursor is disposed at the end of the using block, so it covers creating the
            // factory, opening the connection and opening the editor.
            using (WaitCursor waitCursor = new WaitCursor())
            {
                ConnectionFactory factory = ConnectionFactory.CreateConnectionFactory(factoryName);
                Connection connection = factory.CreateConnection();
                connection.ConnectionString = connectionString;
                // The connection is opened first, and only then is the database chosen on it.
                connection.Open();

                // With a blank database name, the connection is left on whatever database it
                // opened with.
                if (!String.IsNullOrWhiteSpace(databaseName))
                {
                    connection.DatabaseName = databaseName;
                }

                OpenSqlEditor(factory, connection);
            }
        }

        /// <summary>
        /// Follows the same pattern as InitializeDbExplorer, but reads DefaultSnippetBank into the
        /// snippets explorer's static InitialBank, also swallowing any load failure.
        /// </summary>
        private void InitializeSnippetsExplorer()
        {
            try
            {
                CommonParametersObject cpo = new CommonParametersObject();
                cpo.Load();

                if (!System.String.IsNullOrWhiteSpace(cpo.DefaultSnippetBank))
                {
                    DordaTro.SqlPythia.Editors.Shared.DockControls.SnippetsExplorer.InitialBank = cpo.DefaultSnippetBank;
                }
            }
            catch (Exception)
            {
            }

            DordaTro.SqlPythia.Editors.Shared.DockControls.SnippetsExplorer explorer = new DordaTro.SqlPythia.Editors.Shared.DockControls.SnippetsExplorer();
            explorer.Dock = DockStyle.Fill;
            explorer.Parent = snippetsExplorerPanel;
            this.snippetsExplorer = explorer;
        }

        /// <summary>
        /// Needs no stored parameters; it only creates the explorer and fills the solution panel
        /// with it.
        /// </summary>
        private void InitializeSolutionExplorer()
        {
            DordaTro.SqlPythia.Editors.Shared.DockControls.SolutionExplorer explorer = new DordaTro.SqlPythia.Editors.Shared.DockControls.SolutionExplorer();
            explorer.Dock = DockStyle.Fill;
            explorer.Parent = this.solutionPanel;

            // Store a reference to the SolutionExplorer  
            this.solutionExplorer = explorer;
        }

        /// <summary>
        /// Rebuilds the recent-file links from MruFiles.xml in the user data folder.
        /// </summary>
        private void LoadMruFiles()
        {
            // All six groups are cleared first, so calling this again does not add duplicate
            // links, and a missing file leaves every group empty.
            this.pinnedSolutionsGroup.ItemLinks.Clear();
            this.recentFilesGroup.ItemLinks.Clear();
            this.pinnedFilesGroup.ItemLinks.Clear();
            this.favoriteFilesGroup.ItemLinks.Clear();
            this.otherFilesGroup.ItemLinks.Clear();
            this.archivedFilesGroup.ItemLinks.Clear();

            string mruFilePath = Path.Combine(Program.GetUserDataFolder(), "MruFiles.xml");
            if (String.IsNullOrEmpty(mruFilePath))
            {
                return;
            }

            // A missing file is not an error: the groups stay empty and no message is shown.
            if (!File.Exists(mruFilePath))
            {
                return;
            }

            try
            {
                XmlStorage<MruFile> storage = new XmlStorage<MruFile>(mruFilePath);
                List<MruFile> mruFiles = storage.LoadObjects();
                // The order set by MruFileComparer is the order in which links are added and shown
                // in each group.
                mruFiles.Sort(new MruFileComparer());

                // Both nav bars suspend redrawing while links are added; the finally block resumes
                // them even if adding a link throws.
                this.mruSolutionsNavBar.BeginUpdate();
                this.mruScriptsNavBar.BeginUpdate();
                try
                {
                    foreach (MruFile mruFile in mruFiles)
                    {
                        NavBarItem recentItem = new NavBarItem();
                        // The caption shows just the file name and the hint shows the full path,
                        // so C:\sql\a.sql appears as a.sql.
                        recentItem.Caption = Path.GetFileName(mruFile.FileName);
                        recentItem.Hint = mruFile.FileName;
                        // The MruFile is kept in Tag so OnRecentFileLinkClicked can tell which
                        // entry was clicked.
                        recentItem.Tag = mruFile;

                        recentItem.LinkClicked += OnRecentFileLinkClicked;

                        // Pinned solutions go to pinnedSolutionsGroup and other solutions to
                        // recentFilesGroup. Pinned scripts go to favoriteFilesGroup and other
                        // scripts to otherFilesGroup. Any other file type gets no link.
                        switch (mruFile.FileType)
                        {
                            case MruFile.MruFileType.Solution:
                                if (mruFile.Pinned)
                                {
                                    this.pinnedSolutionsGroup.ItemLinks.Add(recentItem);
                                }
                                else
                                {
                                    this.recentFilesGroup.ItemLinks.Add(recentItem);
                                }
                                break;

                            case MruFile.MruFileType.Script:
                                if (mruFile.Pinned)
                                {
                                    this.favoriteFilesGroup.ItemLinks.Add(recentItem);
                                }
                                else
                                {
                                    this.otherFilesGroup.ItemLinks.Add(recentItem);
                                }
                                break;
                        }
                    }
                }
                finally
                {
                    this.mruSolutionsNavBar.EndUpdate();
                    this.mruScriptsNavBar.EndUpdate();
                }

                // pinnedSolutionsGroup.Tag is set to 0 after a successful load, and to 1 in the
                // catch below.
                this.pinnedSolutionsGroup.Tag = 0;
            }
            catch (Exception ex)
            {
                this.pinnedSolutionsGroup.Tag = 1;
                // A failure while reading, sorting or placing the entries is reported in an error
                // box, and the groups keep any links already added before the failure.
                InfoBox.Show(this, Solution.ProgramName, "Cannot initialize MRU files", ex.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
            }
        }
    }
}
