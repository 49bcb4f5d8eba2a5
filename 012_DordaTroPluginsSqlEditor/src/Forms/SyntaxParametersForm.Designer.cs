namespace DordaTro.Plugins.SqlEditor.Forms
{
	partial class SyntaxParametersForm
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
       
        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region <Windows Form Designer generated code>

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.memoSample = new DevExpress.XtraEditors.MemoEdit();
            this.propStyle = new DordaTro.Dialogs.PropertyGridEx();
            this.treeSyntax = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutTreeSyntax = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutPropStyle = new DevExpress.XtraLayout.LayoutControlItem();
            this.splStyle = new DevExpress.XtraLayout.SplitterItem();
            this.layoutSample = new DevExpress.XtraLayout.LayoutControlItem();
            this.splSample = new DevExpress.XtraLayout.SplitterItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutCancel = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            this.layoutRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoSample.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeSyntax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutTreeSyntax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPropStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutSample)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splSample)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutRoot
            // 
            this.layoutRoot.Controls.Add(this.btnCancel);
            this.layoutRoot.Controls.Add(this.btnOK);
            this.layoutRoot.Controls.Add(this.memoSample);
            this.layoutRoot.Controls.Add(this.propStyle);
            this.layoutRoot.Controls.Add(this.treeSyntax);
            this.layoutRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutRoot.Name = "layoutRoot";
            this.layoutRoot.Root = this.layoutControlGroup1;
            this.layoutRoot.Size = new System.Drawing.Size(559, 371);
            this.layoutRoot.TabIndex = 0;
            this.layoutRoot.Text = "layoutControl1";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(144, 337);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(128, 22);
            this.btnCancel.StyleController = this.layoutRoot;
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "&Cancel";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(12, 337);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(128, 22);
            this.btnOK.StyleController = this.layoutRoot;
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "&OK";
            // 
            // memoSample
            // 
            this.memoSample.Location = new System.Drawing.Point(220, 260);
            this.memoSample.Name = "memoSample";
            this.memoSample.Size = new System.Drawing.Size(327, 73);
            this.memoSample.StyleController = this.layoutRoot;
            this.memoSample.TabIndex = 6;
            // 
            // propStyle
            // 
            this.propStyle.Location = new System.Drawing.Point(220, 12);
            this.propStyle.Name = "propStyle";
            this.propStyle.SelectedObject = null;
            this.propStyle.SelectedObjects = new object[0];
            this.propStyle.Size = new System.Drawing.Size(327, 236);
            this.propStyle.TabIndex = 5;
            this.propStyle.PropertyValueChanged += new System.EventHandler<DordaTro.Dialogs.PropertyGridEx.PropertyValueChangedEventArgs>(this.OnPropertyValueChanged);
            // 
            // treeSyntax
            // 
            this.treeSyntax.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnName});
            this.treeSyntax.Location = new System.Drawing.Point(12, 12);
            this.treeSyntax.Name = "treeSyntax";
            this.treeSyntax.OptionsBehavior.Editable = false;
            this.treeSyntax.OptionsBehavior.ImmediateEditor = false;
            this.treeSyntax.OptionsBehavior.MoveOnEdit = false;
            this.treeSyntax.OptionsMenu.EnableColumnMenu = false;
            this.treeSyntax.OptionsView.EnableAppearanceEvenRow = true;
            this.treeSyntax.OptionsView.EnableAppearanceOddRow = true;
            this.treeSyntax.OptionsView.ShowColumns = false;
            this.treeSyntax.Size = new System.Drawing.Size(196, 321);
            this.treeSyntax.TabIndex = 4;
            this.treeSyntax.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.OnFocusedNodeChanged);
            this.treeSyntax.CreateCustomNode += new DevExpress.XtraTreeList.CreateCustomNodeEventHandler(this.OnCreateCustomNode);
            // 
            // treeListColumnName
            // 
            this.treeListColumnName.Caption = "Name";
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.OptionsColumn.AllowEdit = false;
            this.treeListColumnName.OptionsColumn.ReadOnly = true;
            this.treeListColumnName.Visible = true;
            this.treeListColumnName.VisibleIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutTreeSyntax,
            this.layoutPropStyle,
            this.splStyle,
            this.layoutSample,
            this.splSample,
            this.emptySpaceItem1,
            this.layoutControlItem1,
            this.layoutCancel});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(559, 371);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutTreeSyntax
            // 
            this.layoutTreeSyntax.Control = this.treeSyntax;
            this.layoutTreeSyntax.CustomizationFormText = "layoutTreeSyntax";
            this.layoutTreeSyntax.Location = new System.Drawing.Point(0, 0);
            this.layoutTreeSyntax.Name = "layoutTreeSyntax";
            this.layoutTreeSyntax.Size = new System.Drawing.Size(200, 325);
            this.layoutTreeSyntax.Text = "layoutTreeSyntax";
            this.layoutTreeSyntax.TextSize = new System.Drawing.Size(0, 0);
            this.layoutTreeSyntax.TextToControlDistance = 0;
            this.layoutTreeSyntax.TextVisible = false;
            // 
            // layoutPropStyle
            // 
            this.layoutPropStyle.Control = this.propStyle;
            this.layoutPropStyle.CustomizationFormText = "layoutPropStyle";
            this.layoutPropStyle.Location = new System.Drawing.Point(208, 0);
            this.layoutPropStyle.Name = "layoutPropStyle";
            this.layoutPropStyle.Size = new System.Drawing.Size(331, 240);
            this.layoutPropStyle.Text = "layoutPropStyle";
            this.layoutPropStyle.TextSize = new System.Drawing.Size(0, 0);
            this.layoutPropStyle.TextToControlDistance = 0;
            this.layoutPropStyle.TextVisible = false;
            // 
            // splStyle
            // 
            this.splStyle.AllowHotTrack = true;
            this.splStyle.CustomizationFormText = "splStyle";
            this.splStyle.Location = new System.Drawing.Point(200, 0);
            this.splStyle.Name = "splStyle";
            this.splStyle.Size = new System.Drawing.Size(8, 325);
            // 
            // layoutSample
            // 
            this.layoutSample.Control = this.memoSample;
            this.layoutSample.CustomizationFormText = "layoutSample";
            this.layoutSample.Location = new System.Drawing.Point(208, 248);
            this.layoutSample.Name = "layoutSample";
            this.layoutSample.Size = new System.Drawing.Size(331, 77);
            this.layoutSample.Text = "layoutSample";
            this.layoutSample.TextSize = new System.Drawing.Size(0, 0);
            this.layoutSample.TextToControlDistance = 0;
            this.layoutSample.TextVisible = false;
            // 
            // splSample
            // 
            this.splSample.AllowHotTrack = true;
            this.splSample.CustomizationFormText = "splSample";
            this.splSample.Location = new System.Drawing.Point(208, 240);
            this.splSample.Name = "splSample";
            this.splSample.Size = new System.Drawing.Size(331, 8);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(264, 325);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(275, 26);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnOK;
            this.layoutControlItem1.CustomizationFormText = "layoutOK";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 325);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(132, 26);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(132, 26);
            this.layoutControlItem1.Name = "layoutOK";
            this.layoutControlItem1.Size = new System.Drawing.Size(132, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutOK";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutCancel
            // 
            this.layoutCancel.Control = this.btnCancel;
            this.layoutCancel.CustomizationFormText = "layoutCancel";
            this.layoutCancel.Location = new System.Drawing.Point(132, 325);
            this.layoutCancel.MaxSize = new System.Drawing.Size(132, 26);
            this.layoutCancel.MinSize = new System.Drawing.Size(132, 26);
            this.layoutCancel.Name = "layoutCancel";
            this.layoutCancel.Size = new System.Drawing.Size(132, 26);
            this.layoutCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutCancel.Text = "layoutCancel";
            this.layoutCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutCancel.TextToControlDistance = 0;
            this.layoutCancel.TextVisible = false;
            // 
            // SyntaxParametersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(559, 371);
            this.Controls.Add(this.layoutRoot);
            this.MinimizeBox = false;
            this.Name = "SyntaxParametersForm";
            this.Opacity = 0.9;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Syntax highlighters";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            this.layoutRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoSample.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeSyntax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutTreeSyntax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPropStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutSample)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splSample)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCancel)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        private DevExpress.XtraLayout.LayoutControl layoutRoot;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DordaTro.Dialogs.PropertyGridEx propStyle;
        private DevExpress.XtraTreeList.TreeList treeSyntax;
        private DevExpress.XtraLayout.LayoutControlItem layoutTreeSyntax;
        private DevExpress.XtraLayout.LayoutControlItem layoutPropStyle;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.MemoEdit memoSample;
        private DevExpress.XtraLayout.SplitterItem splStyle;
        private DevExpress.XtraLayout.LayoutControlItem layoutSample;
        private DevExpress.XtraLayout.SplitterItem splSample;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutCancel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private System.ComponentModel.IContainer components;
	}
}
