using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

using Ionic.Zip;
using Ionic.Zlib;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

using DordaTro.Common;
using DordaTro.DataStorage;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;

namespace DordaTro.Plugins.Base.Forms
{
    public partial class BaseFrame : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        public enum ConnectionKind
        {
            Unknown,
            Unit,
            Project,
            Solution
        }

        /// <summary>
        /// Windows timer message.
        /// </summary>
        private const int WM_TIMER = 0x0113;

        /// <summary>
        /// Identifier of the backup timer.
        /// </summary>
        private const uint TimerId = 4096;

        /// <summary>
        /// Backup timer interval in milliseconds.
        /// </summary>
        private const uint TimerTimeOut = 600000;

        private const string PersistedTableNameKey = "SqlPythia\\PersistedTableName";
        private const string DataSetSchemaFileName = "DatasetSchema.xsd";
        private const string TableExtension = ".table";
        
        private static readonly Guid DataSetZipGuid = new Guid( "{AA975C7F-4688-4F2A-A1FB-2CD9989F6035}" ); // BinaryFormatter+Deflate
        private static readonly Guid Obsolete_DataSetDirectZipGuid = new Guid( "{4E1781EC-05E2-4D09-8825-D10A969CF8E0}" );
        
        /// <summary>
        /// List with open SQL Pythia windows (for update).
        /// </summary>
        public static List<BaseFrame> ActiveFrames = new List<BaseFrame>();

        /// <summary>
        /// Program name in MRU list, if FileName is empty.
        /// </summary>
        string mruFile;

        /// <summary>
        /// Parent SQL Pythia project.
        /// </summary>
        Project project;

        /// <summary>
        /// File in which this window is saved.
        /// </summary>
        ProjectFile projectFile;
        
        /// <summary>
        /// Details SQL Pythia realm (attached to script itself).
        /// </summary>
        Project detailsRealm;

        /// <summary>
        /// Data set with data selected here.
        /// </summary>
        protected DataSet _DataSet;

        /// <summary>
        /// Table name, which can be associated with current window.
        /// </summary>
        string _TableName;

        /// <summary>
        /// Filter, which can be associated with current window.
        /// </summary>
        string _Filter;

        /// <summary>
        /// Sort, which can be associated with current window.
        /// </summary>
        string _Sort;

        /// <summary>
        /// Current dataview, based on _TableName, _Filter and _Sort.
        /// </summary>
        protected DataView _DataView;

        /// <summary>
        /// Current connection kind.
        /// </summary>
        protected ConnectionKind _ConnectionKind;

        /// <summary>
        /// Current connection.
        /// </summary>
        protected DbConnection _Connection;

        /// <summary>
        /// True, if data file is saved since last modification.
        /// </summary>
        bool fileIsSaved;

        /// <summary>
        /// True, if backup of data file is saved since last modification.
        /// </summary>
        bool backupIsSaved;

        /// <summary>
        /// True, if window is running.
        /// </summary>
        bool isRunning;

        /// <summary>
        /// Backup key (approach after the first save).
        /// </summary>
        Guid backupKey;

        /// <summary>
        /// Designer components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        public DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public BaseFrame()
        {
            this.backupKey = Guid.NewGuid();
            
            this.InitializeComponent();
            
            this.fileIsSaved = true;
        }

        /// <summary>
        /// Handles system messages send to this window.
        /// </summary>
        protected override void WndProc ( ref Message msg )
        {
            int msgId = msg.Msg;
            if ( msgId == WM_TIMER && msg.WParam == (IntPtr) TimerId )
            {
                this.ProcessTimerMessage();
            }

            base.WndProc( ref msg );
        }

        /// <summary>
        /// Handles event "SelectedPageChanged" of the parent ribbon. Updates page of this window when selected page in parent RibbonControl is changed.
        /// </summary>
        void ribbon_SelectedPageChanged ( object sender, EventArgs e )
        {
            RibbonControl parentRibbon = sender as RibbonControl;
            if ( parentRibbon == null || parentRibbon.SelectedPage == null )
            {
                return;
            }

            RibbonPage selPage = parentRibbon.SelectedPage;
            string selPageName = selPage.Text;
            if ( string.IsNullOrEmpty( selPageName ) )
            {
                return;
            }

            string categoryName = ( selPage.Category != null && selPage.Category != parentRibbon.DefaultPageCategory ) ? selPage.Category.Text : null;
            RibbonPage srcPage = this.FindMainPage( this.Ribbon, categoryName, selPageName );
            if ( srcPage == null)
            {
                return;
            }
            
            this.Ribbon.SelectedPage = srcPage;
        }

        /// <summary>
        /// Occurs on MDI child activation.
        /// </summary>
        protected override void OnActivated ( EventArgs e )
        {
           this.ActivateFrame();
           base.OnActivated( e );
        }

        /// <summary>
        /// Occurs on MDI child deactivation.
        /// </summary>
        protected override void OnDeactivate ( EventArgs e )
        {
            base.OnDeactivate( e );
            this.DeactivateFrame();
        }

        /// <summary>
        /// Activates current window.
        /// </summary>
        protected virtual void ActivateFrame()
        {
            DordaTro.Plugins.Base.Project.CurrentDetails = null;

            if ( this.projectFile != null )
            {
                this.projectFile.DetailsProject = null;
            }

            if ( this.projectFile != null && this.projectFile.Template != null && this.projectFile.Template.CanBeParent )
            {
                string zipFileName = this.projectFile.GetContainerPath();
                if ( File.Exists( zipFileName ) )
                {
                    try
                    {
                        using ( MemoryStream stream = new MemoryStream() )
                        {
                            LoadFileFromZip( zipFileName, DordaTro.Plugins.Base.Project.ContainedProjectFileName, stream );
                            stream.Seek( 0, SeekOrigin.Begin );
                            Project prj = new Project();
                            prj.ParentFile = this.projectFile;
                            if ( stream.Length > 0 )
                            {
                                prj.LoadFromStream( stream );
                            }
                            this.detailsRealm = prj;
                        }

                        this.projectFile.DetailsProject = this.detailsRealm;
                    }
                    catch ( Exception e )
                    {
                        InfoBox.Show( this, Solution.ProgramName, "Cannot load contained project", e.Message, InfoBoxIcon.Error, InfoBoxButtons.OK );
                        this.RecreateDefaultDetailsProject();
                    }
                }
                else
                {
                    this.RecreateDefaultDetailsProject();
                }
            }

            DordaTro.Plugins.Base.Project.CurrentDetails = this.detailsRealm;
        }

