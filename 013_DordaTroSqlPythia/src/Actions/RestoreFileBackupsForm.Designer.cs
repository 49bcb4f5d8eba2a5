using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DordaTro;
using DordaTro.Common;
using DordaTro.Plugins.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DordaTro.SqlPythia.Actions
{
	partial class RestoreFileBackupsForm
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
			if( disposing && components != null )
			{
				components.Dispose();
			}

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.layoutControl1 = new LayoutControl();
			this.btnCancel = new SimpleButton();
			this.btnOK = new SimpleButton();
			this.gridBackups = new GridControl();
			this.viewBackups = new GridView();
			this.colShortFileName = new GridColumn();
			this.colDateStamp = new GridColumn();
			this.colFileSize = new GridColumn();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutGridBackups = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutButtonCancel = new DevExpress.XtraLayout.LayoutControlItem();
			this.vbBackups = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.viewBackups)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutGridBackups)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutButtonOK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutButtonCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridBackups)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vbBackups)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.btnCancel);
			this.layoutControl1.Controls.Add(this.btnOK);
			this.layoutControl1.Controls.Add(this.gridBackups);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "LayoutRoot";
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(525, 368);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(136, 332);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(120, 24);
			this.btnCancel.StyleController = this.layoutControl1;
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "&Cancel";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(12, 332);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(120, 24);
			this.btnOK.StyleController = this.layoutControl1;
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "&OK";
			// 
			// gridBackups
			// 
			this.gridBackups.DataSource = this.vbBackups;
			this.gridBackups.Location = new System.Drawing.Point(12, 12);
			this.gridBackups.MainView = this.viewBackups;
			this.gridBackups.Name = "gridBackups";
			this.gridBackups.Size = new System.Drawing.Size(501, 316);
			this.gridBackups.TabIndex = 4;
			this.gridBackups.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewBackups});
			// 
			// viewBackups
			// 
			this.viewBackups.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colShortFileName,
            this.colDateStamp,
            this.colFileSize});
			this.viewBackups.GridControl = this.gridBackups;
			this.viewBackups.Name = "viewBackups";
			this.viewBackups.OptionsView.EnableAppearanceEvenRow = true;
			this.viewBackups.OptionsView.EnableAppearanceOddRow = true;
			this.viewBackups.OptionsView.ShowGroupPanel = false;
			this.viewBackups.OptionsView.ShowPreview = true;
			this.viewBackups.PreviewFieldName = "FileName";
			// 
			// colShortFileName
			// 
			this.colShortFileName.Caption = "Filename";
			this.colShortFileName.FieldName = "ShortFileName";
			this.colShortFileName.Name = "colShortFileName";
			this.colShortFileName.Visible = true;
			this.colShortFileName.VisibleIndex = 0;
			this.colShortFileName.Width = 305;
			// 
			// colDateStamp
			// 
			this.colDateStamp.Caption = "Date";
			this.colDateStamp.FieldName = "DateStamp";
			this.colDateStamp.Name = "colDateStamp";
			this.colDateStamp.Visible = true;
			this.colDateStamp.VisibleIndex = 1;
			this.colDateStamp.Width = 87;
			// 
			// colFileSize
			// 
			this.colFileSize.Caption = "File size";
			this.colFileSize.FieldName = "FileSize";
			this.colFileSize.Name = "colFileSize";
			this.colFileSize.Visible = true;
			this.colFileSize.VisibleIndex = 2;
			this.colFileSize.Width = 88;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutGridBackups,
            this.emptySpaceItem1,
            this.layoutButtonOK,
            this.layoutButtonCancel});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.CustomizationFormText = "Root";
			this.layoutControlGroup1.Size = new System.Drawing.Size(525, 368);
			this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Text = "Root";
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutGridBackups
			// 
			this.layoutGridBackups.Control = this.gridBackups;
			this.layoutGridBackups.CustomizationFormText = "layoutGridBackups";
			this.layoutGridBackups.Location = new System.Drawing.Point(0, 0);
			this.layoutGridBackups.Name = "layoutGridBackups";
			this.layoutGridBackups.Size = new System.Drawing.Size(505, 320);
			this.layoutGridBackups.Text = "layoutGridBackups";
			this.layoutGridBackups.TextSize = new System.Drawing.Size(0, 0);
			this.layoutGridBackups.TextToControlDistance = 0;
			this.layoutGridBackups.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
			this.emptySpaceItem1.Location = new System.Drawing.Point(248, 320);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(257, 28);
			this.emptySpaceItem1.Text = "emptySpaceItem1";
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutButtonOK
			// 
			this.layoutButtonOK.Control = this.btnOK;
			this.layoutButtonOK.CustomizationFormText = "layoutButtonOK";
			this.layoutButtonOK.Location = new System.Drawing.Point(0, 320);
			this.layoutButtonOK.MaxSize = new System.Drawing.Size(124, 28);
			this.layoutButtonOK.MinSize = new System.Drawing.Size(124, 28);
			this.layoutButtonOK.Name = "layoutButtonOK";
			this.layoutButtonOK.Size = new System.Drawing.Size(124, 28);
			this.layoutButtonOK.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutButtonOK.Text = "layoutButtonOK";
			this.layoutButtonOK.TextSize = new System.Drawing.Size(0, 0);
			this.layoutButtonOK.TextToControlDistance = 0;
			this.layoutButtonOK.TextVisible = false;
			// 
			// layoutButtonCancel
			// 
			this.layoutButtonCancel.Control = this.btnCancel;
			this.layoutButtonCancel.CustomizationFormText = "layoutButtonCancel";
			this.layoutButtonCancel.Location = new System.Drawing.Point(124, 320);
			this.layoutButtonCancel.MaxSize = new System.Drawing.Size(124, 28);
			this.layoutButtonCancel.MinSize = new System.Drawing.Size(124, 28);
			this.layoutButtonCancel.Name = "layoutButtonCancel";
			this.layoutButtonCancel.Size = new System.Drawing.Size(124, 28);
			this.layoutButtonCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutButtonCancel.Text = "layoutButtonCancel";
			this.layoutButtonCancel.TextSize = new System.Drawing.Size(0, 0);
			this.layoutButtonCancel.TextToControlDistance = 0;
			this.layoutButtonCancel.TextVisible = false;
			// 
			// RestoreFileBackupsForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(525, 368);
			this.Controls.Add(this.layoutControl1);
			this.MinimizeBox = false;
			this.Name = "RestoreFileBackupsForm";
			this.Opacity = 0.9D;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Restore backups";
			this.Load += new System.EventHandler(this.RestoreFileBackupsForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RestoreFileBackupsForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.viewBackups)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutGridBackups)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutButtonOK)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutButtonCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridBackups)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vbBackups)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private LayoutControl layoutControl1;
		private LayoutControlGroup layoutControlGroup1;
		private GridControl gridBackups;
		private GridView viewBackups;
		private LayoutControlItem layoutGridBackups;
		private SimpleButton btnCancel;
		private SimpleButton btnOK;
		private EmptySpaceItem emptySpaceItem1;
		private LayoutControlItem layoutButtonOK;
		private LayoutControlItem layoutButtonCancel;
		private BindingSource vbBackups;
		private GridColumn colShortFileName;
		private GridColumn colDateStamp;
		private GridColumn colFileSize;

	}
}
