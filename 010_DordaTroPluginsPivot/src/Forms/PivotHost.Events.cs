/*
 * Event handlers and overrides for the pivot host frame. They copy pivot cells to the clipboard
 * with or without field headers, and export the pivot grid or the details grid to Excel in a
 * folder under the user's documents directory. Pivot, settings, editor and field changes mark the
 * document unsaved. The details toggle stores its state in pivotProperties and reloads through
 * LoadData, and refresh clears the details grid before the same reload. The three copy handlers
 * share one grid-wide clipboard option, so each sets it before copying.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Diagnostics;

using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;

using DordaTro.Common;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DevExpress.XtraPivotGrid;

namespace DordaTro.Plugins.Pivot.Forms
{
    public partial class PivotHost : BaseFrame
    {
        public override void UpdateParameters()
        {
            base.UpdateParameters();
            // Runs after the base update so the frame's own parameter setup comes last.
            InitializeParameters();
        }

        void CopyWithoutFieldValues(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (new WaitCursor())
            {
                // The option stays set on the grid after the copy, so every copy handler sets it
                // explicitly instead of relying on the previous value.
                pivotGrid.OptionsBehavior.CopyToClipboardWithFieldValues = false;
                pivotGrid.Cells.CopySelectionToClipboard();
            }
        }

        void CopyWithFieldValues(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (new WaitCursor())
            {
                pivotGrid.OptionsBehavior.CopyToClipboardWithFieldValues = true;
                pivotGrid.Cells.CopySelectionToClipboard();
            }
        }

        void OnCopyAllClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (new WaitCursor())
            {
                pivotGrid.OptionsBehavior.CopyToClipboardWithFieldValues = false;

                // The user's multi-selection is saved here because assigning Selection below
                // replaces it.
                List<Point> points = new List<Point>();
                points.AddRange(pivotGrid.Cells.MultiSelection.SelectedCells);

                // Spans every cell from the origin, e.g. 5 columns and 3 rows gives Rectangle(0,
                // 0, 5, 3).
                pivotGrid.Cells.Selection = new Rectangle(0, 0, pivotGrid.Cells.ColumnCount, pivotGrid.Cells.RowCount);
                pivotGrid.Cells.CopySelectionToClipboard();

                // Restores the saved cells so copying everything leaves the visible selection
                // unchanged.
                pivotGrid.Cells.MultiSelection.SetSelection(points.ToArray());
            } // using (new WaitCursor())
        }

        void ExportToExcel(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string path;

            path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // If the personal folder is missing, an error is shown and nothing is exported.
            if (!Directory.Exists(path))
            {
                InfoBox.Show(this, Solution.ProgramName, "Cannot determine documents directory", "Cannot determine directory for documents.", InfoBoxIcon.Error, InfoBoxButtons.OK);
                return;
            }

            path = Path.Combine(path, "SQL Pythia");
            // Exports go into a "SQL Pythia" subfolder, passed to ForceDirectories before any file
            // is written there.
            Utils.ForceDirectories(path);

            string ext = exportToOldExcel ? "xls" : "xlsx";

            // The timestamp only has second precision, so two exports in the same second produce
            // the same name; the result is passed through GetUniqueFileName below.
            string fileName = string.Format("SqlPythia_Pivot_{0:yyyyMMdd_HHmmss}.{1}", DateTime.Now, ext);

            fileName = Path.Combine(path, fileName);
            fileName = Utils.GetUniqueFileName(fileName);

            // The same flag picks both the extension and the writer, so the two always match.
            if (exportToOldExcel)
                pivotGrid.ExportToXls(fileName);
            else
                pivotGrid.ExportToXlsx(fileName);

            try
            {
                // Opens the exported file with its associated program; if that fails, the file
                // stays on disk and only an error is shown.
                Process.Start(fileName);
            }
            catch (Exception X)
            {
                InfoBox.Show(this, Solution.ProgramName, "Cannot open Excel file.", string.Format("Cannot open file \"{0}\": {1}.", fileName, X.Message), InfoBoxIcon.Error, InfoBoxButtons.OK);
            }
        }

        public override string OpenSaveFilter
        {
            get
            {
                return "Pivot files (*.pythiapivot)|*.pythiapivot|All files (*.*)|*.*";
            }
        }

        public override string OpenSaveDefaultExtension
        {
            get
            {
                return "pythiapivot";
            }
        }

        void OnPivotChanged(object sender, EventArgs e)
        {
            // Any of these change events makes the frame report unsaved changes.
            IsSaved = false;
        }

        void OnSettingsChanged(object sender, EventArgs e)
        {
            IsSaved = false;
        }

        void OnEditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            IsSaved = false;
        }

        void OnFieldChanged(object sender, EventArgs e)
        {
            IsSaved = false;
        }

        void OnPopulateDetailsClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The toggle's Down state is stored before reloading so LoadData sees the new setting.
            pivotProperties.PopulateDetails = btnDetailsPopulateDetails.Down;
            LoadData();
        }

        void RefreshGrid(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The data source and columns are cleared first so columns from the previous result
            // are not kept after the reload.
            gridDetails.DataSource = null;
            viewDetails.Columns.Clear();
            LoadData();
        }

        /// <summary>
        /// Same steps as ExportToExcel, but writes the details grid instead of the pivot grid.
        /// </summary>
        void ExportGridToExcel(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string path;

            path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (!Directory.Exists(path))
            {
                InfoBox.Show(this, Solution.ProgramName, "Cannot determine documents directory", "Cannot determine directory for documents.", InfoBoxIcon.Error, InfoBoxButtons.OK);
                return;
            }

            path = Path.Combine(path, "SQL Pythia");
            Utils.ForceDirectories(path);

            string ext = exportToOldExcel ? "xls" : "xlsx";

            string fileName = string.Format("SqlPythia_Pivot_{0:yyyyMMdd_HHmmss}.{1}", DateTime.Now, ext);

            fileName = Path.Combine(path, fileName);
            fileName = Utils.GetUniqueFileName(fileName);

            if (exportToOldExcel)
                gridDetails.ExportToXls(fileName);
            else
                gridDetails.ExportToXlsx(fileName);

            try
            {
                Process.Start(fileName);
            }
            catch (Exception X)
            {
                InfoBox.Show(this, Solution.ProgramName, "Cannot open Excel file.", string.Format("Cannot open file \"{0}\": {1}.", fileName, X.Message), InfoBoxIcon.Error, InfoBoxButtons.OK);
            }
        }

        public override bool ShowHelp()
        {
            HelpUtils.ShowHelp(this, "PivotEditor.htm");
            // Returning true reports that help was shown for this frame.
            return true;
        }

        void SyncEmbeddedNavigator(object sender, EventArgs e)
        {
            // Copies the navigator setting to the split child grid so both halves show the same
            // navigator state.
            gridDetailsSplitContainer.SplitChildGrid.UseEmbeddedNavigator = gridDetails.UseEmbeddedNavigator;
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not when called with disposing
            // false.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
