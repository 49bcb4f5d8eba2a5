/*
 * Runs a modal dialog where the user picks an ADO.NET provider and edits a connection string for
 * it. On Load, the provider combo is filled from a list the caller supplies, or from
 * ConnectionFactory.ListConnectionFactories, and SelectConnection then matches the initial
 * provider and connection string. Each change of the combo puts a new DbConnectionStringBuilder
 * for that provider into the property grid and stores the matching entry in the factory field. The
 * Selected* properties read their results back from that pair. The DbExplorer panel's Connect
 * event goes through the same SelectConnection path, and closing with OK opens a test connection,
 * cancelling the close on failure unless the user answers No.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using DordaTro.Common;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace DordaTro.Dialogs
{
    public partial class ConnectionEditor : BaseForm
    {
        /// <summary>
        /// Invariant names of known providers. Within this class only ProviderMsSqlServer, the
        /// silent default in SelectConnection, and ProviderMsSqlCE, a prefix test in
        /// cboProvider_EditValueChanged, are referenced.
        /// </summary>
        public const string ProviderMsSqlServer = "System.Data.SqlClient";
        public const string ProviderOracle = "System.Data.OracleClient";
        public const string ProviderOleDb = "System.Data.OleDb";
        public const string ProviderODBC = "System.Data.Odbc";
        public const string ProviderMsSqlCE = "System.Data.SqlServerCe";
        public const string ProviderMsSqlCE_3_5 = "System.Data.SqlServerCe.3.5";

        /// <summary>
        /// Provider entry that belongs to the builder shown in propGrid. It is cleared on every
        /// combo change and set again only after DbProviderFactories.GetFactory succeeds, so a null
        /// here makes every Selected* property return null.
        /// </summary>
        private ConnectionFactory factory;
        /// <summary>
        /// Written into the builder's "Application Name" key only when a provider is chosen.
        /// Setting it later does not change a builder that already exists.
        /// </summary>
        private string applicationName;
        /// <summary>
        /// Initial provider, matched in Load first by invariant name and then by name or
        /// description.
        /// </summary>
        private string providerName;
        /// <summary>
        /// Initial connection string, applied in Load only if a provider match succeeds.
        /// </summary>
        private string connctionStringName;
        #region Constructor
        /// <summary>
        /// Every other constructor chains here, so InitializeComponent always runs before the
        /// initial values are stored.
        /// </summary>
        public ConnectionEditor()
        {
            InitializeComponent();
            // Server name and description are shown only when a stored server is edited.
            ShowServerDetails = false;
        }
        public ConnectionEditor(string InitialProvider)
            : this(InitialProvider, null, null)
        {
        }
        public ConnectionEditor(string InitialProvider, string InitialConnectionString)
            : this(InitialProvider, InitialConnectionString, null)
        {
        }
        /// <summary>
        /// A null or empty InitialFactories makes Load fall back to
        /// ConnectionFactory.ListConnectionFactories.
        /// </summary>
        public ConnectionEditor(string InitialProvider, string InitialConnectionString, System.Collections.Generic.List<ConnectionFactory> InitialFactories)
            : this()
        {
            providerName = InitialProvider;
            connctionStringName = InitialConnectionString;
            initialProviders = InitialFactories;
        }
        #endregion
        #region Public properties
        /// <summary>
        /// Plain stored value, read when the next builder is created.
        /// </summary>
        public string ApplicationName
        {
            get { return applicationName; }
            set 
            {
                this.applicationName = value;
            }
        }
        /// <summary>
        /// Creates a new, unopened DbConnection on every read, so each caller gets its own object
        /// and owns it. Returns null unless a provider is stored and the grid holds a
        /// DbConnectionStringBuilder.
        /// </summary>
        public System.Data.Common.DbConnection SelectedConnection
        {
            get
            {

                DbConnection outObject;
                if (this.propGrid.SelectedObject == null)
                {
                    // Property grid has no selected object
                    return null;
                }
                else
                {
                    if (this.factory != null && this.propGrid.SelectedObject is DbConnectionStringBuilder)
                    { // if object selected is DbConnectionStringBuilder..
                        // create connection object 
                        DbProviderFactory factory = DbProviderFactories.GetFactory(this.factory.InvariantName);

                        // The connection comes from the provider's own factory, and the builder's
                        // ConnectionString then carries every value edited in the grid.
                        outObject = factory.CreateConnection();
                        outObject.ConnectionString = ((DbConnectionStringBuilder)this.propGrid.SelectedObject).ConnectionString;
                        return outObject;
                    }
                    else
                    {
                        // no provider selected or no connection string builder
                        return null;
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same check as SelectedConnection but returns only the text, without looking up
        /// a provider factory.
        /// </summary>
        public string SelectedConnectionString
        {
            get
            {
                if (this.propGrid.SelectedObject == null)
                    return null;
                if (this.propGrid.SelectedObject is DbConnectionStringBuilder && this.factory != null)
                    return ((DbConnectionStringBuilder)this.propGrid.SelectedObject).ConnectionString;
                else
                    return null;
            }
        }
        /// <summary>
        /// Looks the DbProviderFactory up again by invariant name on each read, instead of caching
        /// it.
        /// </summary>
        public System.Data.Common.DbProviderFactory SelectedFactory
        {
            get
            {
                if (this.factory == null)
                    return null;
                return DbProviderFactories.GetFactory(this.factory.InvariantName);
            }
        }
        public string SelectedFactoryName
        {
            get
            {
                if (this.factory == null)
                    return null;
                return this.factory.Name;
            }
        }
        public string SelectedFactoryInvariantName
        {
            get
            {
                if (this.factory == null)
                    return null;
                return this.factory.InvariantName;
            }
        }
        public string SelectedFactoryDescription
        {
            get
            {
                if (this.factory == null)
                    return null;
                return this.factory.Description;
            }
        }
        /// <summary>
        /// Inverse of the combo's Enabled state. Setting it to true keeps the user on the provider
        /// that Load selected.
        /// </summary>
        public bool FixedProvider
        {
            get { return !this.cboProvider.Enabled; }
            set { this.cboProvider.Enabled = !value; }
        }
        /// <summary>
        /// Shows or hides the server name and the description together. The getter reports only the
        /// server name item.
        /// </summary>
        public bool ShowServerDetails
        {
            get { return this.layoutServerName.Visibility == LayoutVisibility.Always; }
            set
            {
                this.layoutServerName.Visibility = value ? LayoutVisibility.Always : LayoutVisibility.Never;
                this.layoutDescription.Visibility = value ? LayoutVisibility.Always : LayoutVisibility.Never;
                // redraw
                if (IsHandleCreated) this.PerformLayout();
            }
        }
        public string ServerName
        {
            get { return this.edServerName.Text; }
            set { this.edServerName.Text = value; }
        }
        public string ServerDescription
        {
            get { return this.edServerDescription.Text; }
            set { this.edServerDescription.Text = value; }
        }
        #endregion
        #region Private and internal variables
        /// <summary>
        /// Provider list given to the constructor. When it has entries, it replaces the full list
        /// in Load.
        /// </summary>
        private System.Collections.Generic.List<ConnectionFactory> initialProviders;
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components = null;
        private PropertyGridEx propGrid;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnTest;
        private DevExpress.XtraEditors.TextEdit edServerName;
        private DevExpress.XtraEditors.TextEdit edServerDescription;
        private DevExpress.XtraEditors.ComboBoxEdit cboProvider;
        private DevExpress.XtraLayout.LayoutControl layoutRoot;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRoot;
        private DordaTro.Dialogs.DockControls.DbExplorer dbExplorer;
        private DevExpress.XtraLayout.LayoutControlItem layoutDbExplorer;
        private DevExpress.XtraLayout.SimpleSeparator sepDbExplorer;
        private DevExpress.XtraLayout.LayoutControlItem layoutServerName;
        private DevExpress.XtraLayout.LayoutControlItem layoutDescription;
        private DevExpress.XtraLayout.LayoutControlItem layoutProvider;
        private DevExpress.XtraLayout.LayoutControlItem layoutPropGrid;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutButtonSelect;
        private DevExpress.XtraLayout.LayoutControlItem layoutButtonCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutButtonTest;
        private DevExpress.XtraEditors.LabelControl lblConnectionMemo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        /// <summary>
        /// Connects the handlers for the combo, the explorer, the buttons, the name validation,
        /// Load and FormClosing. btnSelect carries DialogResult.OK and is the AcceptButton, so
        /// Enter or Select leads to the OK check in PreviewForm_Closing.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionEditor));
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControl();
            this.lblConnectionMemo = new DevExpress.XtraEditors.LabelControl();
            this.cboProvider = new DevExpress.XtraEditors.ComboBoxEdit();
            this.edServerDescription = new DevExpress.XtraEditors.TextEdit();
            this.dbExplorer = new DordaTro.Dialogs.DockControls.DbExplorer();
            this.btnTest = new DevExpress.XtraEditors.SimpleButton();
            this.edServerName = new DevExpress.XtraEditors.TextEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.propGrid = new PropertyGridEx();
            this.layoutControlGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutDbExplorer = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutServerName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutProvider = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutPropGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutButtonSelect = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutButtonCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutButtonTest = new DevExpress.XtraLayout.LayoutControlItem();
            this.sepDbExplorer = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            this.layoutRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboProvider.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edServerDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edServerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDbExplorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutServerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPropGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutButtonSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutButtonCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutButtonTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sepDbExplorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSelect
            // 
            this.btnSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSelect.Location = new System.Drawing.Point(12, 485);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(194, 22);
            this.btnSelect.StyleController = this.layoutRoot;
            this.btnSelect.TabIndex = 6;
            this.btnSelect.Text = "&Select";
            // 
            // layoutRoot
            // 
            this.layoutRoot.Controls.Add(this.lblConnectionMemo);
            this.layoutRoot.Controls.Add(this.cboProvider);
            this.layoutRoot.Controls.Add(this.edServerDescription);
            this.layoutRoot.Controls.Add(this.dbExplorer);
            this.layoutRoot.Controls.Add(this.btnTest);
            this.layoutRoot.Controls.Add(this.edServerName);
            this.layoutRoot.Controls.Add(this.btnCancel);
            this.layoutRoot.Controls.Add(this.propGrid);
            this.layoutRoot.Controls.Add(this.btnSelect);
            this.layoutRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutRoot.Name = "layoutRoot";
            this.layoutRoot.Root = this.layoutControlGroupRoot;
            this.layoutRoot.Size = new System.Drawing.Size(646, 519);
            this.layoutRoot.TabIndex = 10;
            this.layoutRoot.Text = "layoutControl1";
            // 
            // lblConnectionMemo
            // 
            this.lblConnectionMemo.AllowHtmlString = true;
            this.lblConnectionMemo.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.lblConnectionMemo.Appearance.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lblConnectionMemo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblConnectionMemo.Location = new System.Drawing.Point(12, 12);
            this.lblConnectionMemo.Name = "lblConnectionMemo";
            this.lblConnectionMemo.Size = new System.Drawing.Size(622, 39);
            this.lblConnectionMemo.StyleController = this.layoutRoot;
            this.lblConnectionMemo.TabIndex = 0;
            this.lblConnectionMemo.Text = resources.GetString("lblConnectionMemo.Text");
            // 
            // cboProvider
            // 
            this.cboProvider.Location = new System.Drawing.Point(228, 151);
            this.cboProvider.Name = "comboDataSource";
            this.cboProvider.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboProvider.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboProvider.Size = new System.Drawing.Size(406, 20);
            this.cboProvider.StyleController = this.layoutRoot;
            this.cboProvider.TabIndex = 3;
            this.cboProvider.EditValueChanged += new System.EventHandler(this.cboProvider_EditValueChanged);
            // 
            // edServerDescription
            // 
            this.edServerDescription.Location = new System.Drawing.Point(228, 111);
            this.edServerDescription.Name = "edServerDescription";
            this.edServerDescription.Size = new System.Drawing.Size(406, 20);
            this.edServerDescription.StyleController = this.layoutRoot;
            this.edServerDescription.TabIndex = 2;
            // 
            // dbExplorer
            // 
            this.dbExplorer.CurrentBankName = "Default";
            this.dbExplorer.Location = new System.Drawing.Point(12, 55);
            this.dbExplorer.Name = "dbExplorer";
            this.dbExplorer.ShowDatabases = false;
            this.dbExplorer.Size = new System.Drawing.Size(210, 426);
            this.dbExplorer.TabIndex = 5;
            this.dbExplorer.Connect += new System.EventHandler(this.dbExplorer_Connect);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(475, 485);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(159, 22);
            this.btnTest.StyleController = this.layoutRoot;
            this.btnTest.TabIndex = 0;
            this.btnTest.Text = "&Test";
            this.btnTest.ToolTip = "Test connection";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // edServerName
            // 
            this.edServerName.Location = new System.Drawing.Point(228, 71);
            this.edServerName.Name = "edServerName";
            this.edServerName.Size = new System.Drawing.Size(406, 20);
            this.edServerName.StyleController = this.layoutRoot;
            this.edServerName.TabIndex = 1;
            this.edServerName.Validating += new System.ComponentModel.CancelEventHandler(this.edServerName_Validating);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(210, 485);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(210, 22);
            this.btnCancel.StyleController = this.layoutRoot;
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "&Cancel";
            // 
            // propGrid
            // 
            this.propGrid.Location = new System.Drawing.Point(228, 175);
            this.propGrid.Name = "PropertyGrid";
            this.propGrid.SelectedObject = null;
            this.propGrid.SelectedObjects = new object[0];
            this.propGrid.Size = new System.Drawing.Size(406, 306);
            this.propGrid.TabIndex = 4;
            // 
            // layoutControlGroupRoot
            // 
            this.layoutControlGroupRoot.CustomizationFormText = "Root";
            this.layoutControlGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupRoot.GroupBordersVisible = false;
            this.layoutControlGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutDbExplorer,
            this.layoutServerName,
            this.layoutDescription,
            this.layoutProvider,
            this.layoutPropGrid,
            this.emptySpaceItem1,
            this.layoutButtonSelect,
            this.layoutButtonCancel,
            this.layoutButtonTest,
            this.sepDbExplorer,
            this.layoutControlItem1});
            this.layoutControlGroupRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupRoot.Name = "layoutControlGroupRoot";
            this.layoutControlGroupRoot.Size = new System.Drawing.Size(646, 519);
            this.layoutControlGroupRoot.Text = "layoutControlGroupRoot";
            this.layoutControlGroupRoot.TextVisible = false;
            // 
            // layoutDbExplorer
            // 
            this.layoutDbExplorer.Control = this.dbExplorer;
            this.layoutDbExplorer.CustomizationFormText = "layoutDbExplorer";
            this.layoutDbExplorer.Location = new System.Drawing.Point(0, 43);
            this.layoutDbExplorer.Name = "layoutDbExplorer";
            this.layoutDbExplorer.Size = new System.Drawing.Size(214, 430);
            this.layoutDbExplorer.Text = "layoutDbExplorer";
            this.layoutDbExplorer.TextSize = new System.Drawing.Size(0, 0);
            this.layoutDbExplorer.TextToControlDistance = 0;
            this.layoutDbExplorer.TextVisible = false;
            // 
            // layoutServerName
            // 
            this.layoutServerName.Control = this.edServerName;
            this.layoutServerName.CustomizationFormText = "Server name:";
            this.layoutServerName.Location = new System.Drawing.Point(216, 43);
            this.layoutServerName.Name = "layoutServerName";
            this.layoutServerName.Size = new System.Drawing.Size(410, 40);
            this.layoutServerName.Text = "Server name:";
            this.layoutServerName.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutServerName.TextSize = new System.Drawing.Size(65, 13);
            // 
            // layoutDescription
            // 
            this.layoutDescription.Control = this.edServerDescription;
            this.layoutDescription.CustomizationFormText = "Description:";
            this.layoutDescription.Location = new System.Drawing.Point(216, 83);
            this.layoutDescription.Name = "layoutDescription";
            this.layoutDescription.Size = new System.Drawing.Size(410, 40);
            this.layoutDescription.Text = "Description:";
            this.layoutDescription.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutDescription.TextSize = new System.Drawing.Size(65, 13);
            // 
            // layoutProvider
            // 
            this.layoutProvider.Control = this.cboProvider;
            this.layoutProvider.CustomizationFormText = "Provider:";
            this.layoutProvider.Location = new System.Drawing.Point(216, 123);
            this.layoutProvider.Name = "layoutProvider";
            this.layoutProvider.Size = new System.Drawing.Size(410, 40);
            this.layoutProvider.Text = "Provider:";
            this.layoutProvider.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutProvider.TextSize = new System.Drawing.Size(65, 13);
            // 
            // layoutPropGrid
            // 
            this.layoutPropGrid.Control = this.propGrid;
            this.layoutPropGrid.CustomizationFormText = "layoutPropGrid";
            this.layoutPropGrid.Location = new System.Drawing.Point(216, 163);
            this.layoutPropGrid.Name = "layoutPropGrid";
            this.layoutPropGrid.Size = new System.Drawing.Size(410, 310);
            this.layoutPropGrid.Text = "layoutPropGrid";
            this.layoutPropGrid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutPropGrid.TextToControlDistance = 0;
            this.layoutPropGrid.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(412, 473);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(51, 26);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutButtonSelect
            // 
            this.layoutButtonSelect.Control = this.btnSelect;
            this.layoutButtonSelect.CustomizationFormText = "layoutControlItem5";
            this.layoutButtonSelect.Location = new System.Drawing.Point(0, 473);
            this.layoutButtonSelect.Name = "layoutButtonSelect";
            this.layoutButtonSelect.Size = new System.Drawing.Size(198, 26);
            this.layoutButtonSelect.Text = "layoutButtonSelect";
            this.layoutButtonSelect.TextSize = new System.Drawing.Size(0, 0);
            this.layoutButtonSelect.TextToControlDistance = 0;
            this.layoutButtonSelect.TextVisible = false;
            // 
            // layoutButtonCancel
            // 
            this.layoutButtonCancel.Control = this.btnCancel;
            this.layoutButtonCancel.CustomizationFormText = "layoutControlItem6";
            this.layoutButtonCancel.Location = new System.Drawing.Point(198, 473);
            this.layoutButtonCancel.Name = "layoutButtonCancel";
            this.layoutButtonCancel.Size = new System.Drawing.Size(214, 26);
            this.layoutButtonCancel.Text = "layoutButtonCancel";
            this.layoutButtonCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutButtonCancel.TextToControlDistance = 0;
            this.layoutButtonCancel.TextVisible = false;
            // 
            // layoutButtonTest
            // 
            this.layoutButtonTest.Control = this.btnTest;
            this.layoutButtonTest.CustomizationFormText = "layoutControlItem7";
            this.layoutButtonTest.Location = new System.Drawing.Point(463, 473);
            this.layoutButtonTest.Name = "layoutButtonTest";
            this.layoutButtonTest.Size = new System.Drawing.Size(163, 26);
            this.layoutButtonTest.Text = "layoutButtonTest";
            this.layoutButtonTest.TextSize = new System.Drawing.Size(0, 0);
            this.layoutButtonTest.TextToControlDistance = 0;
            this.layoutButtonTest.TextVisible = false;
            // 
            // sepDbExplorer
            // 
            this.sepDbExplorer.AllowHotTrack = false;
            this.sepDbExplorer.CustomizationFormText = "sepDbExplorer";
            this.sepDbExplorer.Location = new System.Drawing.Point(214, 43);
            this.sepDbExplorer.Name = "sepDbExplorer";
            this.sepDbExplorer.Size = new System.Drawing.Size(2, 430);
            this.sepDbExplorer.Text = "sepDbExplorer";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lblConnectionMemo;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(626, 43);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // ConnectionEditor
            // 
            this.AcceptButton = this.btnSelect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(646, 519);
            this.Controls.Add(this.layoutRoot);
            this.MinimizeBox = false;
            this.Name = "ConnectionEditor";
            this.Opacity = 0.9D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connection Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PreviewForm_Closing);
            this.Load += new System.EventHandler(this.OpenConnectionEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            this.layoutRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboProvider.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edServerDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edServerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDbExplorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutServerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPropGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutButtonSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutButtonCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutButtonTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sepDbExplorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Fills the combo before selecting anything, because SelectConnection can only match
        /// entries that are already in it.
        /// </summary>
        private void OpenConnectionEditor_Load(Object sender, EventArgs e)
        {
            System.Collections.Generic.List<ConnectionFactory> list;
            // An empty supplied list counts as no list.
            if (this.initialProviders != null && this.initialProviders.Count > 0)
            {
                list = this.initialProviders;
            }
            else
            {
                list = ConnectionFactory.ListConnectionFactories();
            }
            foreach (ConnectionFactory factory in list)
            {
                this.cboProvider.Properties.Items.Add(factory);
            }

            // Silent mode means a missing provider becomes System.Data.SqlClient, and a failed
            // match shows no prompt. For example, with no constructor arguments the SqlClient
            // entry is selected if the list has one.
            SelectConnection(this.providerName, this.connctionStringName, true);
            this.Invalidate();
        }
        /// <summary>
        /// Runs only when the user closes the dialog and DialogResult is OK, so Cancel and closes
        /// by the program skip the checks.
        /// </summary>
        private void PreviewForm_Closing(object sender, FormClosingEventArgs e)
        {
            // Check only when user closes the window with OK
            if (e.CloseReason == CloseReason.UserClosing && this.DialogResult == DialogResult.OK)
            {
                // Check if connection is configured
                DbConnection connection = this.SelectedConnection;
                // A null result means no provider is selected or the grid holds no builder.
                if (connection == null)
                {
                    // Cancelling the close keeps the dialog open so the user can configure a
                    // provider.
                    InfoBox.Show(this, Parameters.ApplicationName, "Connection is not configured.", "Please configure connection.", InfoBoxDialogs.InfoBoxIcon.Error, InfoBoxDialogs.InfoBoxButtons.OK);
                    e.Cancel = true;
                }
                else
                {
                    // Test connection
                    try
                    {
                        // Opening and then closing the connection proves the settings reach a
                        // database.
                        using (new WaitCursor())
                        {
                            // If Open throws, the user is asked what to do. Any answer other than
                            // No cancels the close, while No lets the dialog close with OK even
                            // though the test failed.
                            connection.Open();
                            connection.Close();
                        }
                    }
                    catch (Exception x)
                    {
                        // Ask for retry
                        if (InfoBox.Show(this, Parameters.ApplicationName, "Cannot connect. Do you want to select another connection?", x.Message, InfoBoxDialogs.InfoBoxIcon.Warning, InfoBoxDialogs.InfoBoxButtons.YesNo) != (int)DialogResult.No)
                        {
                            // Cancel closing window
                            e.Cancel = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Tries two passes over the combo items and returns on the first match. Setting EditValue
        /// triggers cboProvider_EditValueChanged, which replaces the grid's builder, and only then
        /// is connectionString parsed into that builder. If nothing matches, non-silent mode asks
        /// the user or warns.
        /// </summary>
        private void SelectConnection(string providerName, string connectionString, bool silent)
        {
            // Use default provider when nothing is specified
            if (silent && string.IsNullOrEmpty(providerName))
            {
                // The default applies only in silent mode. A non-silent call with an empty name
                // goes straight to the prompt.
                providerName = ProviderMsSqlServer;
            }

            if (!string.IsNullOrEmpty(providerName))
            {
                // Try to select the right provider by invariant name
                ConnectionFactory tmpFactory;
                // First pass compares invariant names without regard to case, so
                // "system.data.sqlclient" matches an entry whose invariant name is
                // System.Data.SqlClient.
                for (int k = 0; k < this.cboProvider.Properties.Items.Count; k++)
                {
                    tmpFactory = (ConnectionFactory)this.cboProvider.Properties.Items[k];
                    if (tmpFactory != null)
                    {
                        if (string.Compare(tmpFactory.InvariantName, providerName, true) == 0)
                        {
                            this.cboProvider.EditValue = tmpFactory;
                            // New configuration string specified
                            if (!string.IsNullOrEmpty(connectionString) && this.propGrid.SelectedObject != null && this.propGrid.SelectedObject is DbConnectionStringBuilder)
                            {
                                // Redisplay connection configuration
                                DbConnectionStringBuilder builder = (DbConnectionStringBuilder)this.propGrid.SelectedObject;
                                // Assigning the string makes the builder parse it into keys.
                                // Setting SelectedObject again and invalidating makes the grid
                                // show the new values.
                                builder.ConnectionString = connectionString;
                                this.propGrid.SelectedObject = builder;
                                this.propGrid.Invalidate();
                            }
                            // A null or empty connectionString keeps the builder just created for
                            // the provider.
                            return;
                        }
                    }
                }
                // Try to select the provider by name or description
                for (int k = 0; k < this.cboProvider.Properties.Items.Count; k++)
                {
                    // Second pass accepts a provider's display name or description, again without
                    // regard to case, when no invariant name matched.
                    tmpFactory = (ConnectionFactory)this.cboProvider.Properties.Items[k];
                    if (tmpFactory != null)
                    {
                        if (string.Compare(tmpFactory.Name, providerName, true) == 0 || string.Compare(tmpFactory.Description, providerName, true) == 0)
                        {
                            this.cboProvider.EditValue = tmpFactory;
                            // New configuration string specified
                            if (!string.IsNullOrEmpty(connectionString) && this.propGrid.SelectedObject != null && this.propGrid.SelectedObject is DbConnectionStringBuilder)
                            {
                                // Redisplay connection configuration
                                DbConnectionStringBuilder builder = (DbConnectionStringBuilder)this.propGrid.SelectedObject;
                                builder.ConnectionString = connectionString;
                                this.propGrid.SelectedObject = builder;
                                this.propGrid.Invalidate();
                            }
                            return;
                        }
                    }
                }
            }

            // Provider was not found
            if (silent)
                return;

            // Offers the explorer's server editor only if it allows editing. Otherwise the user
            // gets a plain warning.
            if (this.dbExplorer.CanEditServer)
            {
                if (InfoBox.Show(this, Parameters.ApplicationName, "Connection is not configured. Do you want to configure it?", "Connection is not configured or configuration is not complete. Do you want to configure it?", InfoBoxDialogs.InfoBoxIcon.Question, InfoBoxDialogs.InfoBoxButtons.YesNo) == (int)DialogResult.Yes)
                {
                    // The rest runs only when EditServer returns true.
                    if (this.dbExplorer.EditServer())
                    {
                        // The follow-up call is silent, so it cannot show this prompt again and
                        // the recursion stops after one level.
                        SelectConnection(this.dbExplorer.SelectedFactory, this.dbExplorer.SelectedConnectionString, true);
                    }
                }
            }
            else
            {
                InfoBox.Show(this, Parameters.ApplicationName, "Connection is not configured.", "Connection is not configured or configuration is not complete.", InfoBoxDialogs.InfoBoxIcon.Warning, InfoBoxDialogs.InfoBoxButtons.OK);
            }
        }
        /// <summary>
        /// Clears the grid and the stored factory first, so a provider lookup that fails leaves
        /// nothing selected rather than a stale builder.
        /// </summary>
        private void cboProvider_EditValueChanged(Object sender, EventArgs e)
        {
            // remove property grid
            this.propGrid.SelectedObject = null;
            this.factory = null;
            ConnectionFactory factory = (ConnectionFactory)this.cboProvider.EditValue;
            if (factory == null)
            {
                return;
            }
            // The outer try covers the GetFactory lookup. If it fails, factory stays null and only
            // an error box is shown.
            try
            {
                // open provider factory
                DbProviderFactory providerFactory = DbProviderFactories.GetFactory(factory.InvariantName);
                // store factory
                this.factory = factory;
                // try to create connection string builders for well known divers
                DbConnectionStringBuilder builder = null;
                // The inner try lets the provider stay selected even when it cannot create its own
                // builder.
                try
                { // here we can potentionally fail if there is error in registry!
                    // Application Name is set only on a builder that already defines the key. For
                    // example, a SqlClient builder with ApplicationName "X" gets Application
                    // Name=X.
                    builder = providerFactory.CreateConnectionStringBuilder();
                    // set application name if necessary
                    if (!string.IsNullOrEmpty(this.ApplicationName))
                    {
                        if (builder.ContainsKey("Application Name"))
                        {
                            builder["Application Name"] = this.ApplicationName;
                        }
                    }
                }
                catch (Exception)
                {
                    // If provider is System.Data.ServerCe then we can at least try it
                    if (factory.InvariantName != null && factory.InvariantName.StartsWith(ProviderMsSqlCE))
                    {
                        // try to create builders for this providers
                        try
                        {
                            // StartsWith also covers System.Data.SqlServerCe.3.5. If this
                            // constructor fails too, the plain DbConnectionStringBuilder is used,
                            // which accepts any key.
                            builder = new SqlCeConnectionStringBuilderCompact();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                // if unable to create any "builder".. create plain one
                if (builder == null) builder = new DbConnectionStringBuilder();
                // Store object
                this.propGrid.SelectedObject = builder;
            }
            catch (Exception x)
            {
                // Reached when the provider cannot be loaded. The grid stays empty and the
                // Selected* properties return null.
                InfoBox.Show(this, "Error", "Can not connect to specified provier.", x.Message, InfoBoxDialogs.InfoBoxIcon.Error, InfoBoxDialogs.InfoBoxButtons.OK);
            }
        }
        /// <summary>
        /// Uses a new connection from SelectedConnection, so it tests exactly what the dialog would
        /// return and reports the result without closing the dialog.
        /// </summary>
        private void btnTest_Click(Object sender, EventArgs e)
        {
            DbConnection connection = this.SelectedConnection;
            if (connection == null)
            {
                InfoBox.Show(this, "Error", "Connection is not configured.", "Please select and configure connection to database.", InfoBoxDialogs.InfoBoxIcon.Error, InfoBoxDialogs.InfoBoxButtons.OK);
                return;
            }
            try
            {
                using (new WaitCursor())
                {
                    connection.Open();
                    connection.Close();
                }
                InfoBox.Show(this, "Success", "Connection successfull.", "Connection to selected provider and database is successfull.", InfoBoxDialogs.InfoBoxIcon.Information, InfoBoxDialogs.InfoBoxButtons.OK);
            }
            catch (Exception x)
            {
                InfoBox.Show(this, "Error", "Connection failed.", x.Message, InfoBoxDialogs.InfoBoxIcon.Error, InfoBoxDialogs.InfoBoxButtons.OK);
            }
        }
        /// <summary>
        /// Names longer than 250 characters fail validation, and focus stays in the editor until
        /// the text is shortened.
        /// </summary>
        private void edServerName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (edServerName.Text.Length > 250)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Non-silent, so a provider from the explorer that matches no combo entry leads to the
        /// configure prompt or the warning.
        /// </summary>
        private void dbExplorer_Connect(object sender, EventArgs e)
        {
            string providerName;
            string connectionString;

            providerName = this.dbExplorer.SelectedFactory;
            connectionString = this.dbExplorer.SelectedConnectionString;

            SelectConnection(providerName, connectionString, false);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes designer components only on explicit disposal, then hands over to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
