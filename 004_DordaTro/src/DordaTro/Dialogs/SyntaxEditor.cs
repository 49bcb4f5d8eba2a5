/*
 * A dialog form that lets the user edit text in a syntax-highlighting editor control bound to a
 * SyntaxDocument, then closes through OK or Cancel. Callers set SyntaxDefinition, MemoText and an
 * optional Caption, show the form, and read MemoText back afterwards. The constructor builds the
 * controls first and then rebinds the G, F and H key actions to open go-to-line, find and replace
 * dialogs. Print preview exports the active view as RTF.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Alsing.Windows.Forms;
using Alsing.SourceCode;
using Alsing.SourceCode.SyntaxDocumentParsers;
using Alsing.Windows.Forms.SyntaxBox;
using DordaTro.Common;
using DordaTro.Dialogs.SyntaxEditorDialogs;

namespace DordaTro.Dialogs
{
	public class SyntaxEditor : BaseForm
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private EditorControl Memo;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraLayout.LayoutControlItem layoutMemo;
		private DevExpress.XtraLayout.LayoutControlItem layoutOK;
		private DevExpress.XtraLayout.LayoutControlItem layoutCancel;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraEditors.SimpleButton btnPrintPreview;
		private DevExpress.XtraLayout.LayoutControlItem layoutPrintPreview;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
		private DevExpress.XtraEditors.LabelControl lblCaption;
		private DevExpress.XtraLayout.LayoutControlItem layoutCaption;
		private SyntaxDocument doc;

		public SyntaxEditor()
		{
			// This must run first, because EnableHotkeys uses Memo, which is created here.
			InitializeComponent();
			EnableHotkeys();
		}

		public SyntaxDefinition SyntaxDefinition
		{
			get
			{
				// The syntax definition lives in the document's parser, and setting it
				// reinitialises that parser.
				return doc.Parser.SyntaxDefinition;
			}
			set
			{
				doc.Parser.Init(value);
			}
		}

		private void EnableHotkeys()
		{
			// Replaces gutter image slot 1 with the embedded bookmark picture.
			Memo.GutterIcons.Images[1] = Utils.GetEmbeddedResourceImage(System.Reflection.Assembly.GetExecutingAssembly(),
				"Images.bookmark_17.png");

			// The existing actions for these keys are removed so that the handlers added below are
			// the only bindings for them.
			Memo.RemoveKeyboardAction(Keys.G, false, true, false);
			Memo.RemoveKeyboardAction(Keys.F, false, true, false);
			Memo.RemoveKeyboardAction(Keys.H, false, true, false);

			KeyboardAction act = new KeyboardAction(Keys.G, false, true, false, true, LineNumberAction);
			Memo.KeyboardActions.Add(act);

			act = new KeyboardAction(Keys.F, false, true, false, true, FindAction);
			Memo.KeyboardActions.Add(act);

			act = new KeyboardAction(Keys.H, false, true, false, true, ReplaceAction);
			Memo.KeyboardActions.Add(act);

			Memo.GutterMarginColor = this.BackColor;
		}

		public string MemoText
		{
			get
			{
				return doc.Text;
			}
			set
			{
				this.doc.Text = value;
				// Collapsing the selection to offset 0 leaves the caret at the start of the new
				// text with nothing selected.
				Memo.Selection.SelStart = 0;

				Memo.Selection.SelLength = 0;
				Memo.Selection.MakeSelection();
			}
		}

		public string Caption
		{
			get
			{
				// Returns null while the label is hidden, even if it still holds text.
				if(!lblCaption.Visible)
					return null;

				return lblCaption.Text;
			}
			set
			{
				lblCaption.Text = Utils.NonNullString(value);
				// A null or empty caption hides the whole caption row, while the label text is
				// kept non-null.
				layoutCaption.Visibility = string.IsNullOrEmpty(value) ? LayoutVisibility.Never :
					LayoutVisibility.Always;
			}
		}

		private void btnPrintPreview_Click(object sender, EventArgs e)
		{
			// Export works only on an EditViewControl, so any other view type makes the click do
			// nothing.
			EditViewControl view = Memo.ActiveViewControl as EditViewControl;
			if(view == null)
				return;

			Printing.PrintRtfText(this, view.ExportToRTF(false));
		}

		void ReplaceAction(object sender, KeyboardActionEventArgs e)
		{
			ShowFindDialog(true);
		}

		void FindAction(object sender, KeyboardActionEventArgs e)
		{
			ShowFindDialog(false);
		}

		void LineNumberAction(object sender, KeyboardActionEventArgs e)
		{
			ShowGotoLineDialog();
		}

		public void ShowFindDialog(bool replace)
		{
			if(Memo.ActiveViewControl == null)
				return;

			Form formThis = FindForm();
			if(formThis == null)
				return;

			// The search text starts as the selection, or the word under the caret when the
			// selection is empty.
			string strInitText = null;
			EditViewControl view = (Memo.ActiveViewControl as EditViewControl);
			if(view != null)
			{
				if(view.Selection != null)
					strInitText = view.Selection.Text;

				if(string.IsNullOrEmpty(strInitText))
				{
					if(view.Caret != null && view.Caret.CurrentWord != null)
						strInitText = view.Caret.CurrentWord.Text;
				}
			}

			EditorFindReplaceForm dlg = new EditorFindReplaceForm(view, strInitText, replace);
			Point pt = Memo.PointToScreen(new Point(0, 0));
			// Centres the dialog over the editor, for example (528 - 400) / 2 = 64; when the
			// dialog is wider, the offset is clamped to 0 so it aligns with the editor's left
			// edge.
			dlg.Left = pt.X + Math.Max((Memo.ClientWidth - dlg.Width) / 2, 0);
			dlg.Top = pt.Y + Math.Max((Memo.ClientHeight - dlg.Height) / 2, 0);

			// Shown modeless with this form as owner, so editing can continue while it is open.
			dlg.Show(this);
		}

		public void ShowGotoLineDialog()
		{
			EditViewControl view = (Memo.ActiveViewControl as EditViewControl);
			if(view == null)
				return;

			// Go-to-line is modal and is disposed as soon as it closes.
			using(EditorGotoLineForm dlg = new EditorGotoLineForm(view))
				dlg.ShowDialog(this);
		}

		protected override void Dispose( bool disposing )
		{
			// components owns the SyntaxDocument, so it is disposed here together with the form.
			if(disposing && (components != null)) components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.lblCaption = new DevExpress.XtraEditors.LabelControl();
			this.btnPrintPreview = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.doc = new Alsing.SourceCode.SyntaxDocument(this.components);
			this.Memo = new DordaTro.Dialogs.EditorControl();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutMemo = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutOK = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutCancel = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutPrintPreview = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutCaption = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutMemo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutOK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutPrintPreview)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutCaption)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.lblCaption);
			this.layoutControl1.Controls.Add(this.btnPrintPreview);
			this.layoutControl1.Controls.Add(this.btnCancel);
			this.layoutControl1.Controls.Add(this.btnOK);
			this.layoutControl1.Controls.Add(this.Memo);
			this.layoutControl1.Dock = DockStyle.Fill;
			this.layoutControl1.Location = new Point(0, 0);
			this.layoutControl1.Name = "LayoutRoot";
			this.layoutControl1.Root = this.Root;
			this.layoutControl1.Size = new Size(552, 347);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// lblCaption
			// 
			this.lblCaption.AllowHtmlString = true;
			this.lblCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblCaption.Location = new Point(12, 12);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new Size(528, 14);
			this.lblCaption.StyleController = this.layoutControl1;
			this.lblCaption.TabIndex = 9;
			this.lblCaption.Text = "Caption";
			this.lblCaption.Visible = false;
			// 
			// btnPrintPreview
			// 
			this.btnPrintPreview.Image = DialogResources.preview_32;
			this.btnPrintPreview.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnPrintPreview.Location = new Point(12, 300);
			this.btnPrintPreview.Name = "btnPrintPreview";
			this.btnPrintPreview.Size = new Size(35, 35);
			this.btnPrintPreview.StyleController = this.layoutControl1;
			this.btnPrintPreview.TabIndex = 8;
			this.btnPrintPreview.Text = " ";
			{ DevExpress.Utils.SuperToolTip superTip = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem = new DevExpress.Utils.ToolTipItem();
			toolTipTitleItem.Text = "Print preview";
			toolTipItem.LeftIndent = 6;
			toolTipItem.Text = "Print preview, print or export to PDF and other formats.";
			superTip.Items.Add(toolTipTitleItem);
			superTip.Items.Add(toolTipItem);
			this.btnPrintPreview.SuperTip = superTip; }
			this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new Point(232, 300);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(139, 35);
			this.btnCancel.StyleController = this.layoutControl1;
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "&Cancel";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new Point(89, 300);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(139, 35);
			this.btnOK.StyleController = this.layoutControl1;
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "&OK";
			// 
			// doc
			// 
			this.doc.Lines = new string[]
				{
					""
				};
			this.doc.Modified = false;
			this.doc.UndoStep = 0;
			this.doc.MaxUndoBufferSize = 1000;
			// 
			// Memo
			// 
			this.Memo.ActiveView = Alsing.Windows.Forms.ActiveView.BottomRight;
			this.Memo.AutoListPosition = null;
			this.Memo.AutoListSelectedText = "a123";
			this.Memo.AutoListVisible = false;
			this.Memo.BackColor = System.Drawing.Color.White;
			this.Memo.BorderStyle = Alsing.Windows.Forms.BorderStyle.None;
			this.Memo.CopyAsRTF = false;
			this.Memo.Document = this.doc;
			this.Memo.FontName = "Courier new";
			this.Memo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Memo.InfoTipCount = 1;
			this.Memo.InfoTipPosition = null;
			this.Memo.InfoTipSelectedIndex = 1;
			this.Memo.InfoTipVisible = false;
			this.Memo.LockCursorUpdate = false;
			this.Memo.Location = new Point(12, 30);
			this.Memo.Name = "Memo";
			this.Memo.ShowScopeIndicator = false;
			this.Memo.SmoothScroll = false;
			this.Memo.Size = new Size(528, 266);
			this.Memo.SplitviewH = -4;
			this.Memo.SplitviewV = -4;
			this.Memo.TabGuideColor = System.Drawing.Color.FromArgb(((System.Byte)(233)), ((System.Byte)(233)), ((System.Byte)(233)));
			this.Memo.TabIndex = 4;
			this.Memo.WhitespaceColor = System.Drawing.SystemColors.ControlDark;
			// 
			// Root
			// 
			this.Root.CustomizationFormText = "Root";
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
				{
					this.layoutMemo,
					this.layoutOK,
					this.layoutCancel,
					this.emptySpaceItem2,
					this.layoutPrintPreview,
					this.emptySpaceItem3,
					this.layoutCaption});
			this.Root.Location = new Point(0, 0);
			this.Root.Name = "Root";
			this.Root.Size = new Size(552, 347);
			this.Root.Text = "Root";
			this.Root.TextVisible = false;
			// 
			// layoutMemo
			// 
			this.layoutMemo.Control = this.Memo;
			this.layoutMemo.CustomizationFormText = "layoutMemo";
			this.layoutMemo.Location = new Point(0, 18);
			this.layoutMemo.Name = "layoutMemo";
			this.layoutMemo.Size = new Size(532, 270);
			this.layoutMemo.Text = "layoutMemo";
			this.layoutMemo.TextSize = new Size(0, 0);
			this.layoutMemo.TextToControlDistance = 0;
			this.layoutMemo.TextVisible = false;
			// 
			// layoutOK
			// 
			this.layoutOK.Control = this.btnOK;
			this.layoutOK.CustomizationFormText = "layoutOK";
			this.layoutOK.Location = new Point(77, 288);
			this.layoutOK.MaxSize = new Size(143, 39);
			this.layoutOK.MinSize = new Size(143, 39);
			this.layoutOK.Name = "layoutOK";
			this.layoutOK.Size = new Size(143, 39);
			this.layoutOK.SizeConstraintsType = SizeConstraintsType.Custom;
			this.layoutOK.Text = "layoutOK";
			this.layoutOK.TextSize = new Size(0, 0);
			this.layoutOK.TextToControlDistance = 0;
			this.layoutOK.TextVisible = false;
			// 
			// layoutCancel
			// 
			this.layoutCancel.Control = this.btnCancel;
			this.layoutCancel.CustomizationFormText = "layoutControlItem3";
			this.layoutCancel.Location = new Point(220, 288);
			this.layoutCancel.MaxSize = new Size(143, 39);
			this.layoutCancel.MinSize = new Size(143, 39);
			this.layoutCancel.Name = "layoutCancel";
			this.layoutCancel.Size = new Size(143, 39);
			this.layoutCancel.SizeConstraintsType = SizeConstraintsType.Custom;
			this.layoutCancel.Text = "layoutCancel";
			this.layoutCancel.TextSize = new Size(0, 0);
			this.layoutCancel.TextToControlDistance = 0;
			this.layoutCancel.TextVisible = false;
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
			this.emptySpaceItem2.Location = new Point(363, 288);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new Size(169, 39);
			this.emptySpaceItem2.Text = "emptySpaceItem2";
			this.emptySpaceItem2.TextSize = new Size(0, 0);
			// 
			// layoutPrintPreview
			// 
			this.layoutPrintPreview.Control = this.btnPrintPreview;
			this.layoutPrintPreview.CustomizationFormText = "layoutPrintPreview";
			this.layoutPrintPreview.Location = new Point(0, 288);
			this.layoutPrintPreview.MaxSize = new Size(39, 39);
			this.layoutPrintPreview.MinSize = new Size(39, 39);
			this.layoutPrintPreview.Name = "layoutPrintPreview";
			this.layoutPrintPreview.Size = new Size(39, 39);
			this.layoutPrintPreview.SizeConstraintsType = SizeConstraintsType.Custom;
			this.layoutPrintPreview.Text = "layoutPrintPreview";
			this.layoutPrintPreview.TextSize = new Size(0, 0);
			this.layoutPrintPreview.TextToControlDistance = 0;
			this.layoutPrintPreview.TextVisible = false;
			// 
			// emptySpaceItem3
			// 
			this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
			this.emptySpaceItem3.Location = new Point(39, 288);
			this.emptySpaceItem3.MaxSize = new Size(38, 39);
			this.emptySpaceItem3.MinSize = new Size(38, 39);
			this.emptySpaceItem3.Name = "emptySpaceItem3";
			this.emptySpaceItem3.Size = new Size(38, 39);
			this.emptySpaceItem3.SizeConstraintsType = SizeConstraintsType.Custom;
			this.emptySpaceItem3.Text = "emptySpaceItem3";
			this.emptySpaceItem3.TextSize = new Size(0, 0);
			// 
			// layoutCaption
			// 
			this.layoutCaption.Control = this.lblCaption;
			this.layoutCaption.CustomizationFormText = "layoutCaption";
			this.layoutCaption.Location = new Point(0, 0);
			this.layoutCaption.Name = "layoutCaption";
			this.layoutCaption.Size = new Size(532, 18);
			this.layoutCaption.Text = "layoutCaption";
			this.layoutCaption.TextSize = new Size(0, 0);
			this.layoutCaption.TextToControlDistance = 0;
			this.layoutCaption.TextVisible = false;
			this.layoutCaption.Visibility = LayoutVisibility.Never;
			// 
			// SyntaxEditor
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(552, 347);
			this.Controls.Add(this.layoutControl1);
			this.MinimizeBox = false;
			this.Name = "SyntaxEditor";
			this.Opacity = 0.9;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Editor";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutMemo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutOK)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutPrintPreview)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutCaption)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