        /// <summary>
        /// Deactivates current window.
        /// </summary>
        protected virtual void DeactivateFrame()
        {
            DordaTro.Plugins.Base.Project.CurrentDetails = null;
        }

        private RibbonPageCategory FindDefaultPageCategory ( RibbonControl ribbon, string categoryName )
        {
            foreach ( RibbonPageCategory category in ribbon.Categories )
            {
                if ( string.IsNullOrEmpty( category.Text ) )
                {
                    continue;
                }

                if ( category.Text == categoryName )
                {
                    return category;
                }
            }

            return null;
        }

        private RibbonPageCategory FindPageCategory ( RibbonControl ribbon, string categoryName )
        {
            foreach ( RibbonPageCategory category in ribbon.MergedCategories )
            {
                if ( string.IsNullOrEmpty( category.Text ) )
                {
                    continue;
                }

                if ( category.Text == categoryName )
                {
                    return category;
                }
            }

            return null;
        }

        /// <summary>
        /// Finds page with specified name and category among all pages of RibbonControl.
        /// </summary>
        RibbonPage FindMainPage ( RibbonControl ribbon, string categoryName, string pageName )
        {
            foreach ( RibbonPage page in ribbon.TotalPageCategory.Pages )
            {
                if ( string.IsNullOrEmpty( page.Text ) || page.Text != pageName )
                {
                    continue;
                }

                if ( !string.IsNullOrEmpty( categoryName ) )
                {
                    if ( page.Category != null && page.Category.Text == categoryName )
                    {
                        return page;
                    }
                }
                else if ( page.Category == null || page.Category == ribbon.DefaultPageCategory )
                {
                    return page;
                }
            }

            return null;
        }

        RibbonPage FindCommonMainPage ( RibbonControl ribbon, string categoryName, string pageName )
        {
            RibbonPageCollection pages;
            if ( categoryName == null )
            {
                pages = ribbon.MergedPages;
            }
            else
            {
                RibbonPageCategory category = this.FindPageCategory( ribbon, categoryName );
                if ( category == null )
                {
                    return null;
                }

                pages = category.Pages;
            }

            foreach ( RibbonPage page in pages )
            {
                if ( string.IsNullOrEmpty( page.Text ) )
                {
                    continue;
                }

                if ( page.Text == pageName )
                {
                    return page;
                }
            }

            return null;
        }

        protected virtual void SynchronizeRibbonPage ( RibbonControl parentRibbon )
        {
            RibbonPage selectedPage = this.Ribbon.SelectedPage;
            if ( selectedPage == null || string.IsNullOrEmpty( selectedPage.Text ) )
            {
                return;
            }

            RibbonPage parentPage = this.FindCommonMainPage( parentRibbon, selectedPage.Category != null ? selectedPage.Category.Text : null, selectedPage.Text );
            if ( parentPage != null )
            {
                parentRibbon.SelectedPage = parentPage;
            }
        }

        /// <summary>
        /// Initializes frame on activation.
        /// </summary>
        /// <param name="file">Project file</param>
        public virtual void InitializeFrame ( ProjectFile file )
        {
            this.project = file != null ? file.Project : null;
            this.projectFile = file;

            if ( this.projectFile != null && this.projectFile.Template is ItemDataTemplate )
            {
                ItemDataTemplate template = (ItemDataTemplate) this.projectFile.Template;
                this.TableName = template.TableName;
                this.Filter = template.Filter;
                this.Sort = template.Sort;
            }

            this.ProjectFileChanged();
        }

        /// <summary>
        /// Project, in which frame is opened.
        /// </summary>
        [Browsable( false )]
        public Project Project
        {
            get { return this.project; }
        }

        /// <summary>
        /// File information.
        /// </summary>
        [Browsable( false )]
        public BaseProjectFile ProjectFile
        {
            get { return this.projectFile; }
        }

        /// <summary>
        /// Details project (sub-elements), associated with current file.
        /// </summary>
        [Browsable( false )]
        public Project DetailsProject
        {
            get { return this.detailsRealm; }
            set
            {
                if ( this.detailsRealm != null )
                {
                    DataCache.MainCache.RemoveDataSet( this.detailsRealm.ID );
                }

                this.detailsRealm = value;
            }
        }

        /// <summary>
        /// Gets name of file, in which this frame is saved.
        /// </summary>
        [Browsable( false )]
        public string FileName
        {
            get
            {
                if ( Solution.Current == null || this.Project == null || this.ProjectFile == null )
                {
                    return this.mruFile;
                }

                string fileName = this.ProjectFile.GetFullPath();
                return fileName;
            }
            set { this.mruFile = value; }
        }

        /// <summary>
        /// Gets/sets database connection object.
        /// </summary>
        [Browsable( false )]
        public virtual DbConnection Connection
        {
            get
            {
                if ( this._Connection != null )
                {
                    return this._Connection;
                }
                else
                {
                    if ( this.ProjectFile == null || this.ProjectFile.Project == null )
                    {
                        return null;
                    }
                    
                    Project project = this.ProjectFile.Project;
                    this._Connection = project.CreateConnection( true );
                    if ( this._Connection != null )
                    {
                        this._ConnectionKind = ConnectionKind.Project;
                        return this._Connection;
                    }
                    
                    Solution solution = this.ProjectFile.Project.Solution;
                    if ( solution == null )
                    {
                        this._ConnectionKind = ConnectionKind.Unknown;
                        return null;
                    }
                    
                    this._Connection = solution.CreateConnection();
                    if ( this._Connection != null )
                    {
                        this._ConnectionKind = ConnectionKind.Solution;
                        return this._Connection;
                    }
                    
                    this._ConnectionKind = ConnectionKind.Unknown;
                    return null;
                }
            }
            set
            {
                this._Connection = value;
                this._ConnectionKind = ConnectionKind.Unit;
            }
        }

