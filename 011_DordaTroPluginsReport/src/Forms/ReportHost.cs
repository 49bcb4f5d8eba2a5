/*
 * Hosts a DevExpress report designer inside a frame and handles opening and saving .pythiareport
 * files, tracking unsaved changes and binding data. Open and Save As go through file dialogs and
 * then put back the design panel's FileName, so the panel keeps the frame's name rather than the
 * path just loaded or written. ProjectFileNameChanged copies the frame's FileName into the panel.
 * DataSourceChanged rebinds d34Yh5aab to a new DataViewWrapper whenever _DataView is no longer the
 * view it wraps.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DordaTro.Common;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;

namespace DordaTro.Plugins.Report.Forms
{

    public partial class ReportHost : BaseFrame
    {
        #region Events

        private void ReportDesignPanel_ReportStateChanged(object sender, ReportStateEventArgs e)
        {
            // Only ReportState.Changed is acted on; any other state leaves IsSaved as it is.
            switch (e.ReportState)
            {
                case ReportState.Changed:
                    IsSaved = false;
                    break;
            }
        }

        #endregion

        #region BaseEditor category realization

        public override string OpenSaveFilter
        {
            get
            {
                // Entries alternate display text and pattern, separated by the pipe character.
                return
                    "Pythia Report files (*.pythiareport)|*.pythiareport|" +
                    "All files (*.*)|*.*";
            }
        }

        public override string OpenSaveDefaultExtension
        {
            get { return "pythiareport"; }
        }

        private void OpenFileItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string fileName = null;

            using (OpenFileDialog openDial = CreateOpenFileDialog())
            {
                // Cancelling returns before InitializeFrame runs, so the current report is left
                // untouched.
                if (openDial.ShowDialog(this) != DialogResult.OK)
                    return;

                fileName = openDial.FileName;
            }

            InitializeFrame((ProjectFile)null);

            // The finally block restores this name even if LoadFromFile throws. Errors from
            // loading are not caught here, unlike in saving.
            string lastReportName = ReportDesignPanel.FileName;
            try
            {
                // load report file
                LoadFromFile(fileName, false);
            }
            finally
            {
                ReportDesignPanel.FileName = lastReportName;
            }

        }

        private void SaveFileItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                string fileName = null;

                using (SaveFileDialog saveDial = CreateSaveFileDialog())
                {
                    if (saveDial.ShowDialog(this) != DialogResult.OK)
                        return;

                    fileName = saveDial.FileName;
                }

                string lastReportName = ReportDesignPanel.FileName;
                try
                {
                    // save file
                    SaveToFile(fileName, false);
                }
                finally
                {
                    ReportDesignPanel.FileName = lastReportName;
                }

            }
            catch (Exception err)
            {
                // A failure from the dialog, SaveToFile or the name restore ends up here, and only
                // the exception message is shown.
                InfoBox.Show(this, "Error", "Can not save report.", err.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
            }
        }

        public override void ProjectFileNameChanged()
        {
            base.ProjectFileNameChanged();
            // Runs after the base update so the designer picks up the frame's new FileName.
            ReportDesignPanel.FileName = FileName;
        }

        /// <summary>
        /// Handler for data source changed - set new data source to report 
        /// </summary>
        public override void DataSourceChanged()
        {
            base.DataSourceChanged();

            // if data source is not specified
            if (d34Yh5aab == null)
                return;

            // A null data source or one of any other type leaves the binding unchanged.
            DataViewWrapper wrapper = d34Yh5aab.DataSource as DataViewWrapper;

            // if wrapper is not exist
            if (wrapper == null)
                return;

            CheckDataView();

            // if data view is equal
            if (wrapper.DataView == _DataView)
                return;

            wrapper = new DataViewWrapper(_DataView);
            d34Yh5aab.DataSource = wrapper;
        }

        #endregion

        public override bool ShowHelp()
        {
            HelpUtils.ShowHelp(this, "ReportEditor.htm");
            return true;
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check lets Dispose run even when this field was never set.
                if (K9sTu3JRH != null)
                {
                    K9sTu3JRH.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }

}
