/*
 * Lets the user browse all stored parameter sets in a tree and edit the focused one in a property
 * grid. Changes are written back only when the dialog closes with OK. On load, each set is
 * prepared for editing and added to the tree under its name, and focusing a node shows its set in
 * the grid. On an OK close, every set in the tree is saved together, then each is applied.
 */
using System;
using System.Drawing;
using System.Security;
using System.Xml.XPath;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Security.Cryptography;
using DordaTro.Dialogs;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors.Repository;

namespace DordaTro.Plugins.Base.Forms
{
	public class ParametersEditor : BaseForm
	{
		private class ParametersNode : ObjectPathNode
		{
			#region Constructors

			public ParametersNode(ParametersObject parameters, string path)
				: base(parameters, path)
			{
			}

			#endregion

			#region Properties

			public ParametersObject Parameters
			{
				// The cast assumes the node was built from a ParametersObject; any other object
				// throws InvalidCastException.
				get { return (ParametersObject)Object; }
			}

			public override int ImageIndex
			{
				get { return -1; }
			}

			#endregion
		}

		#region Designer fields

		private IContainer components;
		private LayoutControl layoutControl;
		private LayoutControlGroup layoutControlGroupRoot;
		private SimpleButton btnCancel;
		private SimpleButton btnOK;
		private PropertyGridEx propParameters;
		private PathTree tree;
		private LayoutControlItem layoutTreeParameters;
		private LayoutControlItem layoutGridParameters;
		private SplitterItem splParameters;
		private EmptySpaceItem emptySpaceItem1;
		private LayoutControlItem layoutOK;
		private LayoutControlItem layoutCancel;

		#endregion

		public ParametersEditor()
		{
			InitializeComponent();
		}

		#region Form event handlers

		private void OnLoad(object sender, EventArgs e)
		{
			IList<ParametersObject> paramsList = ParametersObject.LoadAllParameters();
			foreach (ParametersObject parameters in paramsList)
			{
				parameters.PrepareForEditing();
				tree.AddObject(parameters, parameters.Name);
			}

			// Shows whichever node is focused after loading; with no sets, the grid stays empty.
			FillDetail();
		}

		private void OnClosing(object sender, FormClosingEventArgs e)
		{
			// Cancel, Esc (the CancelButton) or the close box leave stored values untouched.
			if (DialogResult != DialogResult.OK)
				return;

			// Dump all parameters
			IList<ParametersObject> paramsList = tree.ListObjects<ParametersObject>();
			// All sets are saved before any is applied.
			ParametersObject.SaveAllParameters(paramsList);

			foreach (ParametersObject parameters in paramsList)
				parameters.ApplyParameters();
		}

		private void OnFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			FillDetail();
		}

		#endregion

		#region Private methods

		private void FillDetail()
		{
			// No focus, or a focused node not holding a ParametersObject, gives null, which clears
			// the grid.
			ParametersObject parameters = tree.FocusedObject as ParametersObject;
			if (parameters != null)
				propParameters.SelectedObject = parameters;
			else
				propParameters.SelectedObject = null;
		}

		#endregion

		#region Class overrides

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Designer generated code

