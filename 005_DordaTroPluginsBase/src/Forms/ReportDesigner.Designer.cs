using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;

using DordaTro.Common;

using DordaTro.Plugins.Base.Properties;
using DordaTro.Dialogs;
namespace DordaTro.Plugins.Base.Forms
{
	partial class ReportDesigner
    {

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && ( components != null ) )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Designer generated code


		/// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.xrDesignPanel = new DevExpress.XtraReports.UserDesigner.XRDesignPanel();
            this.toolTipSave = new DevExpress.Utils.SuperToolTip();
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.bbSave = new DevExpress.XtraBars.BarButtonItem();
            this.xrDesignRibbonController = new DevExpress.XtraReports.UserDesigner.XRDesignRibbonController();
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanelProperties = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel3_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.xrDesignDockPanelPropertyEditor = new DevExpress.XtraReports.UserDesigner.DesignDockPanel();
            this.dockPanelFieldList = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelFieldList_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.xrDesignDockPanelFieldList = new DevExpress.XtraReports.UserDesigner.DesignDockPanel();
            this.dockPanelToolbox = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelToolbox_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.xrDesignDockPanelToolbox = new DevExpress.XtraReports.UserDesigner.DesignDockPanel();
            this.documentManager = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.xrDesignMdiController = new DevExpress.XtraReports.UserDesigner.XRDesignMdiController(this.components);
            this.tabbedView = new DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView(this.components);
            this.printBarManager = new DevExpress.XtraPrinting.Preview.PrintBarManager();
            this.standaloneBarDockControlPrintPreview = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.pmPopupBehavior = new DevExpress.XtraBars.PopupMenu(this.components);
            this.printPreviewBarCheckItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem();
            this.printPreviewBarItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.printPreviewStaticItem = new DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem();
            ((System.ComponentModel.ISupportInitialize)(this.xrDesignPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.dockPanelProperties.SuspendLayout();
            this.dockPanelFieldList.SuspendLayout();
            this.dockPanelToolbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrDesignMdiController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmPopupBehavior)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ApplicationIcon = Resources.report_design_32;
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.bbSave});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.PageHeaderItemLinks.Add(this.bbSave);
            this.ribbonControl.Toolbar.ItemLinks.Add(this.bbSave);
            this.ribbonControl.Size = new System.Drawing.Size(789, 144);
            this.ribbonControl.TransparentEditors = true;
            // 
            // bbSave
            // 
            this.bbSave.Caption = "Сохранить";
            this.bbSave.Glyph = Resources.floppy_disk_ok_32;
            this.bbSave.Id = 10000;
            this.bbSave.ImageIndex = 2;
            this.bbSave.Name = "bbSave";
            this.bbSave.SuperTip = toolTipSave;
            this.bbSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbSave_ItemClick);
            // 
            // xrDesignPanel
            // 
            this.xrDesignPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xrDesignPanel.Name = "xrDesignPanel";
            this.xrDesignPanel.DesignerHostLoaded += new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(ReportUtils.Report_DesignerHostLoaded);
            // 
            // xrDesignRibbonController
            // 
            this.xrDesignRibbonController.XRDesignPanel = this.xrDesignPanel;
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.MenuManager = this.ribbonControl;
            // 
            // dockPanelProperties
            // 
            this.dockPanelProperties.Controls.Add(this.dockPanel3_Container);
            this.dockPanelProperties.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dockPanelProperties.FloatVertical = true;
            this.dockPanelProperties.ImageIndex = 1;
            this.dockPanelProperties.Location = new System.Drawing.Point(0, 335);
            this.dockPanelProperties.Name = "dockPanelProperties";
            this.dockPanelProperties.OriginalSize = new System.Drawing.Size(200, 200);
            this.dockPanelProperties.ID = new System.Guid("922409fb-15f2-4b4d-ac08-a8bcfd7f989f");
            this.dockPanelProperties.Text = "Свойства";
            // 
            // dockPanel3_Container
            // 
            this.dockPanel3_Container.Controls.Add(this.xrDesignDockPanelPropertyEditor);
            this.dockPanel3_Container.Location = new System.Drawing.Point(4, 27);
            this.dockPanel3_Container.Name = "dockPanel3_Container";
            this.dockPanel3_Container.Size = new System.Drawing.Size(192, 169);
            this.dockPanel3_Container.TabIndex = 0;
            // 
            // xrDesignDockPanelPropertyEditor
            // 
            this.xrDesignDockPanelPropertyEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xrDesignDockPanelPropertyEditor.Location = new System.Drawing.Point(0, 0);
            this.xrDesignDockPanelPropertyEditor.Name = "xrDesignDockPanelPropertyEditor";
            this.xrDesignDockPanelPropertyEditor.Size = new System.Drawing.Size(192, 169);
            this.xrDesignDockPanelPropertyEditor.TabIndex = 0;
            this.xrDesignDockPanelPropertyEditor.XRDesignPanel = this.xrDesignPanel;
            // 
            // dockPanelFieldList
            // 
            this.dockPanelFieldList.Controls.Add(this.dockPanelFieldList_Container);
            this.dockPanelFieldList.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelFieldList.FloatVertical = true;
            this.dockPanelFieldList.ImageIndex = 3;
            this.dockPanelFieldList.Location = new System.Drawing.Point(588, 0);
            this.dockPanelFieldList.Name = "dockPanelFieldList";
            this.dockPanelFieldList.OriginalSize = new System.Drawing.Size(200, 200);
            this.dockPanelFieldList.ID = new System.Guid("f35a1a96-b73a-4f7a-80da-fa6b0ef639c9");
            this.dockPanelFieldList.Text = "Поля";
            // 
            // dockPanelFieldList_Container
            // 
            this.dockPanelFieldList_Container.Controls.Add(this.xrDesignDockPanelFieldList);
            this.dockPanelFieldList_Container.Location = new System.Drawing.Point(4, 27);
            this.dockPanelFieldList_Container.Name = "dockPanelFieldList_Container";
            this.dockPanelFieldList_Container.Size = new System.Drawing.Size(192, 477);
            this.dockPanelFieldList_Container.TabIndex = 0;
            // 
            // xrDesignDockPanelFieldList
            // 
            this.xrDesignDockPanelFieldList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xrDesignDockPanelFieldList.Location = new System.Drawing.Point(0, 0);
            this.xrDesignDockPanelFieldList.Name = "xrDesignDockPanelFieldList";
            this.xrDesignDockPanelFieldList.Size = new System.Drawing.Size(192, 477);
            this.xrDesignDockPanelFieldList.TabIndex = 0;
            this.xrDesignDockPanelFieldList.XRDesignPanel = this.xrDesignPanel;
            // 
            // dockPanelToolbox
            // 
            this.dockPanelToolbox.Controls.Add(this.dockPanelToolbox_Container);
            this.dockPanelToolbox.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanelToolbox.FloatVertical = true;
            this.dockPanelToolbox.ImageIndex = 4;
            this.dockPanelToolbox.Location = new System.Drawing.Point(0, 0);
            this.dockPanelToolbox.Name = "dockPanelToolbox";
            this.dockPanelToolbox.OriginalSize = new System.Drawing.Size(200, 200);
            this.dockPanelToolbox.ID = new System.Guid("ed34421c-b72d-46b7-99fc-64b22acba34b");
            this.dockPanelToolbox.Text = "Элементы";
            // 
            // dockPanelToolbox_Container
            // 
            this.dockPanelToolbox_Container.Controls.Add(this.xrDesignDockPanelToolbox);
            this.dockPanelToolbox_Container.Location = new System.Drawing.Point(4, 27);
            this.dockPanelToolbox_Container.Name = "dockPanelToolbox_Container";
            this.dockPanelToolbox_Container.Size = new System.Drawing.Size(192, 477);
            this.dockPanelToolbox_Container.TabIndex = 0;
            // 
            // xrDesignDockPanelToolbox
            // 
            this.xrDesignDockPanelToolbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xrDesignDockPanelToolbox.Location = new System.Drawing.Point(0, 0);
            this.xrDesignDockPanelToolbox.Name = "xrDesignDockPanelToolbox";
            this.xrDesignDockPanelToolbox.Size = new System.Drawing.Size(192, 477);
            this.xrDesignDockPanelToolbox.TabIndex = 0;
            this.xrDesignDockPanelToolbox.XRDesignPanel = this.xrDesignPanel;
            // 
            // documentManager
            // 
            this.documentManager.ContainerControl = this;
            this.documentManager.MenuManager = this.ribbonControl;
            this.documentManager.View = this.tabbedView;
            this.documentManager.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.tabbedView});
            this.documentManager.ActiveDocumentChanged += new DevExpress.XtraBars.Docking2010.Views.DocumentEventHandler(this.DocumentManagerActiveDocumentChanged);
            // 
            // xrDesignMdiController
            // 
            this.xrDesignMdiController.Form = this;
            // 
            // printBarManager
            // 
            this.printBarManager.AllowCustomization = false;
            this.printBarManager.DockControls.Add(this.standaloneBarDockControlPrintPreview);
            this.printBarManager.Form = this;
            this.printBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.printPreviewBarCheckItem,
            this.printPreviewBarItem,
            this.printPreviewStaticItem});
            this.printBarManager.MaxItemId = 61;
            // 
            // standaloneBarDockControlPrintPreview
            // 
            this.standaloneBarDockControlPrintPreview.CausesValidation = false;
            this.standaloneBarDockControlPrintPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControlPrintPreview.Location = new System.Drawing.Point(0, 0);
            this.standaloneBarDockControlPrintPreview.Manager = this.printBarManager;
            this.standaloneBarDockControlPrintPreview.Name = "standaloneBarDockControlPrintPreview";
            this.standaloneBarDockControlPrintPreview.Size = new System.Drawing.Size(1028, 28);
            this.standaloneBarDockControlPrintPreview.Text = "standaloneBarDockControlPrintPreview";
            // 
            // pmPopupBehavior
            // 
            this.pmPopupBehavior.Name = "pmPopupBehavior";
            // 
            // printPreviewBarCheckItem
            // 
            this.printPreviewBarCheckItem.Caption = "Watermark (upper case)";
            this.printPreviewBarCheckItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.Watermark;
            this.printPreviewBarCheckItem.Id = 30;
            this.printPreviewBarCheckItem.LargeImageIndex = 4;
            this.printPreviewBarCheckItem.Name = "printPreviewBarCheckItem";
            this.printPreviewBarCheckItem.ContextSpecifier = "WatermarkTextBar";
            // 
            // printPreviewBarItem
            // 
            this.printPreviewBarItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.printPreviewBarItem.Caption = "Magnifier (upper case)";
            this.printPreviewBarItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.Magnifier;
            this.printPreviewBarItem.Description = "Enlarges the cursor to simplify examination of small details of the document.";
            this.printPreviewBarItem.Down = true;
            this.printPreviewBarItem.GroupIndex = 1;
            this.printPreviewBarItem.Hint = "Enlarges the cursor to simplify examination of small details of the document.";
            this.printPreviewBarItem.Id = 31;
            this.printPreviewBarItem.LargeImageIndex = 5;
            this.printPreviewBarItem.Name = "printPreviewBarItem";
            // 
            // printPreviewStaticItem
            // 
            this.printPreviewStaticItem.Caption = "Zoom (upper case)";
            this.printPreviewStaticItem.Id = 32;
            this.printPreviewStaticItem.Name = "printPreviewStaticItem";
            // 
            // ReportDesigner
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(789, 562);
            this.Controls.Add(this.xrDesignPanel);
            this.Controls.Add(this.standaloneBarDockControlPrintPreview);
            this.Controls.Add(this.dockPanelProperties);
            this.Controls.Add(this.dockPanelToolbox);
            this.Controls.Add(this.dockPanelFieldList);
            this.Controls.Add(this.ribbonControl);
            this.Name = "ReportDesigner";
            this.Text = "Редактирование отчета";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReportDesignerFormClosed);
            this.Load += new System.EventHandler(this.ReportDesignerLoad);
            ((System.ComponentModel.ISupportInitialize)(this.xrDesignPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.dockPanelProperties.ResumeLayout(false);
            this.dockPanelFieldList.ResumeLayout(false);
            this.dockPanelToolbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.documentManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrDesignMdiController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmPopupBehavior)).EndInit();
            this.ResumeLayout(false);
    }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UserDesigner.XRDesignPanel xrDesignPanel;
        private DevExpress.Utils.SuperToolTip toolTipSave;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraReports.UserDesigner.XRDesignRibbonController xrDesignRibbonController;
        private DevExpress.XtraBars.BarButtonItem bbSave;

        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelFieldList;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanelFieldList_Container;
        private DevExpress.XtraReports.UserDesigner.DesignDockPanel xrDesignDockPanelFieldList;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelProperties;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel3_Container;
        private DevExpress.XtraReports.UserDesigner.DesignDockPanel xrDesignDockPanelPropertyEditor;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelToolbox;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanelToolbox_Container;
        private DevExpress.XtraReports.UserDesigner.DesignDockPanel xrDesignDockPanelToolbox;
        private DevExpress.XtraBars.Docking2010.DocumentManager documentManager;
        private DevExpress.XtraReports.UserDesigner.XRDesignMdiController xrDesignMdiController;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView tabbedView;
        private DevExpress.XtraPrinting.Preview.PrintBarManager printBarManager;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControlPrintPreview;
        private DevExpress.XtraBars.PopupMenu pmPopupBehavior;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem printPreviewBarCheckItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem printPreviewBarItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem printPreviewStaticItem;

		#endregion

    }
}
