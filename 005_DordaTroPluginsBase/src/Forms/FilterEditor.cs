/*
 * Shows a modal filter dialog that edits a filter expression over the columns of a DataTable. The
 * OK and Cancel buttons close it with DialogResult.OK or DialogResult.Cancel. FilterString reads
 * the expression from the embedded filter control or writes one into it.
 */
namespace DordaTro.Plugins.Base.Forms
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using DordaTro.Dialogs.InfoBoxDialogs;
    using DordaTro.Dialogs;
    public class FilterEditor : BaseForm
    {
        private IContainer components;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlFilter;
        private FilterControl filterControl;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlOK;
        private SimpleButton btnOK;
        private LayoutControl layoutRoot;
        private SimpleButton btnCancel;
        private LayoutControlItem layoutControlCancel;
        public FilterEditor(System.Data.DataTable table)
        {
            InitializeComponent();
            // InitializeComponent must run first because it creates filterControl; the table then
            // sets which columns the filter can refer to.
            filterControl.SourceControl = table;
        }

        public string FilterString
        {
            get
            {
                return filterControl.FilterString;
            }
            set
            {
                try
                {
                    filterControl.FilterString = value;
                }
                catch (Exception ex)
                {
                    // If the control rejects the expression, the user sees a warning and the
                    // filter is reset to an empty string, so a bad expression leaves no filter
                    // set.
                    InfoBox.Show(this, "Error", "Can not edit filter.", ex.Message, InfoBoxIcon.Warning, InfoBoxButtons.OK);
                    filterControl.FilterString = string.Empty;
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlFilter = new LayoutControlItem();
            filterControl = new FilterControl();
            emptySpaceItem1 = new EmptySpaceItem();
            layoutControlOK = new LayoutControlItem();
            btnOK = new SimpleButton();
            layoutRoot = new LayoutControl();
            btnCancel = new SimpleButton();
            layoutControlCancel = new LayoutControlItem();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)layoutControlFilter).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            ((ISupportInitialize)layoutControlOK).BeginInit();
            ((ISupportInitialize)layoutRoot).BeginInit();
            layoutRoot.SuspendLayout();
            ((ISupportInitialize)layoutControlCancel).BeginInit();
            SuspendLayout();
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlFilter, emptySpaceItem1, layoutControlOK, layoutControlCancel });
            layoutControlGroup1.Location = new Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new Size(490, 316);
            layoutControlGroup1.Text = "layoutControlGroup1";
            layoutControlGroup1.TextVisible = false;
            layoutControlFilter.Control = filterControl;
            layoutControlFilter.CustomizationFormText = "layoutControlFilter";
            layoutControlFilter.Location = new Point(0, 0);
            layoutControlFilter.Name = "layoutControlFilter";
            layoutControlFilter.Size = new Size(470, 268);
            layoutControlFilter.Text = "layoutControlFilter";
            layoutControlFilter.TextSize = new Size(0, 0);
            layoutControlFilter.TextToControlDistance = 0;
            layoutControlFilter.TextVisible = false;
            filterControl.Cursor = Cursors.Arrow;
            filterControl.Location = new Point(12, 12);
            filterControl.Name = "FilterControl";
            filterControl.Size = new Size(466, 264);
            filterControl.TabIndex = 4;
            filterControl.Text = "3";
            emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem1.Location = new Point(278, 268);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(192, 28);
            emptySpaceItem1.Text = "emptySpaceItem1";
            emptySpaceItem1.TextSize = new Size(0, 0);
            layoutControlOK.Control = btnOK;
            layoutControlOK.CustomizationFormText = "layoutControlOK";
            layoutControlOK.Location = new Point(0, 268);
            layoutControlOK.MaxSize = new Size(139, 28);
            layoutControlOK.MinSize = new Size(139, 28);
            layoutControlOK.Name = "layoutControlOK";
            layoutControlOK.Size = new Size(139, 28);
            layoutControlOK.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlOK.Text = "layoutControlOK";
            layoutControlOK.TextSize = new Size(0, 0);
            layoutControlOK.TextToControlDistance = 0;
            layoutControlOK.TextVisible = false;
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(12, 280);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(135, 24);
            btnOK.StyleController = layoutRoot;
            btnOK.TabIndex = 5;
            btnOK.Text = "&OK";
            layoutRoot.Controls.Add(btnCancel);
            layoutRoot.Controls.Add(btnOK);
            layoutRoot.Controls.Add(filterControl);
            layoutRoot.Dock = DockStyle.Fill;
            layoutRoot.Location = new Point(0, 0);
            layoutRoot.Name = "layoutRoot";
            layoutRoot.Root = layoutControlGroup1;
            layoutRoot.Size = new Size(490, 316);
            layoutRoot.TabIndex = 0;
            layoutRoot.Text = "layoutControl1";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(151, 280);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(135, 24);
            btnCancel.StyleController = layoutRoot;
            btnCancel.TabIndex = 6;
            btnCancel.Text = "&Cancel";
            layoutControlCancel.Control = btnCancel;
            layoutControlCancel.CustomizationFormText = "layoutControlCancel";
            layoutControlCancel.Location = new Point(139, 268);
            layoutControlCancel.MaxSize = new Size(139, 28);
            layoutControlCancel.MinSize = new Size(139, 28);
            layoutControlCancel.Name = "layoutControlCancel";
            layoutControlCancel.Size = new Size(139, 28);
            layoutControlCancel.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlCancel.Text = "layoutControlCancel";
            layoutControlCancel.TextSize = new Size(0, 0);
            layoutControlCancel.TextToControlDistance = 0;
            layoutControlCancel.TextVisible = false;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(490, 316);
            Controls.Add(layoutRoot);
            MinimizeBox = false;
            Name = "FilterEditor";
            Opacity = 0.9;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Filter";
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)layoutControlFilter).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ((ISupportInitialize)layoutControlOK).EndInit();
            ((ISupportInitialize)layoutRoot).EndInit();
            layoutRoot.ResumeLayout(false);
            ((ISupportInitialize)layoutControlCancel).EndInit();
            ResumeLayout(false);
        }
    }
}
