namespace DordaTro.SqlPythia.Editors.Shared.Solutions
{
    partial class NewSolutionEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewSolutionEditor));
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            this.layoutRootControl = new DevExpress.XtraLayout.LayoutControl();
            this.checkCreateDirectoryForProject = new DevExpress.XtraEditors.CheckEdit();
            this.btnTestConnection = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.comboProvider = new DevExpress.XtraEditors.ComboBoxEdit();
            this.edProjectDescription = new DordaTro.Dialogs.RichEditEx();
            this.propConnectionString = new DordaTro.Dialogs.PropertyGridEx();
            this.edSolutionDescription = new DordaTro.Dialogs.RichEditEx();
            this.comboRepositories = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutRootGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutRepositories = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutSolution = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutSolutionDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutProject = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutProjectDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutConnectionString = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutProvider = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.errorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.layoutTestConnection = new DevExpress.XtraLayout.LayoutControlItem();
            this.edSolution = new DevExpress.XtraEditors.ButtonEdit();
            this.edProject = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutCreateDirectory = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRootControl)).BeginInit();
            this.layoutRootControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkCreateDirectoryForProject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboProvider.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboRepositories.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRootGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRepositories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutSolution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutSolutionDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutProjectDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutConnectionString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutTestConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSolution.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edProject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCreateDirectory)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutRootControl
            // 
            this.layoutRootControl.Controls.Add(this.checkCreateDirectoryForProject);
            this.layoutRootControl.Controls.Add(this.btnTestConnection);
            this.layoutRootControl.Controls.Add(this.btnCancel);
            this.layoutRootControl.Controls.Add(this.btnOK);
            this.layoutRootControl.Controls.Add(this.comboProvider);
            this.layoutRootControl.Controls.Add(this.edProjectDescription);
            this.layoutRootControl.Controls.Add(this.edSolutionDescription);
            this.layoutRootControl.Controls.Add(this.propConnectionString);
            this.layoutRootControl.Controls.Add(this.comboRepositories);
            this.layoutRootControl.Controls.Add(this.edSolution);
            this.layoutRootControl.Controls.Add(this.edProject);
            this.layoutRootControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutRootControl.Location = new System.Drawing.Point(0, 0);
            this.layoutRootControl.Name = "layoutRootControl";
            this.layoutRootControl.Root = this.layoutRootGroup;
            this.layoutRootControl.Size = new System.Drawing.Size(696, 486);
            this.layoutRootControl.TabIndex = 0;
            this.layoutRootControl.Text = "layoutControl1";
            // 
            // checkCreateDirectoryForProject
            // 
            this.checkCreateDirectoryForProject.EditValue = true;
            this.checkCreateDirectoryForProject.Location = new System.Drawing.Point(12, 428);
            this.checkCreateDirectoryForProject.Name = "checkCreateDirectoryForProject";
            this.checkCreateDirectoryForProject.Properties.Caption = "Create directory for project";
            this.checkCreateDirectoryForProject.Size = new System.Drawing.Size(387, 18);
            this.checkCreateDirectoryForProject.StyleController = this.layoutRootControl;
            this.checkCreateDirectoryForProject.TabIndex = 14;
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.Location = new System.Drawing.Point(411, 452);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(273, 22);
            this.btnTestConnection.StyleController = this.layoutRootControl;
            this.btnTestConnection.TabIndex = 13;
            this.btnTestConnection.Text = "&Test connection";
            this.btnTestConnection.Click += new System.EventHandler(this.btnTestConnection_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(12, 450);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(120, 24);
            this.btnOK.StyleController = this.layoutRootControl;
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "&OK";
            // 
            // comboProvider
            // 
            this.comboProvider.Location = new System.Drawing.Point(411, 52);
            this.comboProvider.Name = "comboProvider";
            toolTipTitleItem1.Text = "Select connection";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Configure provider and connection";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.comboProvider.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", "Select", superToolTip1, true)});
            this.comboProvider.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboProvider.Size = new System.Drawing.Size(273, 20);
            this.comboProvider.StyleController = this.layoutRootControl;
            this.comboProvider.TabIndex = 10;
            this.comboProvider.SelectedValueChanged += new System.EventHandler(this.comboProvider_SelectedValueChanged);
            this.comboProvider.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboProvider_ButtonClick);
            // 
            // edProjectDescription
            // 
            this.edProjectDescription.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.edProjectDescription.HtmlText = resources.GetString("edProjectDescription.HtmlText");
            this.edProjectDescription.Location = new System.Drawing.Point(12, 257);
            this.edProjectDescription.Name = "edProjectDescription";
            this.edProjectDescription.ReadOnly = false;
            this.edProjectDescription.RtfText = resources.GetString("edProjectDescription.RtfText");
            this.edProjectDescription.Size = new System.Drawing.Size(387, 167);
            this.edProjectDescription.TabIndex = 8;
            // 
            // propConnectionString
            // 
            this.propConnectionString.Location = new System.Drawing.Point(411, 92);
            this.propConnectionString.Name = "propConnectionString";
            this.propConnectionString.SelectedObject = null;
            this.propConnectionString.SelectedObjects = new object[0];
            this.propConnectionString.Size = new System.Drawing.Size(273, 356);
            this.propConnectionString.TabIndex = 9;
            // 
            // edSolutionDescription
            // 
            this.edSolutionDescription.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.edSolutionDescription.HtmlText = resources.GetString("edSolutionDescription.HtmlText");
            this.edSolutionDescription.Location = new System.Drawing.Point(12, 76);
            this.edSolutionDescription.Name = "edSolutionDescription";
            this.edSolutionDescription.ReadOnly = false;
            this.edSolutionDescription.RtfText = resources.GetString("edSolutionDescription.RtfText");
            this.edSolutionDescription.Size = new System.Drawing.Size(387, 137);
            this.edSolutionDescription.TabIndex = 6;
            // 
            // comboRepositories
            // 
            this.comboRepositories.Location = new System.Drawing.Point(104, 12);
            this.comboRepositories.Name = "comboRepositories";
            toolTipTitleItem2.Text = "Browse";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Open selected directory in Windows Explorer";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            toolTipTitleItem3.Text = "Remove";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Remove current directory from list";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.comboRepositories.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", "Browse", superToolTip2, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", "Delete", superToolTip3, true)});
            this.comboRepositories.Size = new System.Drawing.Size(580, 20);
            this.comboRepositories.StyleController = this.layoutRootControl;
            this.comboRepositories.TabIndex = 4;
            this.comboRepositories.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboRepositories_ButtonClick);
            this.comboRepositories.Validating += new System.ComponentModel.CancelEventHandler(this.comboRepositories_Validating);
            // 
            // layoutRootGroup
            // 
            this.layoutRootGroup.CustomizationFormText = "layoutControlGroup1";
            this.layoutRootGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutRootGroup.GroupBordersVisible = false;
            this.layoutRootGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutSolution,
            this.layoutSolutionDescription,
            this.layoutProject,
            this.layoutProjectDescription,
            this.emptySpaceItem1,
            this.layoutProvider,
            this.splitterItem1,
            this.layoutRepositories,
            this.layoutOK,
            this.layoutCancel,
            this.layoutTestConnection,
            this.layoutConnectionString,
            this.layoutCreateDirectory});
            this.layoutRootGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutRootGroup.Name = "Root";
            this.layoutRootGroup.Size = new System.Drawing.Size(696, 486);
            this.layoutRootGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutRootGroup.Text = "Root";
            this.layoutRootGroup.TextVisible = false;
            // 
            // layoutRepositories
            // 
            this.layoutRepositories.Control = this.comboRepositories;
            this.layoutRepositories.CustomizationFormText = "Repository:";
            this.layoutRepositories.Location = new System.Drawing.Point(0, 0);
            this.layoutRepositories.Name = "layoutRepositories";
            this.layoutRepositories.Size = new System.Drawing.Size(676, 24);
            this.layoutRepositories.Text = "Repository:";
            this.layoutRepositories.TextSize = new System.Drawing.Size(88, 13);
            // 
            // layoutSolution
            // 
            this.layoutSolution.Control = this.edSolution;
            this.layoutSolution.CustomizationFormText = "Solution:";
            this.layoutSolution.Location = new System.Drawing.Point(0, 24);
            this.layoutSolution.Name = "layoutSolution";
            this.layoutSolution.Size = new System.Drawing.Size(391, 24);
            this.layoutSolution.Text = "Solution:";
            this.layoutSolution.TextSize = new System.Drawing.Size(88, 13);
            // 
            // layoutSolutionDescription
            // 
            this.layoutSolutionDescription.Control = this.edSolutionDescription;
            this.layoutSolutionDescription.CustomizationFormText = "Description:";
            this.layoutSolutionDescription.Location = new System.Drawing.Point(0, 48);
            this.layoutSolutionDescription.Name = "layoutSolutionDescription";
            this.layoutSolutionDescription.Size = new System.Drawing.Size(391, 157);
            this.layoutSolutionDescription.Text = "Description:";
            this.layoutSolutionDescription.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutSolutionDescription.TextSize = new System.Drawing.Size(88, 13);
            // 
            // layoutProject
            // 
            this.layoutProject.Control = this.edProject;
            this.layoutProject.CustomizationFormText = "Project:";
            this.layoutProject.Location = new System.Drawing.Point(0, 205);
            this.layoutProject.Name = "layoutProject";
            this.layoutProject.Size = new System.Drawing.Size(391, 24);
            this.layoutProject.Text = "Project:";
            this.layoutProject.TextSize = new System.Drawing.Size(88, 13);
            // 
            // layoutProjectDescription
            // 
            this.layoutProjectDescription.Control = this.edProjectDescription;
            this.layoutProjectDescription.CustomizationFormText = "Description:";
            this.layoutProjectDescription.Location = new System.Drawing.Point(0, 229);
            this.layoutProjectDescription.Name = "layoutProjectDescription";
            this.layoutProjectDescription.Size = new System.Drawing.Size(391, 187);
            this.layoutProjectDescription.Text = "Description:";
            this.layoutProjectDescription.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutProjectDescription.TextSize = new System.Drawing.Size(88, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(248, 438);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(143, 28);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutConnectionString
            // 
            this.layoutConnectionString.Control = this.propConnectionString;
            this.layoutConnectionString.CustomizationFormText = "Connection string:";
            this.layoutConnectionString.Location = new System.Drawing.Point(399, 64);
            this.layoutConnectionString.Name = "layoutConnectionString";
            this.layoutConnectionString.Size = new System.Drawing.Size(277, 376);
            this.layoutConnectionString.Text = "Connection string:";
            this.layoutConnectionString.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutConnectionString.TextSize = new System.Drawing.Size(88, 13);
            // 
            // layoutProvider
            // 
            this.layoutProvider.Control = this.comboProvider;
            this.layoutProvider.CustomizationFormText = "Provider:";
            this.layoutProvider.Location = new System.Drawing.Point(399, 24);
            this.layoutProvider.Name = "layoutProvider";
            this.layoutProvider.Size = new System.Drawing.Size(277, 40);
            this.layoutProvider.Text = "Provider:";
            this.layoutProvider.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutProvider.TextSize = new System.Drawing.Size(88, 13);
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point(391, 24);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(8, 442);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(136, 450);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 24);
            this.btnCancel.StyleController = this.layoutRootControl;
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "&Cancel";
            // 
            // layoutOK
            // 
            this.layoutOK.Control = this.btnOK;
            this.layoutOK.CustomizationFormText = "layoutOK";
            this.layoutOK.Location = new System.Drawing.Point(0, 438);
            this.layoutOK.MaxSize = new System.Drawing.Size(124, 28);
            this.layoutOK.MinSize = new System.Drawing.Size(124, 28);
            this.layoutOK.Name = "layoutOK";
            this.layoutOK.Size = new System.Drawing.Size(124, 28);
            this.layoutOK.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutOK.Text = "layoutOK";
            this.layoutOK.TextSize = new System.Drawing.Size(0, 0);
            this.layoutOK.TextToControlDistance = 0;
            this.layoutOK.TextVisible = false;
            // 
            // layoutCancel
            // 
            this.layoutCancel.Control = this.btnCancel;
            this.layoutCancel.CustomizationFormText = "layoutCancel";
            this.layoutCancel.Location = new System.Drawing.Point(124, 438);
            this.layoutCancel.MaxSize = new System.Drawing.Size(124, 28);
            this.layoutCancel.MinSize = new System.Drawing.Size(124, 28);
            this.layoutCancel.Name = "layoutCancel";
            this.layoutCancel.Size = new System.Drawing.Size(124, 28);
            this.layoutCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutCancel.Text = "layoutCancel";
            this.layoutCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutCancel.TextToControlDistance = 0;
            this.layoutCancel.TextVisible = false;
            // 
            // layoutTestConnection
            // 
            this.layoutTestConnection.Control = this.btnTestConnection;
            this.layoutTestConnection.CustomizationFormText = "layoutControlItem1";
            this.layoutTestConnection.Location = new System.Drawing.Point(399, 440);
            this.layoutTestConnection.Name = "layoutControlItem1";
            this.layoutTestConnection.Size = new System.Drawing.Size(277, 26);
            this.layoutTestConnection.Text = "layoutControlItem1";
            this.layoutTestConnection.TextSize = new System.Drawing.Size(0, 0);
            this.layoutTestConnection.TextToControlDistance = 0;
            this.layoutTestConnection.TextVisible = false;
            // 
            // layoutCreateDirectory
            // 
            this.layoutCreateDirectory.Control = this.checkCreateDirectoryForProject;
            this.layoutCreateDirectory.CustomizationFormText = "layoutControlItem2";
            this.layoutCreateDirectory.Location = new System.Drawing.Point(0, 416);
            this.layoutCreateDirectory.Name = "layoutControlItem2";
            this.layoutCreateDirectory.Size = new System.Drawing.Size(391, 22);
            this.layoutCreateDirectory.Text = "layoutControlItem2";
            this.layoutCreateDirectory.TextSize = new System.Drawing.Size(0, 0);
            this.layoutCreateDirectory.TextToControlDistance = 0;
            this.layoutCreateDirectory.TextVisible = false;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // edSolution
            // 
            this.edSolution.Location = new System.Drawing.Point(104, 36);
            this.edSolution.Name = "edSolution";
            this.edSolution.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edSolution.Size = new System.Drawing.Size(295, 20);
            this.edSolution.StyleController = this.layoutRootControl;
            this.edSolution.TabIndex = 5;
            this.edSolution.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edSolution_ButtonClick);
            this.edSolution.Validating += new System.ComponentModel.CancelEventHandler(this.edSolution_Validating);
            // 
            // edProject
            // 
            this.edProject.Location = new System.Drawing.Point(104, 217);
            this.edProject.Name = "edProject";
            this.edProject.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edProject.Size = new System.Drawing.Size(295, 20);
            this.edProject.StyleController = this.layoutRootControl;
            this.edProject.TabIndex = 7;
            this.edProject.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edProject_ButtonClick);
            this.edProject.Validating += new System.ComponentModel.CancelEventHandler(this.edProject_Validating);
            // 
            // NewSolutionEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 486);
            this.Controls.Add(this.layoutRootControl);
            this.MinimizeBox = false;
            this.Name = "NewSolutionEditor";
            this.Opacity = 0.9D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Solution";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NewSolutionEditor_FormClosing);
            this.Load += new System.EventHandler(this.LoadProvisionProviders);
            ((System.ComponentModel.ISupportInitialize)(this.layoutRootControl)).EndInit();
            this.layoutRootControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkCreateDirectoryForProject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboProvider.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboRepositories.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRootGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRepositories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutSolution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutSolutionDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutProjectDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutConnectionString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutTestConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSolution.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edProject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCreateDirectory)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutRootControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutRootGroup;
        private DevExpress.XtraEditors.ComboBoxEdit comboRepositories;
        private DevExpress.XtraLayout.LayoutControlItem layoutRepositories;
        private DevExpress.XtraLayout.LayoutControlItem layoutSolution;
        private DevExpress.XtraEditors.ComboBoxEdit comboProvider;
        private DevExpress.XtraEditors.ButtonEdit edSolution;
        private DevExpress.XtraEditors.ButtonEdit edProject;
        private DordaTro.Dialogs.PropertyGridEx propConnectionString;
        private DordaTro.Dialogs.RichEditEx edProjectDescription;
        private DordaTro.Dialogs.RichEditEx edSolutionDescription;
        private DevExpress.XtraLayout.LayoutControlItem layoutSolutionDescription;
        private DevExpress.XtraLayout.LayoutControlItem layoutProject;
        private DevExpress.XtraLayout.LayoutControlItem layoutProjectDescription;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutConnectionString;
        private DevExpress.XtraLayout.LayoutControlItem layoutProvider;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraLayout.LayoutControlItem layoutOK;
        private DevExpress.XtraLayout.LayoutControlItem layoutCancel;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errorProvider;
        private DevExpress.XtraEditors.SimpleButton btnTestConnection;
        private DevExpress.XtraLayout.LayoutControlItem layoutTestConnection;
        private DevExpress.XtraEditors.CheckEdit checkCreateDirectoryForProject;
        private DevExpress.XtraLayout.LayoutControlItem layoutCreateDirectory;
    }
}
