/*
 * Adds the cell display, editing, copying and Excel export behaviour of the Grid control. The
 * export writes into a folder under the user's documents and then opens the file. The display
 * handlers show null cells as a yellow "NULL" and binary cells as a short "BLOB" label with a
 * detected MIME type. The editor handlers pick an editor per cell from the runtime type of its
 * value and open dialogs for blobs and long text. The copy commands pick the focused view,
 * temporarily change its options, make sure something is selected, and restore the options
 * afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DordaTro.Common;
using DordaTro.Dialogs;
using InfoBoxDialogs = DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.Plugins.Base;
using DPoint=System.Drawing.Point;
using DRectangle=System.Drawing.Rectangle;

namespace DordaTro.Plugins.Grid.Forms
{
  public partial class Grid : XtraUserControl
  {
    private void ExportToExcel(object sender, ItemClickEventArgs e)
    {
      // HasSelectedCells treats a null array the same as an empty one.
      string documentsDirectory;
      // All copy handlers temporarily switch off column headers and restore the previous setting
      // in finally, even if copying throws.
      string outputFile;
      // With nothing selected, the focused row or cell is selected first so that CopyToClipboard
      // has something to copy.
      documentsDirectory = Environment.GetFolderPath (Environment.SpecialFolder.Personal);
      // Forces row selection only for the copy, then restores the user's selection mode.
      if (!Directory.Exists (documentsDirectory)) {
        // Notifies only on a real change, so setting the same value twice raises no event.
        InfoBox.Show (this, Solution.ProgramName, "Cannot determine documents directory",
          "Cannot determine directory for documents.",
          InfoBoxDialogs.InfoBoxIcon.Error);
        return;
      }
      // Exports go into a "SQL Pythia" subfolder of the documents folder, which is created when
      // missing.
      documentsDirectory = Path.Combine (documentsDirectory, "SQL Pythia");
      Utils.ForceDirectories (documentsDirectory);
      // The name carries the current local time in yyyyMMdd_HHmmss form, and the extension follows
      // isUpdating: "xls" for the XML export and "xlsx" otherwise.
      outputFile = String.Format ("SqlPythia_Grid_{0:yyyyMMdd_HHmmss}.{1}",
        DateTime.Now, isUpdating ? "xls" : "xlsx");
      outputFile = Path.Combine (documentsDirectory, outputFile);
      outputFile = Utils.GetUniqueFileName (outputFile);
      
      // When isUpdating is true, the workbook comes from ExcelXmlExport with format rules applied.
      // Otherwise the grid's own XLSX export writes it.
      if (isUpdating) {
        ExcelXmlExport (DataGrid, outputFile);
      } else {
        DataGrid.ExportToXlsx (outputFile);
      }

      // Only opening the file is guarded here: if it cannot be opened, the user gets an error box
      // but the file stays on disk.
      try {
        Utils.StartBrowseProcess (outputFile, false, true);
      } catch (Exception ex) {
        InfoBox.Show (this, Solution.ProgramName,
          "Cannot open Excel file.",
          String.Format ("Cannot open file \"{0}\": {1}.", outputFile, ex.Message),
          InfoBoxDialogs.InfoBoxIcon.Error);
      }
    }

    /// <summary>
    /// Backs the unsaved-changes flag of the control; isModifiedChangedHandler is the event
    /// delegate, and it is null while nobody has subscribed.
    /// </summary>
    public bool IsModified
    {
      get {
        return modified;
      }
      set {
        if (modified == value) return;
        modified = value;
        if(isModifiedChangedHandler != null)
          isModifiedChangedHandler (this, EventArgs.Empty);
      }
    }

    private void OnPropertyValueChanged (object sender, PropertyGridEx.PropertyValueChangedEventArgs e)
    {
      // Any edit in the settings property grid counts as an unsaved change.
      IsModified = true;
    }

    void OnShowingEditor (object sender, CancelEventArgs e)
    {
      GridView view = sender as GridView;
      if (view == null) return;
      // With no focused column the type is null, so in read-only mode the editor is always
      // cancelled.
      Type memberType = view.FocusedColumn != null ? view.FocusedColumn.ColumnType : null;
      // Blob and string cells open their editor even in read-only mode, so long values can still
      // be viewed through the button editors.
      if (memberType == typeof (byte[]) || memberType == typeof (string)) {
        // edit read-only blobs
      } else if (this.ReadOnly) {
        e.Cancel = true;
      }
    }

    private static string GetBlobDisplayText (byte[] blob)
    {
      // The label is "BLOB: " plus the detected MIME type, or just "BLOB" when no type is found.
      string mimeType = WinAPI.FindMimeFromData (blob);
      return null != mimeType ? ("BLOB: " + mimeType) : ("BLOB");
    }

    void OnCustomColumnDisplayText (object sender, CustomColumnDisplayTextEventArgs e)
    {
      // Null and DBNull both show as the text "NULL"; values that are not byte arrays keep the
      // grid's default text.
      if (e.Value == null || e.Value == DBNull.Value) {
        e.DisplayText = "NULL";
        return;
      }
      if (!(e.Value is byte[])) {
        return;
      }

      e.DisplayText = GetBlobDisplayText ((byte[]) e.Value);
    }

    void OnRowCellCustomDraw (object sender, RowCellCustomDrawEventArgs e)
    {
      // Null cells get a light yellow background and grey text so they stand apart from an empty
      // string.
      if (e.CellValue == null || e.CellValue == DBNull.Value) {
        e.Appearance.BackColor = Color.LightYellow;
        e.Appearance.ForeColor = SystemColors.GrayText;
        e.DisplayText = "NULL";
        return;
      }
      if (!(e.CellValue is byte[])) {
        return;
      }

      // Blob cells are drawn in the shared Arial Unicode font and in grey, to mark them as a label
      // rather than data.
      e.Appearance.ApplyFontAndStyle (ArialUnicodeFont);
      e.Appearance.ForeColor = Color.Gray;
      e.DisplayText = GetBlobDisplayText ((byte[]) e.CellValue);
    }

    void OnCustomRowCellEdit (object sender, CustomRowCellEditEventArgs e)
    {
      // Null and DBNull cells keep the column's default editor.
      if (e.CellValue == null) return;
      if (e.CellValue == DBNull.Value) return;

      // The editor is chosen from the value's runtime type, not the column type, so an
      // object-typed column gets a blob, string or date editor per cell.
      if (e.CellValue is byte[]) {
        e.RepositoryItem = repositoryItemBlobEditor;
        return;
      }
      if (e.CellValue is string) {
        e.RepositoryItem = repositoryItemStringEditor;
        return;
      }
      if (e.CellValue is DateTime) {
        e.RepositoryItem = repositoryItemDateEditor;
        return;
      }
    }

    void OnBlobCustomDisplayText (object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
    {
      // Anything that is not a byte array gets a null display text.
      if (e.Value == null || e.Value == DBNull.Value || !(e.Value is byte[])) {
        e.DisplayText = null;
        return;
      }

      e.DisplayText = GetBlobDisplayText ((byte[]) e.Value);
    }

    void OnBlobConvertEditValue (object sender, ConvertEditValueEventArgs e)
    {
      // The edit value is replaced by the same "BLOB" label the cell shows, and non-blob values
      // become null.
      if (e.Value == null || e.Value == DBNull.Value || !(e.Value is byte[])) {
        e.Value = null;
        return;
      }

      e.Value = GetBlobDisplayText ((byte[]) e.Value);
    }

  void OnBlobButtonPressed (object sender, ButtonPressedEventArgs e)
  {
    if ( !(sender is ButtonEdit) ) return;
    // The value is read from the editor itself, and the blob dialog opens only for a non-null byte
    // array.
    object blob = ((ButtonEdit) sender).EditValue;
    if (blob == null) return;
    if (blob == DBNull.Value) return;
    if (!(blob is byte[])) return;
    using (BlobEditor frm = new BlobEditor ((byte[]) blob)) {
      frm.ShowDialog (this);
    }
  }

  void OnStringDisplayText (object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
  {
    // Null shows as an empty string, and any other value as its ToString text.
    e.DisplayText = e.Value != null ? e.Value.ToString() : String.Empty;
  }

  void OnStringConvertEditValue (object sender, ConvertEditValueEventArgs e)
  {
  }

  void OnMemoButtonPressed (object sender, ButtonPressedEventArgs e)
  {
    // The focused cell's value is shown as text in the memo window; null shows as an empty text.
    object currentValue = gridViewMain.GetFocusedValue ();
    string currentText = (currentValue != null ? currentValue.ToString() : String.Empty);
    using (MemoEditor frm = new MemoEditor ()) {
      frm.Caption = "String value";
      frm.EditText = currentText;
      frm.ShowDialog (this);
    }
  }

  void OnToggleFindPanelClick(object sender, ItemClickEventArgs e)
  {
    if (gridViewMain.IsFindPanelVisible) {
      gridViewMain.HideFindPanel ();
    } else {
      gridViewMain.ShowFindPanel ();
    }
  }

  private static bool HasSelectedCells(GridView e) {
    DevExpress.XtraGrid.Views.Base.GridCell[] selectedCells = e.GetSelectedCells ();
    return selectedCells != null && selectedCells.Length > 0;
  }

  private void CopyCellsWithoutHeaders(object sender, ItemClickEventArgs e)
  {
    // Copies from the focused view, which may be a detail view, and falls back to the main view
    // when the focused view is not a GridView.
    GridView view = DataGrid.FocusedView as GridView ?? gridViewMain;
    bool prevEnableCopyColumnHeader = view.OptionsBehavior.CopyToClipboardWithColumnHeaders;
    try {
      view.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
      if (view.IsValidRowHandle (view.FocusedRowHandle)) {
        // In row-select mode with no row selected, the focused row is selected. In any other case
        // with no cell selected, the focused cell is selected.
        if (view.SelectedRowsCount <= 0 && view.OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect) {
          view.SelectRow (view.FocusedRowHandle);
        } else if (!HasSelectedCells (view) && view.FocusedColumn != null) {
          view.SelectCell (view.FocusedRowHandle, view.FocusedColumn);
        }
      }
      view.CopyToClipboard ();
    } finally {
      view.OptionsBehavior.CopyToClipboardWithColumnHeaders = prevEnableCopyColumnHeader;
    }
  }

  private void CopyRowsToClipboard(object sender, ItemClickEventArgs e)
  {
    GridView view = DataGrid.FocusedView as GridView ?? gridViewMain;
    bool prevEnableCopyColumnHeader = view.OptionsBehavior.CopyToClipboardWithColumnHeaders;
    GridMultiSelectMode prevSelectMode = view.OptionsSelection.MultiSelectMode;
    try {
      view.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
      view.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
      // The focused row is selected only when no row is selected yet, so an existing multi-row
      // selection is copied as it is.
      if (view.SelectedRowsCount <= 0 && view.IsValidRowHandle (view.FocusedRowHandle)) {
        view.SelectRow (view.FocusedRowHandle);
      }
      view.CopyToClipboard ();
    } finally {
      view.OptionsBehavior.CopyToClipboardWithColumnHeaders = prevEnableCopyColumnHeader;
      view.OptionsSelection.MultiSelectMode = prevSelectMode;
    }
  }

  private void CopyCellsToClipboard(object sender, ItemClickEventArgs e)
  {
    GridView view = DataGrid.FocusedView as GridView ?? gridViewMain;
    bool prevEnableCopyColumnHeader = view.OptionsBehavior.CopyToClipboardWithColumnHeaders;
    GridMultiSelectMode prevSelectMode = view.OptionsSelection.MultiSelectMode;
    try {
      view.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
      // Cell mode is forced for the copy, so only the selected cells are copied rather than whole
      // rows.
      view.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
      if (!HasSelectedCells (view) && view.IsValidRowHandle (view.FocusedRowHandle) && view.FocusedColumn != null) {
        view.SelectCell (view.FocusedRowHandle, view.FocusedColumn);
      }
      view.CopyToClipboard ();
    } finally {
      view.OptionsBehavior.CopyToClipboardWithColumnHeaders = prevEnableCopyColumnHeader;
      view.OptionsSelection.MultiSelectMode = prevSelectMode;
    }
  }
  }
}
