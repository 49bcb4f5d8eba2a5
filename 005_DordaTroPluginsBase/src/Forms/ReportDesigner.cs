using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;

using DordaTro.Common;

using DordaTro.Plugins.Base.Properties;
using DordaTro.Dialogs;

namespace DordaTro.Plugins.Base.Forms
{
	public partial class ReportDesigner :
		BaseRibbonForm {


		//----------------------------------------------------------------------
		#region Init / Load / Destroy


		public ReportDesigner() {

			this.InitializeComponent();

		}


		/// <summary>
		/// The caller sets the file and opens the report before showing the form, so the caption is
		/// set here.
		/// </summary>
		private void ReportDesignerLoad( object sender, EventArgs e ) {
			// Without a file (a template being edited) the default window caption stays.
			if( this.ProjectFile != null ) {
				this.Text = ( Solution.ProgramName + " - " + this.ProjectFile.Name );
			}
		}


		/// <summary>
		/// Cancel in the unsaved-changes prompt keeps the window open, so the report is released
		/// (ReportDesignerFormClosed) only for a close the user let through.
		/// </summary>
		protected override void OnClosing( CancelEventArgs e ) {
			if( !this.CanExitWithoutSaving() )
				e.Cancel = true;
			base.OnClosing( e );
		}


		/// <summary>
		/// Runs only for a close that was not cancelled: the design panel lets the report go; the
		/// caller disposes it.
		/// </summary>
		private void ReportDesignerFormClosed( object sender, FormClosedEventArgs e ) {
			this.xrDesignPanel.CloseReport();
		}


		/// <summary>
		/// Save works on the design panel's report; with none open there is nothing to save.
		/// </summary>
		private void DocumentManagerActiveDocumentChanged( object sender, DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs e ) {
			this.bbSave.Enabled = this.xrDesignPanel.Report != null;
		}


		#endregion
		//----------------------------------------------------------------------




		//----------------------------------------------------------------------
		#region Project


		/// <summary>The project file the designed report was made for.</summary>
		public BaseProjectFile ProjectFile { get; set; }


		public void OpenReport( XtraReport report ) {
			this.xrDesignPanel.OpenReport( report );
		}


		protected bool CanExitWithoutSaving() {

			var changed = this.xrDesignPanel.ReportState == ReportState.Changed;
			// With nothing changed no prompt is shown.
			if( !changed )
				return true;

			var dr = ( DialogResult )InfoBox.Show( this, Resources.UnsavedChangesStillExistFile,
				Resources.SavingUnavailable, Resources.SaveChangesToFileDisplayName.
				TrimEnd( '.' ) + "?", DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon.Warning,
				DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons.YesNoCancel );

			// Yes saves before closing, No closes and drops the changes, and Cancel returns false
			// so the caller keeps the window open.
			switch( dr ) {
			case DialogResult.Yes:
				this.SaveChangesToFile();
				break;
			case DialogResult.Cancel:
				return false;
			}
			return true;
		}


		/// <summary>
		/// Does nothing when the project has no unsaved changes.
		/// </summary>
		private void SaveChangesToFile() {
			if( this.xrDesignPanel.ReportState == ReportState.Changed )
				this.xrDesignPanel.SaveReport();
		}


		private void bbSave_ItemClick( object sender, ItemClickEventArgs e ) {
			this.xrDesignPanel.SaveReport();
		}


		#endregion
		//----------------------------------------------------------------------


	}
}
