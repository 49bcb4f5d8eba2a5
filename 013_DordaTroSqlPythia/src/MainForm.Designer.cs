namespace DordaTro.SqlPythia
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraNavBar;

    public partial class MainForm
    {
        private RibbonPage projectPage;
        private RibbonPage compilePage;
        private RibbonPage sqlPage;
        private RibbonPageGroup projectGroup;
        private RibbonPageGroup compileGroup;
        private RibbonPageGroup editGroup;
        private RibbonPageGroup helpGroup;
        private BarButtonItem solutionPropertiesItem;
        private BarButtonItem projectPropertiesItem;
        private BarButtonItem compileSolutionItem;
        private BarButtonItem compileProjectsItem;
        private BarButtonItem compileProjectItem;
        private BarButtonItem compileFilesItem;
        private BarButtonItem taskPrioritiesItem;
        private BarButtonItem projectPrioritiesItem;
        private BarButtonItem parametersItem;
        private BarButtonItem openScriptItem;
        private BarButtonItem openDatabaseItem;
        private BarButtonItem accessNewItem;
        private BarButtonItem accessOpenItem;
        private BarButtonItem accessCompactItem;

        public MainForm()
        {
            InitializeComponent();

            // The MDI client is laid out last, so it fills what the ribbon, the status bar and
            // the dock panels leave.
            foreach (Control control in Controls)
                if (control is MdiClient)
                    control.BringToFront();
        }

        private static BarButtonItem CreateItem(string caption, Image glyph, Image largeGlyph, ItemClickEventHandler click)
        {
            var item = new BarButtonItem { Caption = caption, Glyph = glyph, LargeGlyph = largeGlyph };
            if (click != null)
                item.ItemClick += click;
            return item;
        }

        private static RibbonPageGroup CreateGroup(string text, params BarItem[] items)
        {
            var group = new RibbonPageGroup(text);
            foreach (BarItem item in items)
                group.ItemLinks.Add(item);
            return group;
        }

        private DockPanel CreateDockPanel(DockingStyle dock, string name, string text, int size)
        {
            DockPanel panel = dockManager.AddPanel(dock);
            panel.Name = name;
            panel.Text = text;
            if (dock == DockingStyle.Bottom)
                panel.Height = size;
            else
                panel.Width = size;

            var splitter = new Splitter { Dock = ((Control)panel).Dock };
            Controls.Add(splitter);
            splitter.BringToFront();
            return panel;
        }

        private NavBarControl CreateMruNavBar(PopupControlContainer container, params NavBarGroup[] groups)
        {
            var navBar = new NavBarControl { Dock = DockStyle.Fill };
            navBar.Groups.AddRange(groups);
            navBar.MouseUp += OnMruNavBarMouseUp;
            container.Size = new Size(320, 360);
            container.Ribbon = ribbonControl;
            container.Controls.Add(navBar);
            return navBar;
        }

        private void InitializeComponent()
        {
            components = new Container();
            ribbonControl = new RibbonControl();
            ribbonStatusBar = new RibbonStatusBar();
            applicationMenu = new ApplicationMenu(components);
            dockManager = new DockManager(components);
            mdiManager = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(components);
            imageCollection = new DevExpress.Utils.ImageCollection(components);
            contextMenu = new PopupMenu(components);
            solutionPopupMenu = new PopupMenu(components);
            scriptPopupMenu = new PopupMenu(components);
            popupMenu = new PopupMenu(components);
            mruSolutionsPopup = new PopupControlContainer();
            mainPopup = new PopupControlContainer();
            ((ISupportInitialize)ribbonControl).BeginInit();
            SuspendLayout();

            // Solution
            newSolutionItem = CreateItem("New solution", SqlPythiaResources.subject_new_16, SqlPythiaResources.subject_new_32, NewSolution);
            openSolutionItem = CreateItem("Open solution", SqlPythiaResources.subject_open_16, SqlPythiaResources.subject_open_32, OpenSolution);
            saveItem = CreateItem("Save all", SqlPythiaResources.subject_save_16, SqlPythiaResources.subject_save_32, SaveAllSolutionClick);
            closeItem = CreateItem("Close solution", SqlPythiaResources.subject_close_16, SqlPythiaResources.subject_close_32, CloseSolutionClick);
            solutionPropertiesItem = CreateItem("Solution properties", SqlPythiaResources.subject_info_16, SqlPythiaResources.subject_info_32, ShowSolutionEditor);
            recentSolutionsItem = CreateItem("Recent solutions", SqlPythiaResources.history_16, SqlPythiaResources.history_32, null);
            recentSolutionsItem.ActAsDropDown = true;
            recentSolutionsItem.ButtonStyle = BarButtonStyle.DropDown;
            recentSolutionsItem.DropDownControl = mruSolutionsPopup;
            mruGalleryItem = new RibbonGalleryBarItem { Caption = "Solution configurations", Glyph = SqlPythiaResources.subject_config_16 };
            mruGalleryItem.GalleryItemClick += OnSolutionConfigurationClick;

            // Project
            projectPropertiesItem = CreateItem("Project properties", SqlPythiaResources.book_info_16, SqlPythiaResources.book_info_32, OnEditProjectClick);
            configurationGalleryItem = new RibbonGalleryBarItem { Caption = "Project configurations", Glyph = SqlPythiaResources.book_config_16 };
            configurationGalleryItem.GalleryItemClick += OnProjectConfigurationClick;
            taskPrioritiesItem = CreateItem("Task priorities", SqlPythiaResources.positioning_16, SqlPythiaResources.positioning_32, ShowTaskPriorities);
            projectPrioritiesItem = CreateItem("Project priorities", SqlPythiaResources.interpolate_16, SqlPythiaResources.interpolate_32, ShowProjectPriorities);
            refreshItem = CreateItem("Show in explorer", SqlPythiaResources.book_zoom_16, SqlPythiaResources.book_zoom_32, RefreshActiveEditor);

            // Compile
            compileSolutionItem = CreateItem("Compile solution", SqlPythiaResources.abacus_16, SqlPythiaResources.abacus_32, RunSolutionCompiler);
            compileProjectsItem = CreateItem("Compile projects ...", SqlPythiaResources.abacus_config_16, SqlPythiaResources.abacus_config_32, ShowSolutionPanel);
            compileProjectItem = CreateItem("Compile project", SqlPythiaResources.abacus_2_16, SqlPythiaResources.abacus_2_32, RunProjectCompiler);
            compileFilesItem = CreateItem("Compile files ...", SqlPythiaResources.abacus_2_config_16, SqlPythiaResources.abacus_2_config_32, ShowProjectPanel);
            parametersItem = CreateItem("Script parameters", SqlPythiaResources.system_config_16, SqlPythiaResources.system_config_32, OnEditParametersClick);

            // SQL scripts and connections
            newScriptItem = CreateItem("New script", SqlPythiaResources.document_16, SqlPythiaResources.document_32, OnNewScriptClick);
            openScriptItem = CreateItem("Open script", SqlPythiaResources.folder_16, SqlPythiaResources.folder_32, OnOpenScriptClick);
            recentScriptsItem = CreateItem("Recent scripts", SqlPythiaResources.history_open_16, SqlPythiaResources.history_open_32, null);
            recentScriptsItem.ActAsDropDown = true;
            recentScriptsItem.ButtonStyle = BarButtonStyle.DropDown;
            recentScriptsItem.DropDownControl = mainPopup;
            newConnectionItem = CreateItem("New connection", SqlPythiaResources.database_16, SqlPythiaResources.database_32, OnNewConnectionClick);
            newConnectionItem.ButtonStyle = BarButtonStyle.DropDown;
            newConnectionItem.DropDownControl = contextMenu;
            newDatabaseItem = CreateItem("New SQL CE database", SqlPythiaResources.history_new_16, SqlPythiaResources.history_new_32, CreateSqlCeConnection);
            openDatabaseItem = CreateItem("Open SQL CE database", SqlPythiaResources.database_16, SqlPythiaResources.database_32, OpenSqlCeConnection);
            accessNewItem = CreateItem("New Access database", SqlPythiaResources.access_16, SqlPythiaResources.access_32, NewAccessDatabase);
            accessOpenItem = CreateItem("Open Access database", SqlPythiaResources.access_16, SqlPythiaResources.access_32, OpenDatabaseConnection);
            accessCompactItem = CreateItem("Compact Access database", SqlPythiaResources.access_16, SqlPythiaResources.access_32, CompactDatabase);
            runScriptItem = CreateItem("Run", SqlPythiaResources.live_update_16, SqlPythiaResources.live_update_32, OnFrameCommandClick);
            runScriptItem.Tag = "btnQueryExecute";
            stopItem = CreateItem("Stop", SqlPythiaResources.door_16, SqlPythiaResources.door_32, OnFrameCommandClick);
            stopItem.Tag = "btnQueryStopScript";

            // Edit: handed on to the active document's own commands
            cutItem = CreateItem("Cut", SqlPythiaResources.clip_16, SqlPythiaResources.clip_32, OnFrameCommandClick);
            cutItem.Tag = "btnEditCut";
            copyItem = CreateItem("Copy", SqlPythiaResources.document_16, SqlPythiaResources.document_32, OnFrameCommandClick);
            copyItem.Tag = "btnEditCopy";
            pasteItem = CreateItem("Paste", SqlPythiaResources.clip_16, SqlPythiaResources.clip_32, OnFrameCommandClick);
            pasteItem.Tag = "btnEditPaste";
            undoItem = CreateItem("Undo", SqlPythiaResources.history_16, SqlPythiaResources.history_32, OnFrameCommandClick);
            undoItem.Tag = "btnUndo";
            redoItem = CreateItem("Redo", SqlPythiaResources.history_new_16, SqlPythiaResources.history_new_32, OnFrameCommandClick);
            redoItem.Tag = "btnRedo";

            // Tools and help
            settingsItem = CreateItem("Settings", SqlPythiaResources.system_config_16, SqlPythiaResources.system_config_32, HandleMenuCommand);
            recentGalleryBar = new RibbonGalleryBarItem { Caption = "Skins", Glyph = SqlPythiaResources.lesson_planing_16 };
            runItem = CreateItem("Calculator", SqlPythiaResources.calculator_16, SqlPythiaResources.calculator_32, OpenCalculator);
            helpItem = CreateItem("Help", SqlPythiaResources.help_16, SqlPythiaResources.help_32, ShowContextHelp);
            aboutItem = CreateItem("About", SqlPythiaResources.info_16, SqlPythiaResources.info_32, ShowSplashScreen);
            findItem = CreateItem("License key", SqlPythiaResources.net_privileges_16, SqlPythiaResources.net_privileges_32, PickOptionalDate);
            exitItem = CreateItem("Exit", SqlPythiaResources.door_16, SqlPythiaResources.door_32, OnExitClick);

            // Snippets
            snippetItem = CreateItem("Snippets explorer", SqlPythiaResources.knowledge_base_16, SqlPythiaResources.knowledge_base_32, OnShowSnippetsClick);
            newSnippetItem = CreateItem("New snippet", SqlPythiaResources.book_new_16, SqlPythiaResources.book_new_32, OnNewSnippetClick);
            insertSnippetItem = CreateItem("Insert snippet", SqlPythiaResources.book_open_16, SqlPythiaResources.book_open_32, OnInsertSnippetClick);
            editSnippetItem = CreateItem("Edit snippet", SqlPythiaResources.book_config_16, SqlPythiaResources.book_config_32, OnEditSnippetClick);
            deleteSnippetItem = CreateItem("Delete snippet", SqlPythiaResources.trash_16, SqlPythiaResources.trash_32, OnDeleteSnippetClick);
            renameSnippetItem = CreateItem("Rename snippet", SqlPythiaResources.book_16, SqlPythiaResources.book_32, OnEditSnippetClick);

            // Recent files: the links' context menu
            openFileItem = CreateItem("Open", SqlPythiaResources.folder_16, SqlPythiaResources.folder_32, OnOpenMruFileClick);
            openFolderItem = CreateItem("Open containing folder", SqlPythiaResources.folder_16, SqlPythiaResources.folder_32, OnOpenMruFolderClick);
            pinFileItem = CreateItem("Pin to list", SqlPythiaResources.positioning_16, SqlPythiaResources.positioning_32, OnPinMruFileClick);
            recentFileItem = CreateItem("Unpin from list", SqlPythiaResources.history_16, SqlPythiaResources.history_32, OnUnpinMruFileClick);

            statusStatic = new BarStaticItem { Caption = "Ready" };

            ribbonControl.Items.AddRange(new BarItem[] {
                newSolutionItem, openSolutionItem, saveItem, closeItem, solutionPropertiesItem, recentSolutionsItem, mruGalleryItem,
                projectPropertiesItem, configurationGalleryItem, taskPrioritiesItem, projectPrioritiesItem, refreshItem,
                compileSolutionItem, compileProjectsItem, compileProjectItem, compileFilesItem, parametersItem,
                newScriptItem, openScriptItem, recentScriptsItem, newConnectionItem, newDatabaseItem, openDatabaseItem,
                accessNewItem, accessOpenItem, accessCompactItem, runScriptItem, stopItem,
                cutItem, copyItem, pasteItem, undoItem, redoItem,
                settingsItem, recentGalleryBar, runItem, helpItem, aboutItem, findItem, exitItem,
                snippetItem, newSnippetItem, insertSnippetItem, editSnippetItem, deleteSnippetItem, renameSnippetItem,
                openFileItem, openFolderItem, pinFileItem, recentFileItem, statusStatic });

            // Application menu
            applicationMenu.Ribbon = ribbonControl;
            applicationMenu.ItemLinks.Add(newSolutionItem);
            applicationMenu.ItemLinks.Add(openSolutionItem);
            applicationMenu.ItemLinks.Add(saveItem);
            applicationMenu.ItemLinks.Add(closeItem);
            applicationMenu.ItemLinks.Add(newScriptItem, true);
            applicationMenu.ItemLinks.Add(openScriptItem);
            applicationMenu.ItemLinks.Add(settingsItem, true);
            applicationMenu.ItemLinks.Add(exitItem, true);
            ribbonControl.ApplicationButtonDropDownControl = applicationMenu;
            ribbonControl.ApplicationButtonText = "File";

            // Pages
            fileGroup = CreateGroup("Solution", newSolutionItem, openSolutionItem, saveItem, closeItem, recentSolutionsItem, solutionPropertiesItem, mruGalleryItem);
            projectGroup = CreateGroup("Project", projectPropertiesItem, configurationGalleryItem, taskPrioritiesItem, projectPrioritiesItem, refreshItem);
            compileGroup = CreateGroup("Compile", compileSolutionItem, compileProjectsItem, compileProjectItem, compileFilesItem, parametersItem);
            toolsGroup = CreateGroup("SQL", newScriptItem, openScriptItem, recentScriptsItem, newConnectionItem, runScriptItem, stopItem);
            editGroup = CreateGroup("Edit", cutItem, copyItem, pasteItem, undoItem, redoItem);
            mainRibbonPage = new RibbonPage("Home");
            mainRibbonPage.Groups.Add(fileGroup);
            projectPage = new RibbonPage("Project");
            projectPage.Groups.Add(projectGroup);
            compilePage = new RibbonPage("Compile");
            compilePage.Groups.Add(compileGroup);
            sqlPage = new RibbonPage("SQL");
            sqlPage.Groups.AddRange(new[] { toolsGroup, editGroup });

            snippetsGroup = CreateGroup("Snippets", newSnippetItem, insertSnippetItem, editSnippetItem, deleteSnippetItem, renameSnippetItem);
            snippetsToolGroup = CreateGroup("Explorer", snippetItem);
            snippetsPage = new RibbonPage("Snippets");
            snippetsPage.Groups.AddRange(new[] { snippetsGroup, snippetsToolGroup });

            mruGroup = CreateGroup("Recent", recentSolutionsItem, recentScriptsItem);
            mruPageGroup = CreateGroup("Settings", settingsItem, recentGalleryBar);
            helpGroup = CreateGroup("Help", helpItem, aboutItem, runItem, findItem);
            mruPage = new RibbonPage("Tools");
            mruPage.Groups.AddRange(new[] { mruGroup, mruPageGroup, helpGroup });

            ribbonControl.Pages.AddRange(new[] { mainRibbonPage, projectPage, compilePage, sqlPage, snippetsPage, mruPage });
            ribbonControl.PageHeaderItemLinks.Add(helpItem);
            ribbonControl.StatusBar = ribbonStatusBar;
            ribbonControl.ApplicationCaption = Program.Name;
            ribbonControl.Merge += OnRibbonMerged;
            ribbonControl.UnMerge += OnRibbonUnMerged;
            ribbonStatusBar.Ribbon = ribbonControl;
            ribbonStatusBar.ItemLinks.Add(statusStatic);

            solutionPopupMenu.ItemLinks.AddRange(new BarItem[] { openFileItem, openFolderItem, pinFileItem, recentFileItem });
            scriptPopupMenu.ItemLinks.AddRange(new BarItem[] { openFileItem, openFolderItem, pinFileItem, recentFileItem });

            // Recent solutions and scripts
            pinnedSolutionsGroup = new NavBarGroup("Pinned solutions");
            recentFilesGroup = new NavBarGroup("Recent solutions");
            pinnedFilesGroup = new NavBarGroup("Other solutions") { Visible = false };
            favoriteFilesGroup = new NavBarGroup("Pinned scripts");
            otherFilesGroup = new NavBarGroup("Recent scripts");
            archivedFilesGroup = new NavBarGroup("Archived scripts") { Visible = false };
            mruSolutionsNavBar = CreateMruNavBar(mruSolutionsPopup, pinnedSolutionsGroup, recentFilesGroup, pinnedFilesGroup);
            mruScriptsNavBar = CreateMruNavBar(mainPopup, favoriteFilesGroup, otherFilesGroup, archivedFilesGroup);

            // Documents: unsaved pages show image 1
            imageCollection.AddImage(SqlPythiaResources.document_16);
            imageCollection.AddImage(SqlPythiaResources.diskette_16);
            mdiManager.Images = imageCollection;
            mdiManager.MdiParent = this;
            mdiManager.PageAdded += OnActiveTabChanged;
            mdiManager.SelectedPageChanged += RefreshActiveEditor;

            // Form
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1100, 760);
            IsMdiContainer = true;
            Icon = SqlPythiaResources.SqlPythia_small;
            Text = Program.Name;
            Ribbon = ribbonControl;
            StatusBar = ribbonStatusBar;

            // Dock panels
            dockManager.Form = this;
            DordaTro.Dialogs.BaseForm.MainDockManager = dockManager;
            solutionPanel = CreateDockPanel(DockingStyle.Left, "solutionPanel", "Solution Explorer", defaultSplitterWidth);
            dbExplorerPanel = CreateDockPanel(DockingStyle.Right, "dbExplorerPanel", "Database Explorer", defaultSplitterWidth);
            snippetsExplorerPanel = CreateDockPanel(DockingStyle.Bottom, "snippetsExplorerPanel", "Snippets", 160);

            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbonControl);
            Load += InitializeMainForm;
            FormClosing += HandleFormClosing;
            ((ISupportInitialize)ribbonControl).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
