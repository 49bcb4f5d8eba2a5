using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DordaTro.SqlPythia.Editors.Shared.Snippets {
    partial class BanksEditor {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) 
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.Grid = new GridControl();
            this.GridView = new GridView();
            this.colName = new GridColumn();
            this.colDescription = new GridColumn();
            this.btnOK = new SimpleButton();

            ((System.ComponentModel.ISupportInitialize)Grid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GridView).BeginInit();
            SuspendLayout();

            this.Grid.Location = new System.Drawing.Point(0, 0);
            this.Grid.MainView = GridView;
            this.Grid.Name = "Grid";
            this.Grid.Size = new System.Drawing.Size(536, 216);
            this.Grid.TabIndex = 0;
            this.Grid.UseEmbeddedNavigator = true;
            this.Grid.ViewCollection.AddRange(new BaseView[] { GridView });
            Grid.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            Grid.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            
            this.GridView.Columns.AddRange(new GridColumn[] { this.colName, this.colDescription });
            this.GridView.GridControl = Grid;
            this.GridView.Name = "GridView";
            GridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            GridView.OptionsView.EnableAppearanceEvenRow = true;
            GridView.OptionsView.EnableAppearanceOddRow = true;
            GridView.OptionsView.RowAutoHeight = true;
            GridView.OptionsView.ShowGroupPanel = false;
            GridView.CellValueChanged += GridView_CellValueChanged;

            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;

            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(8, 224);
            this.btnOK.Size = new System.Drawing.Size(136, 24);
            this.btnOK.TabIndex = 1;
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "&OK";

            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 255);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.Grid);
            this.MinimizeBox = false;
            this.Name = "BanksEditor";
            this.Opacity = 0.9;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Banks Editor";
            this.Load += BanksEditor_Load;
            this.Layout += BanksEditor_Layout;

            ((System.ComponentModel.ISupportInitialize)Grid).EndInit();
            ((System.ComponentModel.ISupportInitialize)GridView).EndInit();
            ResumeLayout(false);
        }

        private GridControl Grid;
        private GridView GridView;
        private GridColumn colName;
        private GridColumn colDescription;
        private SimpleButton btnOK;
    }
}
