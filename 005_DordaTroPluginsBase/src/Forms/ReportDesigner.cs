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

			this.Project = this.FileToEdit.Project;
			this.Project.New += new BaseProject.NewEventHandler( Project_New );
			// A new file has nothing to load yet and keeps the default window caption.
			if( !this.FileToEdit.IsNewFile ) {
				this.Project.Load();
				this.Text = ( Solution.ProgramName + " - " + this.FileToEdit.DisplayName );
			}

			this.InitializeDataSources();


		}


		/// <summary>
		/// The project is released only when the user did not pick Cancel in the unsaved-changes
		/// prompt, so a cancelled close leaves it held.
		/// </summary>
		protected override void OnClosing( CancelEventArgs e ) {
			if( this.CanExitWithoutSaving() )
				this.Project.Released();
		}


		#endregion
		//----------------------------------------------------------------------




		//----------------------------------------------------------------------
		#region Project


		protected BaseProject Project { get; private set; }


		protected override bool CanExitWithoutSaving() {

			var changed = this.Project.IsChanged;
			// With nothing changed no prompt is shown and the base class decides.
			if( !changed )
				return base.CanExitWithoutSaving();

			var dr = ( DialogResult )InfoBox.Show( this, Resources.UnsavedChangesStillExistFile,
				Resources.SavingUnavailable, Resources.SaveChangesToFileDisplayName.
				TrimEnd( '.' ) + "?", DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon.WARNING,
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
			if( this.Project.IsChanged )
				this.Project.Save();
		}


		#endregion
		//----------------------------------------------------------------------


	}
}