        /// <summary>
        /// Creates new connection.
        /// </summary>
        public DbConnection CreateConnection ()
        {
            using ( ConnectionEditor ce = new DordaTro.Dialogs.ConnectionEditor() )
            {
                ce.ApplicationName = Solution.ProgramName;

                if ( ce.ShowDialog( this ) == DialogResult.OK )
                {
                    using ( WaitCursor wc = new WaitCursor() )
                    {
                        ConnectionFactory factory = new ConnectionFactory( ce.SelectedFactory, ce.SelectedFactoryName,
                            ce.SelectedFactoryInvariantName, ce.SelectedFactoryDescription );
                        Connection conn = new Connection( ce.SelectedFactoryInvariantName, ce.SelectedFactory, ce.SelectedConnection );
                        
                        try
                        {
                            conn.Close();
                            conn.Open();
                        }
                        catch ( Exception exc )
                        {
                            InfoBox.Show( this, Solution.ProgramName, "Connection failed.", exc.Message, InfoBoxIcon.Error, InfoBoxButtons.OK );
                            return null;
                        }
                        
                        return conn.DbConnection;
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Opens connection.
        /// </summary>
        /// <param name="canCreate">Specifies value, indicating whether connection can be created, if it doesn't exist.</param>
        public DbConnection OpenConnection ( bool canCreate )
        {
            DbConnection conn = this.Connection;
            if ( conn == null )
            {
                if ( canCreate )
                {
                    this.Connection = this.CreateConnection();
                    conn = this.Connection;
                }                
            }

            if ( conn == null )
            {
                throw new Exception( "Cannot find connection." );
            }

            ConnectionState state = conn.State;
            switch ( state )
            {
                case ConnectionState.Closed:
                case ConnectionState.Broken:
                    conn.Open();
                    return conn;
                case ConnectionState.Open:
                case ConnectionState.Connecting:
                    return conn;
                case ConnectionState.Executing:
                case ConnectionState.Fetching:
                    throw new Exception( "Connection is currently busy. Please try again later." );
                case ConnectionState.Open | ConnectionState.Connecting:
                case ConnectionState.Open | ConnectionState.Executing:
                case ConnectionState.Connecting | ConnectionState.Executing:
                case ConnectionState.Open | ConnectionState.Connecting | ConnectionState.Executing:
                default:
                    throw new Exception( "Cannot open connection." );
            }
        }

        /// <summary>
        /// Loads frame from specified file.
        /// </summary>
        /// <param name="fileName">File name.</param>
        /// <param name="isFileSaved">Indicates whether file is saved</param>
        public virtual void LoadFromFile ( string fileName, bool isFileSaved = true )
        {
            this.DetailsProject = null;

            string zipFileName;
            string entryFileName;
            
            if ( !ZipUtils.IsContainer( fileName ) )
            {
                using ( FileStream stream = new FileStream( fileName, FileMode.Open ) )
                {
                    this.LoadFromStream( stream );
                }

                if ( this.DefaultTemplate.CanBeParent )
                {
                    this.RecreateDefaultDetailsProject();

                    string projectFileName = Path.ChangeExtension( fileName, Project.ContainerExtension );
                    if ( File.Exists( projectFileName ) )
                    {
                        this.DetailsProject.LoadFromFile( projectFileName );
                    }
                }
            }
            else
            {
                ZipUtils.SplitFileName( fileName, out zipFileName, out entryFileName );
                this.LoadFromZip( zipFileName, entryFileName );
            }

            this.mruFile = fileName;
            this.IsSaved = isFileSaved;
            this.PostLoadFile();
            this.TouchMruFile( fileName );
        }

        /// <summary>
        /// Loads file from stream.
        /// </summary>
        /// <param name="stream">Stream for loading.</param>
        public virtual void LoadFromStream ( Stream stream )
        {
            this.mruFile = null;
            this.DetailsProject = null;
        }

        /// <summary>
        /// Loads file from Zip archive.
        /// </summary>
        /// <param name="zipFileName">File name of Zip archive.</param>
        /// <param name="entryFileName">Entry in Zip archive.</param>
        /// <param name="stream">Stream to which the entry is copied.</param>
        public static void LoadFileFromZip ( string zipFileName, string entryFileName, Stream stream )
        {
            using ( ZipFile file = new ZipFile( zipFileName ) )
            {
                using ( Stream inputStream = file[ entryFileName ].OpenReader() )
                {
                    Utils.CopyStream( inputStream, stream );
                }
            }
        }

        /// <summary>
        /// Loads file from Zip archive.
        /// </summary>
        /// <param name="zipFileName">File name of Zip archive.</param>
        /// <param name="entryFileName">Entry in Zip archive.</param>
        public virtual void LoadFromZip ( string zipFileName, string entryFileName )
        {
            using ( ZipFile file = new ZipFile( zipFileName ) )
            {
                using ( Stream stream = file[ entryFileName ].OpenReader() )
                {
                    this.LoadFromStream( stream );
                }
            }
        }


        /// <summary>
        /// Processes any operations after loading file.
        /// </summary>
        public virtual void PostLoadFile ()
        {
        }

        /// <summary>
        /// Saves frame to a file chosen by the user.
        /// </summary>
        public virtual void Save()
        {
            string fileName;
            using ( SaveFileDialog dlg = this.CreateSaveFileDialog() )
            {
                if ( dlg.ShowDialog() != DialogResult.OK )
                {
                    return;
                }
                
                fileName = dlg.FileName;
            }
            
            this.SaveToFile( fileName, true );
            this.IsSaved = true;
        }

        /// <summary>
        /// Saves frame to file, specifying file name.
        /// </summary>
        /// <param name="fileName">File name, in which frame is saved to.</param>
        /// <param name="updateSaved">Specifies whether saving is regular saving or autosave.</param>
        public virtual void SaveToFile ( string fileName, bool updateSaved = true )
        {
            if ( fileName == null )
            {
                using ( SaveFileDialog dlg = this.CreateSaveFileDialog() )
                {
                    if ( dlg.ShowDialog() != DialogResult.OK )
                    {
                        return;
                    }

                    fileName = dlg.FileName;
                }
            }
            
            if ( !ZipUtils.IsContainer( fileName ) )
            {
                using ( FileStream stream = new FileStream( fileName, FileMode.Create ) )
                {
                    this.SaveToStream( stream );
                }
                
                if ( updateSaved )
                {
                    if ( this.detailsRealm == null )
                    {
                        this.DetailsProject = new Project();
                    }

                    string zipFileName = Path.ChangeExtension( fileName, Project.ContainerExtension );
                    string entryFileName = string.Format( "{0}{1}>{2}", Project.ContainerProtocol, zipFileName, Project.ContainedProjectFileName );

                    this.detailsRealm.SaveToFile( entryFileName );
                }
            }
            else
            {
                string zipFileName;
                string entryFileName;
                ZipUtils.SplitFileName( fileName, out zipFileName, out entryFileName );
                this.SaveToZip( zipFileName, entryFileName );
            }
                
            if ( updateSaved )
            {
                this.mruFile = fileName;
                this.IsSaved = true;

                if ( !string.IsNullOrEmpty( this.mruFile ) )
                {
                    this.Text = Path.GetFileNameWithoutExtension( this.mruFile );
                }
            }
        }

        /// <summary>
        /// Saves file to default filename.
        /// </summary>
        public virtual void SaveToFile ()
        {
            this.SaveToFile( this.FileName );
        }

        /// <summary>
        /// Saves file to stream.
        /// </summary>
        /// <param name="stream">Stream for saving.</param>
        public virtual void SaveToStream ( Stream stream )
        {
        }

        /// <summary>
        /// Saves frame to specified Zip archive.
        /// </summary>
        /// <param name="zipFileName">File name of Zip archive.</param>
        /// <param name="entryFileName">Entry in Zip archive.</param>
        public virtual void SaveToZip ( string zipFileName, string entryFileName )
        {
            using ( ZipFile file = new ZipFile( zipFileName ) )
            {
                while ( file.ContainsEntry( entryFileName ) )
                {
                    file.RemoveEntry( entryFileName );
                }

                using ( MemoryStream memoryStream = new MemoryStream() )
                {
                    this.SaveToStream( memoryStream );
                    memoryStream.Seek( 0, SeekOrigin.Begin );
                    file.AddEntry( entryFileName, memoryStream );
                    // The entry is read from the stream while saving, so save before it closes.
                    file.Save();
                }
            }
        }
        
        //////////////////////////////////////////////////////////////////////
        // DATASET
        //////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Gets current data set with table.
        /// </summary>
        [Browsable( false )]
        public DataSet DataSet
        {
            get { return this._DataSet; }
            set
            {
                if ( this._DataSet != value )
                {
                    this._DataSet = value;
                    this.DataSourceChanged();
                }
            }
        }

        /// <summary>
        /// Gets/sets current table name.
        /// </summary>
        [Browsable( false )]
        public string TableName
        {
            get { return this._TableName; }
            set
            {
                if ( this._TableName != value )
                {
                    this._TableName = value;
                    this.DataSourceChanged();
                }
            }
        }

        /// <summary>
        /// Gets/sets current data filter.
        /// </summary>
        [Browsable( false )]
        public string Filter
        {
            get { return this._Filter; }
            set
            {
                if ( this._Filter != value )
                {
                    this._Filter = value;
                    this.DataSourceChanged();
                }
            }
        }

        /// <summary>
        /// Gets/sets current data sort.
        /// </summary>
        [Browsable( false )]
        public string Sort
        {
            get { return this._Sort; }
            set
            {
                if ( this._Sort != value )
                {
                    this._Sort = value;
                    this.DataSourceChanged();
                }
            }
        }

        /// <summary>
        /// Sets data set, table name, filter and sort at once.
        /// </summary>
        public virtual void UpdateDataSource ( DataSet dataSet, string tableName, string filter, string sort )
        {
            if ( this._DataSet == dataSet && this._TableName == tableName && this._Filter == filter && this._Sort == sort )
            {
                return;
            }

            this._DataSet = dataSet;
            this._TableName = tableName;
            this._Filter = filter;
            this._Sort = sort;
            this.DataSourceChanged();
        }

        /// <summary>
        /// Gets current data view with data selected.
        /// </summary>
        [Browsable( false )]
        public DataView DataView
        {
            get { return this._DataView; }
        }

        /// <summary>
        /// Initializes dataset.
        /// </summary>
        public void CheckDataSet()
        {
            if ( this._DataSet != null )
            {
                return;
            }

            Guid dependencyId = Guid.Empty;
            if ( this.DetailsProject != null )
            {
                dependencyId = this.DetailsProject.ID;
            }
            else if ( this.ProjectFile != null && this.ProjectFile.Project != null )
            {
                dependencyId = this.ProjectFile.Project.ID;
            }

            if ( dependencyId == Guid.Empty )
            {
                return;
            }

            this._DataSet = DataCache.MainCache.GetDataSet( dependencyId );
            if ( this._DataSet != null )
            {
                return;
            }

            if ( this.DetailsProject != null )
            {
                this._DataSet = this.LoadDetailsDataSet();
            }
            else
            {
                this._DataSet = LoadDataSet( dependencyId );
            }
        }

        /// <summary>
        /// Occurs when a source of data is changed. The data set stays, so one just assigned is kept;
        /// the view is built anew from it.
        /// </summary>
        public virtual void DataSourceChanged ()
        {
            this._DataView = null;
        }

        /// <summary>
        /// Gets directory where dataset files are stored or a null reference if project is not open.
        /// </summary>
        /// <param name="project">SQL Pythia project for which directory is requested.</param>
        /// <param name="ID">ID of the file for which directory is requested.</param>
        private static string GetObjectDirectory ( Project project, Guid ID )
        {
            if ( project == null || ID == Guid.Empty )
            {
                return null;
            }

            string directory = project.Directory;
            if ( directory == null )
            {
                return null;
            }

            string objDirectory = Path.Combine( directory, "obj" );
            Utils.ForceDirectories( objDirectory );

            string dataSetFileName = ID.ToString( "N" );
            string fullFileName = Path.Combine( objDirectory, dataSetFileName );
            return fullFileName;
        }

        /// <summary>
        /// Gets directory where dataset files are stored or a null reference if project is not open.
        /// </summary>
        /// <param name="file">Project file for which directory is requested.</param>
        private static string GetObjectDirectory ( BaseProjectFile file )
        {
            if ( file == null || file.Project == null )
            {
                return null;
            }

            return GetObjectDirectory( file.Project, file.ID );
        }

        /// <summary>
        /// Gets full dataset location for specified file. Returns null reference, if project is not open.
        /// </summary>
        /// <param name="file">Project file for which structures are stored.</param>
        public static string GetDataSetLocationForFile ( BaseProjectFile file )
        {
            string dataSetDirectory = GetObjectDirectory( file );
            if ( string.IsNullOrEmpty( dataSetDirectory ) )
            {
                return null;
            }

            string dataSetFileName = Path.ChangeExtension( dataSetDirectory, Project.StoredDataSetExtension );
            return dataSetFileName;
        }

        /// <summary>
        /// Gets full dataset schema location for specified file. Returns null reference, if project is not open.
        /// </summary>
        /// <param name="file">Project file for which structures are stored.</param>
        public static string GetDataSetSchemaLocationForFile ( BaseProjectFile file )
        {
            string dataSetDirectory = GetObjectDirectory( file );
            if ( string.IsNullOrEmpty( dataSetDirectory ) )
            {
                return null;
            }

            string dataSetFileName = Path.ChangeExtension( dataSetDirectory, ".xsd" );
            return dataSetFileName;
        }

        /// <summary>
        /// Gets full dataset location for specified project. Returns null reference, if project is not open.
        /// </summary>
        /// <param name="project">Project file for which structures are stored.</param>
        public static string GetDataSetLocationForProject ( Project project )
        {
            if ( project == null )
            {
                return null;
            }

            string dataSetDirectory = GetObjectDirectory( project, project.ID );
            string dataSetFileName = Path.ChangeExtension( dataSetDirectory, Project.StoredDataSetExtension );
            return dataSetFileName;
        }

        /// <summary>
        /// Gets full dataset schema location for specified file. Returns null reference, if project is not open.
        /// </summary>
        /// <param name="project">Project file for which structures are stored.</param>
        public static string GetDataSetSchemaLocationForProject ( Project project )
        {
            if ( project == null )
            {
                return null;
            }

            string dataSetDirectory = GetObjectDirectory( project, project.ID );
            string dataSetFileName = Path.ChangeExtension( dataSetDirectory, ".xsd" );
            return dataSetFileName;
        }

        private static DataSet CreateEmptyObsolete_DataSet ()
        {
            return new DataSet();
        }
        
        /// <summary>
        /// Reads DataSet from specified file.
        /// </summary>
        /// <param name="fileName">A file from which DataSet would be read.</param>
        public static DataSet ReadDataSet ( string fileName )
        {
            if ( !File.Exists( fileName ) )
            {
                return CreateEmptyObsolete_DataSet();
            }

            try
            {
                string extension = Path.GetExtension( fileName );

                if ( string.Compare( extension, Project.StoredDataSetExtension, true ) == 0 )
                {
                    using ( FileStream fileStream = new FileStream( fileName, FileMode.Open ) )
                    {
                        const int GuidSize = 16;
                        byte[] idData = new byte[ GuidSize ];
                        int count = fileStream.Read( idData, 0, idData.Length );
                        if ( count != idData.Length )
                        {
                            return CreateEmptyObsolete_DataSet();
                        }

                        Guid schemaGuid = new Guid( idData );

                        if ( schemaGuid == DataSetZipGuid )
                        {
                            using ( DeflateStream dfStream = new DeflateStream( fileStream, Ionic.Zlib.CompressionMode.Decompress, false ) )
                            {
                                BinaryFormatter bf;
                                bf = new BinaryFormatter();
                                bf.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
                                // Only the types that SaveDataSet writes (a data set with its properties) are read.
                                bf.Binder = new AllowedTypesBinder( typeof( DataSet ), typeof( Version ), typeof( PropertyCollection ), typeof( System.Collections.ArrayList ), typeof( SerializationFormat ), typeof( SchemaSerializationMode ) );
                                return ( (DataSet) bf.Deserialize( dfStream ) ) ?? CreateEmptyObsolete_DataSet();
                            }
                        }

                        return CreateEmptyObsolete_DataSet();
                    }
                }

                DataSet dataSet = new DataSet();
                dataSet.ReadXml( fileName );
                return dataSet;
            }
            catch ( Exception )
            {
                return CreateEmptyObsolete_DataSet();
            }
            finally
            {
                Utils.CollectGarbage();
            }
        }

        public static DataSet LoadDataSet ( Guid ID )
        {
            return LoadDataSet( ID, false );
        }

        public static DataSet LoadDataSet ( Guid ID, bool schemaOnly )
        {
            Solution solution = Solution.Current;
            if ( solution == null )
            {
                return null;
            }

            foreach ( Project project in solution.Projects )
            {
                if ( project.ID == ID )
                {
                    string fileName;

                    if ( schemaOnly )
                    {
                        fileName = GetDataSetSchemaLocationForProject( project );
                    }
                    else
                    {
                        fileName = GetDataSetLocationForProject( project );
                    }

                    if ( File.Exists( fileName ) )
                    {
                        DataSet ds = null;
                        try
                        {
                            ds = ReadDataSet( fileName );

                            if ( !schemaOnly )
                            {
                                DataCache.MainCache.SetDataSet( ID, ds );
                            }

                            return ds;
                        }
                        catch ( Exception )
                        {
                            return null;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
            }

            foreach ( Project project in solution.Projects )
            {
                project.Initialize();
                foreach ( ProjectFile file in project.Files )
                {
                    if ( file.ID == ID )
                    {
                        string fileName;

                        if ( schemaOnly )
                        {
                            fileName = GetDataSetSchemaLocationForFile( file );
                        }
                        else
                        {
                            fileName = GetDataSetLocationForFile( file );
                        }

                        if ( File.Exists( fileName ) )
                        {
                            DataSet ds = null;
                            try
                            {
                                ds = ReadDataSet( fileName );

                                if ( !schemaOnly )
                                {
                                    DataCache.MainCache.SetDataSet( ID, ds );
                                }

                                return ds;
                            }
                            catch ( Exception )
                            {
                                return null;
                            }
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Loads data set of the details project stored beside the current file.
        /// </summary>
        public virtual DataSet LoadDetailsDataSet ()
        {
            if ( this.detailsRealm == null )
            {
                return null;
            }

            if ( string.IsNullOrWhiteSpace( this.FileName ) )
            {
                return null;
            }

            if ( !File.Exists( this.FileName ) )
            {
                return null;
            }

            string fileName = Path.ChangeExtension( this.FileName, Project.StoredDataSetExtension );
            if ( !File.Exists( fileName ) )
            {
                return null;
            }

            DataSet dataSet = null;
            try
            {
                dataSet = ReadDataSet( fileName );
                DataCache.MainCache.SetDataSet( this.detailsRealm.ID, dataSet );
            }
            catch ( Exception )
            {
                dataSet = null;
            }

            return dataSet;
        }

        /// <summary>
        /// Loads dataset schema.
        /// </summary>
        /// <param name="ID">Data object ID</param>
        public static DataSet LoadDataSchema ( Guid ID )
        {
            return (DataSet) LoadDataSet( ID, true );
        }

        /// <summary>
        /// Saves data schema for given project.
        /// </summary>
        public static void SaveDataSetSchema ( Project project, DataSet dataSet )
        {
            string fileName = GetDataSetSchemaLocationForProject( project );

            if ( fileName == null )
            {
                throw new InvalidOperationException( "Project is not open." );
            }

            dataSet.WriteXmlSchema( fileName );
        }

        /// <summary>
        /// Saves data set to file.
        /// </summary>
        /// <param name="dataSet">Data set, which will be stored.</param>
        /// <param name="fileName">File where data set would be stored.</param>
        public static void SaveDataSet ( DataSet dataSet, string fileName )
        {
            try
            {
                // Mono's System.Data cannot write a column's SimpleType (set with MaxLength, as FillSchema does
                // for text columns) in the binary remoting format, so there the data set goes as XML.
                dataSet.RemotingFormat = Type.GetType( "Mono.Runtime" ) == null ? SerializationFormat.Binary : SerializationFormat.Xml;
                dataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;

                using ( FileStream fileStream = new FileStream( fileName, FileMode.Create ) )
                {
                    byte[] idBytes = DataSetZipGuid.ToByteArray();
                    fileStream.Write( idBytes, 0, idBytes.Length );

                    using ( ParallelDeflateOutputStream dfStream = new ParallelDeflateOutputStream( fileStream, CompressionLevel.Level6, false ) )
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        bf.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
                        bf.Serialize( dfStream, dataSet );
                    }
                }
            }
            catch ( Exception )
            {
                File.Delete( fileName );
            }
            finally
            {
                Utils.CollectGarbage();
            }
        }

        public static void SaveDataSet ( Project project, DataSet dataSet )
        {
            SaveDataSetSchema( project, dataSet );

            string fileName = GetDataSetLocationForProject( project );
            if ( fileName == null )
            {
                throw new InvalidOperationException( "Project is not open." );
            }

            SaveDataSet( dataSet, fileName );
        }

        /// <summary>
        /// Saves table schema for given object.
        /// </summary>
        public static void SaveDataSetSchema ( BaseProjectFile file, DataSet dataSet )
        {
            string fileName = GetDataSetSchemaLocationForFile( file );

            if ( fileName == null )
            {
                throw new InvalidOperationException( "Project is not open." );
            }

            dataSet.WriteXmlSchema( fileName );
        }

        public static void SaveDataSet ( BaseProjectFile file, DataSet dataSet )
        {
            SaveDataSetSchema( file, dataSet );

            string fileName = GetDataSetLocationForFile( file );

            if ( fileName == null )
            {
                throw new InvalidOperationException( "Project is not open." );
            }

            SaveDataSet( dataSet, fileName );
        }

        /// <summary>
        /// Removes table from project.
        /// </summary>
        public static void RemoveDataSet ( Project project )
        {
            string fileName = GetDataSetSchemaLocationForProject( project );
            if ( !string.IsNullOrEmpty( fileName ) && File.Exists( fileName ) )
            {
                File.Delete( fileName );
            }

            fileName = GetDataSetLocationForProject( project );
            if ( !string.IsNullOrEmpty( fileName ) && File.Exists( fileName ) )
            {
                File.Delete( fileName );
            }
        }

        public static void RemoveDataSet ( ProjectFile file )
        {
            string fileName = GetDataSetSchemaLocationForFile( file );
            if ( !string.IsNullOrEmpty( fileName ) && File.Exists( fileName ) )
            {
                File.Delete( fileName );
            }

            fileName = GetDataSetLocationForFile( file );
            if ( !string.IsNullOrEmpty( fileName ) && File.Exists( fileName ) )
            {
                File.Delete( fileName );
            }
        }

        /// <summary>
        /// Creates data view for current table, filter and sort, if it doesn't exist.
        /// </summary>
        public void CheckDataView ()
        {
            if ( this._DataView != null )
            {
                return;
            }

            if ( string.IsNullOrEmpty( this.TableName ) )
            {
                return;
            }

            this.CheckDataSet();

            if ( this._DataSet == null )
            {
                return;
            }

            DataTable table = _DataSet.Tables[ this.TableName ];

            if ( table == null )
            {
                return;
            }

            this._DataView = new DataView( table, this.Filter, this.Sort, DataViewRowState.CurrentRows );
        }
                
        protected void RecreateDefaultDetailsProject ()
        {
            Project realm = new Project();
            realm.ParentFile = this.projectFile;
            this.detailsRealm = realm;
            // A file opened on its own has no project file to hold the details project.
            if ( this.projectFile != null )
            {
                this.projectFile.DetailsProject = this.detailsRealm;
            }
        }

        /// <summary>
        /// Synchronizes RibbonPage when merged and deselected inside parent RibbonControl.
        /// </summary>
        /// <param name="parentRibbon">Target RibbonControl.</param>
        public virtual void RibbonMerged ( RibbonControl parentRibbon )
        {
            this.SynchronizeRibbonPage( parentRibbon );
            parentRibbon.SelectedPageChanged += new EventHandler( ribbon_SelectedPageChanged );
        }

        /// <summary>
        /// Removes RibbonPage synchronization when unmerged from and selected inside parent RibbonControl.
        /// </summary>
        /// <param name="parentRibbon">Target RibbonControl.</param>
        public virtual void RibbonUnMerged ( RibbonControl parentRibbon )
        {
            parentRibbon.SelectedPageChanged -= new EventHandler( ribbon_SelectedPageChanged );
        }

        /// <summary>
        /// Occurs when name of the project file is changed.
        /// </summary>
        public virtual void ProjectFileNameChanged ()
        {
        }

        /// <summary>
        /// Updates parameters of the frame.
        /// </summary>
        public virtual void UpdateParameters ()
        {
        }

        /// <summary>
        /// Applies changed settings to the frame.
        /// </summary>
        public void Reinit ()
        {
            this.UpdateParameters();
        }

        /// <summary>
        /// Gets the template of the files this frame edits.
        /// </summary>
        [Browsable( false )]
        public virtual ItemTemplate DefaultTemplate
        {
            get { return null; }
        }

        /// <summary>
        /// Gets the title by which the main window finds the frame: its file name.
        /// </summary>
        [Browsable( false )]
        public string Title
        {
            get { return this.FileName; }
        }

        /// <summary>
        /// Gets value indicating whether the frame's content can be saved.
        /// </summary>
        [Browsable( false )]
        public virtual bool CanSave
        {
            get { return true; }
        }

        /// <summary>
        /// Gets default extension for open/save dialogs.
        /// </summary>
        public virtual string OpenSaveDefaultExtension
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Gets filter for open/save dialogs.
        /// </summary>
        public virtual string OpenSaveFilter
        {
            get { return "All files (*.*)|*.*"; }
        }

        /// <summary>
        /// Initializes open/save dialog.
        /// </summary>
        /// <param name="dlg">Dialog to initialize.</param>
        public virtual void InitializeOpenSaveDialog ( FileDialog dlg )
        {
            dlg.Title = Solution.ProgramName;
            dlg.DefaultExt = this.OpenSaveDefaultExtension;
            dlg.Filter = this.OpenSaveFilter;
            dlg.RestoreDirectory = true;
            dlg.ShowHelp = false;
            dlg.ValidateNames = true;
        }

        /// <summary>
        /// Creates initialized save dialog.
        /// </summary>
        public virtual SaveFileDialog CreateSaveFileDialog ()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            this.InitializeOpenSaveDialog( dlg );
            return dlg;
        }

        /// <summary>
        /// Creates initialized open dialog.
        /// </summary>
        public virtual OpenFileDialog CreateOpenFileDialog ()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            this.InitializeOpenSaveDialog( dlg );
            return dlg;
        }

        /// <summary>
        /// Frees resources owned by object.
        /// </summary>
        /// <param name="disposing">Specifies whether managed resources should be disposed as well.</param>
        protected override void Dispose ( bool disposing )
        {
            this.DisposeFrame();

            if ( disposing && components != null )
            {
                components.Dispose();
            }

            base.Dispose( disposing );
            this.UnregisterFrame();
        }

        /// <summary>
        /// Frees resources, associated with SQL Pythia frame.
        /// </summary>
        public virtual void DisposeFrame()
        {
        }

        /// <summary>
        /// Registers frame.
        /// </summary>
        protected virtual void RegisterFrame ()
        {
            ActiveFrames.Add( this );
        }
        
        /// <summary>
        /// Unregisters frame.
        /// </summary>
        protected virtual void UnregisterFrame()
        {
            if ( ActiveFrames.Contains( this ) )
            {
                ActiveFrames.Remove( this );
            }
        }

        /// <summary>
        /// Handles periodic timer message. Saves backup of the file, if it is not saved yet.
        /// </summary>
        private void ProcessTimerMessage()
        {
            if ( this.IsBackupSaved )
            {
                return;
            }

            string fileName = this.FileName;
            string backupName = fileName;
            if ( string.IsNullOrEmpty( backupName ) )
            {
                backupName = string.Format( "{0:N}", this.backupKey );
            }

            BackupEntry entry = new BackupEntry( backupName );
            XmlStorage<BackupEntry> storage = new XmlStorage<BackupEntry>( Parameters.FilesBackupCatalogFileName );
            storage.BeginUpdate();
            try
            {
                if ( !storage.LoadObject( entry ) || string.IsNullOrEmpty( entry.BackupFileName ) )
                {
                    entry.BackupFileName = string.Format( "{0:N}.bak", this.ProjectFile != null ? this.ProjectFile.ID : this.backupKey );
                }
                entry.DateStamp = DateTime.Now;

                string backupDirectory = Parameters.FilesBackupDirectory;
                Utils.ForceDirectories( backupDirectory );
                string backupFileName = Path.Combine( backupDirectory, entry.BackupFileName );

                try
                {
                    try
                    {
                        if ( File.Exists( backupFileName ) )
                        {
                            File.Delete( backupFileName );
                        }

                        this.SaveToFile( backupFileName, false );
                    }
                    catch ( Exception exc )
                    {
                        string shownName = this.ProjectFile != null ? this.ProjectFile.FileName : backupName;
                        InfoBox.Show( this, Solution.ProgramName, "Cannot backup file.", string.Format( "Cannot backup file \"{0}\": {1}", shownName, exc.Message ), InfoBoxIcon.Error, InfoBoxButtons.OK );
                    }
                }
                finally
                {
                    this.mruFile = fileName;
                    storage.SaveObject( entry );
                }
            }
            finally
            {
                storage.EndUpdate( true );
            }

            this.IsBackupSaved = true;
        }

        /// <summary>
        /// Removes backup of the file and its catalog entry.
        /// </summary>
        private void ClearBackup()
        {
            string fileName = this.FileName;
            if ( string.IsNullOrEmpty( fileName ) )
            {
                fileName = string.Format( "{0:N}", this.backupKey );
            }

            string backupDirectory = Parameters.FilesBackupDirectory;
            if ( !Directory.Exists( backupDirectory ) )
            {
                return;
            }

            BackupEntry entry = new BackupEntry();
            entry.FileName = fileName;

            XmlStorage<BackupEntry> storage = new XmlStorage<BackupEntry>( Parameters.FilesBackupCatalogFileName );
            storage.BeginUpdate();
            try
            {
                if ( !storage.LoadObject( entry ) )
                {
                    return;
                }

                if ( !string.IsNullOrEmpty( entry.BackupFileName ) )
                {
                    string backupFileName = Path.Combine( backupDirectory, entry.BackupFileName );
                    if ( File.Exists( backupFileName ) )
                    {
                        File.Delete( backupFileName );
                    }

                    string containerFileName = Path.ChangeExtension( backupFileName, Project.ContainerExtension );
                    if ( File.Exists( containerFileName ) )
                    {
                        File.Delete( containerFileName );
                    }
                }

                storage.DeleteObject( entry );
            }
            finally
            {
                storage.EndUpdate( true );
            }
        }

        /// <summary>
        /// Handles MDI closing event on Save file with choice.
        /// </summary>
        /// <returns>Returns true if the file is saved and to continue file close.</returns>
        public bool SaveUnsavedFile()
        {
            if ( string.IsNullOrEmpty( this.FileName ) )
            {
                using ( SaveFileDialog dlg = this.CreateSaveFileDialog() )
                {
                    bool res = ( dlg.ShowDialog() == DialogResult.OK );
                    if ( res )
                    {
                        this.SaveToFile( dlg.FileName, true );
                    }

                    return res;
                }
            }
            else
            {
                this.SaveToFile();
                return true;
            }
        }

        /// <summary>
        /// Handles form close event for save with choice.
        /// </summary>
        public virtual void ProcessFrameClosing ( FormClosingEventArgs e )
        {
            if ( !this.IsSaved )
            {
                do 
                {
                    if ( e.CloseReason == CloseReason.MdiFormClosing )
                    {
                        break;
                    }

                    int res = InfoBox.Show( this, Solution.ProgramName, "Do you want to save file?", "Do you want to save current file?", InfoBoxIcon.Information, InfoBoxButtons.YesNoCancel );
                    switch ( (DialogResult) res )
                    {
                        case DialogResult.Yes:
                            // A cancelled save dialog keeps the frame open and its backup.
                            if ( !this.SaveUnsavedFile() )
                            {
                                e.Cancel = true;
                                return;
                            }
                            break;

                        case DialogResult.No:
                            break;

                        default:
                            e.Cancel = true;
                            return;
                    }
                }
                while ( false );
            }

            using ( WaitCursor wc = new WaitCursor() )
            {
                this.ClearBackup();
                this.UnregisterFrame();

                BaseProjectFile file = this.ProjectFile;
                if ( file != null )
                {
                    DataCache.MainCache.RemoveDataSet( file.ID );
                }
            }
        }

        /// <summary>
        /// Handles form load event.
        /// </summary>
        void BaseFrame_Load ( object sender, EventArgs e )
        {
            WinAPI.SetTimer( this, TimerId, TimerTimeOut );
            this.RegisterFrame();
        }

        /// <summary>
        /// Handles form closing event.
        /// </summary>
        void BaseFrame_FormClosing ( object sender, FormClosingEventArgs e )
        {
            this.ProcessFrameClosing( e );
        }

        /// <summary>
        /// Gets and sets value indicating whether data is saved since last modification.
        /// </summary>
        public bool IsSaved
        {
            get { return this.fileIsSaved; }
            set
            {
                this.fileIsSaved = value;
                this.backupIsSaved = value;
                this.UpdatePageIcon();

                if ( this.fileIsSaved )
                {
                    this.ClearBackup();
                }
            }
        }

        /// <summary>
        /// Gets and sets value indicating whether backup is saved since last modification.
        /// </summary>
        public bool IsBackupSaved
        {
            get { return this.backupIsSaved; }
            set { this.backupIsSaved = value; }
        }

        /// <summary>
        /// Gets and sets value indicating whether script is running.
        /// </summary>
        public bool IsRunning
        {
            get { return this.isRunning; }
            set
            {
                this.isRunning = value;
                this.UpdatePageIcon();
            }
        }

        /// <summary>
        /// Occurs when project file of the frame is changed.
        /// </summary>
        public virtual void ProjectFileChanged ()
        {
            // The data set is read again for the file's project, from the cache or its stored file.
            this._DataSet = null;
            this.DataSourceChanged();
        }

        /// <summary>
        /// Updates icon of the frame page in the main window.
        /// </summary>
        public void UpdatePageIcon ()
        {
            if ( Solution.MainForm != null && Solution.MainForm is IFrameContainer )
            {
                ( (IFrameContainer) Solution.MainForm ).UpdatePageIcon( this );
            }
        }

        /// <summary>
        /// Moves file to the top of the MRU list of the main window.
        /// </summary>
        public void TouchMruFile ( string fileName )
        {
            if ( Solution.MainForm != null && Solution.MainForm is IFrameContainer )
            {
                ( (IFrameContainer) Solution.MainForm ).TouchMruFile( fileName );
            }
        }

        public virtual bool ShowHelp ()
        {
            return false;
        }

        public void RegisterScriptMruFile ( string fileName )
        {
            if ( Solution.MainForm == null )
            {
                return;
            }

            if ( Solution.MainForm is IFrameContainer )
            {
                if ( !string.IsNullOrWhiteSpace( fileName ) && !fileName.StartsWith( Project.ContainerProtocol ) )
                {
                    ( (IFrameContainer) Solution.MainForm ).RegisterScriptMruFile( fileName );
                }
            }
        }

        public string GetContainerPath()
        {
            if ( !string.IsNullOrEmpty( this.FileName ) )
            {
                return Path.ChangeExtension( this.FileName, Project.ContainerExtension );
            }

            return null;
        }

        /// <summary>
        /// Gets value indicating whether this frame is the active MDI child.
        /// </summary>
        public bool IsActiveFrame
        {
            get
            {
                if ( this.MdiParent == null || this.MdiParent.ActiveMdiChild == null )
                {
                    return false;
                }

                return this.MdiParent.ActiveMdiChild == this;
            }
        }

        private void InitializeComponent()
        {
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonText = null;
            this.ribbon.ApplicationIcon = global::DordaTro.Plugins.Base.Properties.Resources.knowledge_base_16;
            this.ribbon.AutoSizeItems = true;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.ExpandCollapseItem.Name = "";
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 1;
            this.ribbon.Name = "ribbon";
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.ribbon.Size = new System.Drawing.Size(834, 55);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.TransparentEditors = true;
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 531);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(834, 23);
            this.ribbonStatusBar.Visible = false;
            // 
            // BaseFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 554);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Name = "BaseFrame";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "SQL Pythia frame";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BaseFrame_FormClosing);
            this.Load += new System.EventHandler(this.BaseFrame_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