		private void InitializeComponent()
		{
			this.layoutControl = new LayoutControl();
			this.btnCancel = new SimpleButton();
			this.btnOK = new SimpleButton();
			this.propParameters = new PropertyGridEx();
			this.tree = new PathTree();
			this.layoutControlGroupRoot = new LayoutControlGroup();
			this.layoutTreeParameters = new LayoutControlItem();
			this.layoutGridParameters = new LayoutControlItem();
			this.splParameters = new SplitterItem();
			this.emptySpaceItem1 = new EmptySpaceItem();
			this.layoutOK = new LayoutControlItem();
			this.layoutCancel = new LayoutControlItem();
			((ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((ISupportInitialize)(this.tree)).BeginInit();
			((ISupportInitialize)(this.layoutControlGroupRoot)).BeginInit();
			((ISupportInitialize)(this.layoutTreeParameters)).BeginInit();
			((ISupportInitialize)(this.layoutGridParameters)).BeginInit();
			((ISupportInitialize)(this.splParameters)).BeginInit();
			((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((ISupportInitialize)(this.layoutOK)).BeginInit();
			((ISupportInitialize)(this.layoutCancel)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl
			// 
			this.layoutControl.Controls.Add(this.btnCancel);
			this.layoutControl.Controls.Add(this.btnOK);
			this.layoutControl.Controls.Add(this.propParameters);
			this.layoutControl.Controls.Add(this.tree);
			this.layoutControl.Dock = DockStyle.Fill;
			this.layoutControl.Location = new Point(0, 0);
			this.layoutControl.Name = "LayoutControl";
			this.layoutControl.Root = this.layoutControlGroupRoot;
			this.layoutControl.Size = new Size(631, 466);
			this.layoutControl.TabIndex = 0;
			this.layoutControl.Text = "layoutControl1";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(144, 432);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(128, 22);
			this.btnCancel.StyleController = this.layoutControl;
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "&Cancel";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(12, 432);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(128, 22);
			this.btnOK.StyleController = this.layoutControl;
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "&OK";
			// 
			// propParameters
			// 
			this.propParameters.Location = new Point(208, 12);
			this.propParameters.Name = "propParameters";
			this.propParameters.SelectedObject = null;
			this.propParameters.SelectedObjects = new object[0];
			this.propParameters.Size = new Size(411, 416);
			this.propParameters.TabIndex = 5;
			// 
			// tree
			// 
			this.tree.AllowDrop = true;
			this.tree.FocusedObject = null;
			this.tree.GroupImageIndex = -1;
			this.tree.Location = new Point(12, 12);
			this.tree.Name = "treeParameters";
			this.tree.ObjectImageIndex = -1;
			this.tree.OptionsBehavior.Editable = false;
			this.tree.OptionsSelection.InvertSelection = true;
			this.tree.OptionsView.ShowColumns = false;
			this.tree.OptionsView.ShowHorzLines = false;
			this.tree.OptionsView.ShowIndicator = false;
			this.tree.OptionsView.ShowVertLines = false;
			this.tree.Size = new Size(184, 416);
			this.tree.TabIndex = 4;
			this.tree.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.OnFocusedNodeChanged);
			// 
			// layoutControlGroupRoot
			// 
			this.layoutControlGroupRoot.CustomizationFormText = "layoutControlGroupRoot";
			this.layoutControlGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroupRoot.GroupBordersVisible = false;
			this.layoutControlGroupRoot.Items.AddRange(new BaseLayoutItem[] {
				this.layoutTreeParameters,
				this.layoutGridParameters,
				this.splParameters,
				this.emptySpaceItem1,
				this.layoutOK,
				this.layoutCancel});
			this.layoutControlGroupRoot.Location = new Point(0, 0);
			this.layoutControlGroupRoot.Name = "layoutControlGroupRoot";
			this.layoutControlGroupRoot.Size = new Size(631, 466);
			this.layoutControlGroupRoot.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroupRoot.Text = "layoutControlGroupRoot";
			this.layoutControlGroupRoot.TextVisible = false;
			// 
			// layoutTreeParameters
			// 
			this.layoutTreeParameters.Control = this.tree;
			this.layoutTreeParameters.CustomizationFormText = "layoutTreeParameters";
			this.layoutTreeParameters.Location = new Point(0, 0);
			this.layoutTreeParameters.Name = "layoutTreeParameters";
			this.layoutTreeParameters.Size = new Size(188, 420);
			this.layoutTreeParameters.Text = "layoutTreeParameters";
			this.layoutTreeParameters.TextSize = new Size(0, 0);
			this.layoutTreeParameters.TextToControlDistance = 0;
			this.layoutTreeParameters.TextVisible = false;
			// 
			// layoutGridParameters
			// 
			this.layoutGridParameters.Control = this.propParameters;
			this.layoutGridParameters.CustomizationFormText = "layoutGridParameters";
			this.layoutGridParameters.Location = new Point(196, 0);
			this.layoutGridParameters.Name = "layoutGridParameters";
			this.layoutGridParameters.Size = new Size(415, 420);
			this.layoutGridParameters.Text = "layoutGridParameters";
			this.layoutGridParameters.TextSize = new Size(0, 0);
			this.layoutGridParameters.TextToControlDistance = 0;
			this.layoutGridParameters.TextVisible = false;
			// 
			// splParameters
			// 
			this.splParameters.AllowHotTrack = true;
			this.splParameters.CustomizationFormText = "splParameters";
			this.splParameters.Location = new Point(188, 0);
			this.splParameters.Name = "splParameters";
			this.splParameters.Size = new Size(8, 420);
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
			this.emptySpaceItem1.Location = new Point(264, 420);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new Size(347, 26);
			this.emptySpaceItem1.Text = "emptySpaceItem1";
			this.emptySpaceItem1.TextSize = new Size(0, 0);
			// 
			// layoutOK
			// 
			this.layoutOK.Control = this.btnOK;
			this.layoutOK.CustomizationFormText = "layoutOK";
			this.layoutOK.Location = new Point(0, 420);
			this.layoutOK.MaxSize = new Size(132, 26);
			this.layoutOK.MinSize = new Size(132, 26);
			this.layoutOK.Name = "layoutOK";
			this.layoutOK.Size = new Size(132, 26);
			this.layoutOK.SizeConstraintsType = SizeConstraintsType.Custom;
			this.layoutOK.Text = "layoutOK";
			this.layoutOK.TextSize = new Size(0, 0);
			this.layoutOK.TextToControlDistance = 0;
			this.layoutOK.TextVisible = false;
			// 
			// layoutCancel
			// 
			this.layoutCancel.Control = this.btnCancel;
			this.layoutCancel.CustomizationFormText = "layoutCancel";
			this.layoutCancel.Location = new Point(132, 420);
			this.layoutCancel.MaxSize = new Size(132, 26);
			this.layoutCancel.MinSize = new Size(132, 26);
			this.layoutCancel.Name = "layoutCancel";
			this.layoutCancel.Size = new Size(132, 26);
			this.layoutCancel.SizeConstraintsType = SizeConstraintsType.Custom;
			this.layoutCancel.Text = "layoutCancel";
			this.layoutCancel.TextSize = new Size(0, 0);
			this.layoutCancel.TextToControlDistance = 0;
			this.layoutCancel.TextVisible = false;
			// 
			// ParametersEditor
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(631, 466);
			this.Controls.Add(this.layoutControl);
			this.MinimizeBox = false;
			this.Name = "ParametersEditor";
			this.Opacity = 0.9;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "ParametersEditor";
			this.Load += new EventHandler(this.OnLoad);
			this.FormClosing += new FormClosingEventHandler(this.OnClosing);
			((ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((ISupportInitialize)(this.tree)).EndInit();
			((ISupportInitialize)(this.layoutControlGroupRoot)).EndInit();
			((ISupportInitialize)(this.layoutTreeParameters)).EndInit();
			((ISupportInitialize)(this.layoutGridParameters)).EndInit();
			((ISupportInitialize)(this.splParameters)).EndInit();
			((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((ISupportInitialize)(this.layoutOK)).EndInit();
			((ISupportInitialize)(this.layoutCancel)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
