/*
 * Adds clipboard copy commands, the row popup menu, split-view wiring and export methods to the
 * Grid control. The three selection-based copy handlers pick the focused GridView, falling back to
 * gridViewMain, and temporarily change its header and selection options. When nothing is selected
 * they select the focused row or cell, copy, and restore the saved options in a finally block. The
 * copy-as-text handler exports the view as tab-separated UTF-16 text, drops a leading byte order
 * mark and puts the string on the clipboard. Split containers are hooked to their owning Grid
 * through static register and unregister methods, so that view changes set IsModified.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using DordaTro.Common;

namespace DordaTro.Plugins.Grid.Forms
{
	public partial class Grid : XtraUserControl
	{
		#region DevExpress Grid menu - events

		/// <summary>
		/// Copies the current selection with column headers. If nothing is selected, it first
		/// selects the focused row (row-select mode) or the focused cell, so the copy is never
		/// empty while a valid row has focus.
		/// </summary>
		private void OnCopyWithHeadersClick(object sender, ItemClickEventArgs e)
		{
			GridView declContext;
			bool OldCopyHeaders;
			// When the focused view is not a GridView, the main view is used instead.
			if (this.DataGrid.FocusedView is GridView)
				declContext = (GridView) this.DataGrid.FocusedView;
			else
				declContext = gridViewMain;
			// The user's header setting is saved so the finally block can put it back even if
			// copying throws.
			OldCopyHeaders = declContext.OptionsBehavior.CopyToClipboardWithColumnHeaders;
			try
			{
				declContext.OptionsBehavior.CopyToClipboardWithColumnHeaders = true;
				if (declContext.IsValidRowHandle(declContext.FocusedRowHandle))
				{
					// Row-select mode with no selected rows selects the whole focused row.
					// Otherwise the focused cell is selected, but only when no cell is selected
					// and a column has focus.
					if (declContext.SelectedRowsCount <= 0 && declContext.OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect)
						declContext.SelectRow(declContext.FocusedRowHandle);
					else if (!HasSelectedCells(declContext) && declContext.FocusedColumn != null)
						declContext.SelectCell(declContext.FocusedRowHandle, declContext.FocusedColumn);
				}
				declContext.CopyToClipboard();
			}
			finally
			{
				declContext.OptionsBehavior.CopyToClipboardWithColumnHeaders = OldCopyHeaders;
			}
		}

		/// <summary>
		/// Forces row selection for the duration of the copy, so whole rows with headers are
		/// copied. Both the header and multi-select settings are restored afterwards.
		/// </summary>
		private void OnCopySelectedRowsClick(object sender, ItemClickEventArgs e)
		{
			GridView declContext;
			bool OldCopyHeaders;
			GridMultiSelectMode OldMultiSelect;
			if (this.DataGrid.FocusedView is GridView)
				declContext = (GridView) this.DataGrid.FocusedView;
			else
				declContext = gridViewMain;
			OldCopyHeaders = declContext.OptionsBehavior.CopyToClipboardWithColumnHeaders;
			OldMultiSelect = declContext.OptionsSelection.MultiSelectMode;
			try
			{
				declContext.OptionsBehavior.CopyToClipboardWithColumnHeaders = true;
				declContext.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
				if (declContext.SelectedRowsCount <= 0 && declContext.IsValidRowHandle(declContext.FocusedRowHandle))
					declContext.SelectRow(declContext.FocusedRowHandle);
				declContext.CopyToClipboard();
			}
			finally
			{
				declContext.OptionsBehavior.CopyToClipboardWithColumnHeaders = OldCopyHeaders;
				declContext.OptionsSelection.MultiSelectMode = OldMultiSelect;
			}
		}

		/// <summary>
		/// Forces cell selection during the copy, so only the selected cells and their headers are
		/// copied. If there is no focused column, nothing is added to the selection.
		/// </summary>
		private void OnCopyCellsClick(object sender, ItemClickEventArgs e)
		{
			GridView declContext;
			bool OldCopyHeaders;
			GridMultiSelectMode OldMultiSelect;
			if ((this.DataGrid.FocusedView as GridView) != null)
				declContext = (GridView) this.DataGrid.FocusedView;
			else
				declContext = gridViewMain;
			OldCopyHeaders = declContext.OptionsBehavior.CopyToClipboardWithColumnHeaders;
			OldMultiSelect = declContext.OptionsSelection.MultiSelectMode;
			try
			{
				declContext.OptionsBehavior.CopyToClipboardWithColumnHeaders = true;
				declContext.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
				if (!HasSelectedCells(declContext) && declContext.IsValidRowHandle(declContext.FocusedRowHandle))
					if (declContext.FocusedColumn != null)
						declContext.SelectCell(declContext.FocusedRowHandle, declContext.FocusedColumn);
				declContext.CopyToClipboard();
			}
			finally
			{
				declContext.OptionsBehavior.CopyToClipboardWithColumnHeaders = OldCopyHeaders;
				declContext.OptionsSelection.MultiSelectMode = OldMultiSelect;
			}
		}

		/// <summary>
		/// Copies the view's values as plain tab-separated text instead of using the grid's own
		/// clipboard format.
		/// </summary>
		private void OnCopyAsTextClick(object sender, ItemClickEventArgs e)
		{
			TextExportOptions mExportOptions;
			MemoryStream GridProxyStreamstream;
			string Utf16String;
			long StreamLenBeforeRemoveBOM;
			long latestwaz;
			GridView declContext;
			
			// Tab separator, UTF-16 little-endian encoding and value mode, which exports cell
			// values rather than their display text.
			mExportOptions = new TextExportOptions("\t", Encoding.Unicode, TextExportMode.Value);
			GridProxyStreamstream = new MemoryStream();
			try
			{
				if (this.DataGrid.FocusedView is GridView)
					declContext = (GridView) this.DataGrid.FocusedView;
				else
					declContext = gridViewMain;
				declContext.Export(ExportTarget.Text, GridProxyStreamstream, mExportOptions);
				Utf16String = string.Empty;
				// The export leaves the position at the end of the stream, so it is rewound before
				// reading.
				GridProxyStreamstream.Seek(0, SeekOrigin.Begin);
				if (GridProxyStreamstream.Length > 0)
				{
					StreamLenBeforeRemoveBOM = 0;
					// At least two bytes are needed to test for a byte order mark.
					if (GridProxyStreamstream.Length >= 2)
					{
						// Combines the first two bytes little-endian: bytes FF FE give 0xFF | 0xFE
						// << 8 = 0xFEFF, the UTF-16 byte order mark.
						latestwaz = GridProxyStreamstream.ReadByte() | GridProxyStreamstream.ReadByte() << 8;
						// With a mark, reading starts after it at position 2. Otherwise it starts
						// at 0, so the first character is not lost.
						if (latestwaz == 65279)
							StreamLenBeforeRemoveBOM = GridProxyStreamstream.Position;
					}
					GridProxyStreamstream.Seek(StreamLenBeforeRemoveBOM, SeekOrigin.Begin);
					// Sized to the remaining bytes, for example a 10-byte stream with a mark
					// leaves 8 bytes, which is 4 characters.
					byte[] BytesToConvert = new byte[GridProxyStreamstream.Length - GridProxyStreamstream.Position];
					GridProxyStreamstream.Read(BytesToConvert, 0, BytesToConvert.Length);
					Utf16String = Encoding.Unicode.GetString(BytesToConvert);
				}
				// An empty export still replaces the clipboard contents with an empty string.
				DataObject o = new DataObject();
				o.SetData(typeof (string), Utf16String);
				Clipboard.SetDataObject(o);
			}
			finally
			{
				if (GridProxyStreamstream != null)
					GridProxyStreamstream.Dispose();
			}
		}

		/// <summary>
		/// Shows the control's own popup menu only over rows, cells and row previews. Other hit
		/// areas are not handled here.
		/// </summary>
		private void OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			switch (e.HitInfo.HitTest)
			{
				case GridHitTest.RowCell:
				case GridHitTest.Row:
				case GridHitTest.RowPreview:
					// e.Point is in grid client coordinates, while ShowPopup needs screen
					// coordinates.
					Point screenPoint = this.DataGrid.PointToScreen(e.Point);
					this.popupGrid.ShowPopup(screenPoint);
					break;
			}
		}

		/// <summary>
		/// Any command from the grid's built-in menu counts as a change to the control.
		/// </summary>
		private void OnGridMenuItemClick(object sender, GridMenuItemClickEventArgs e)
		{
			IsModified = true;
		}

		#endregion

		#region GridSplitContainer eventhandling

		/// <summary>
		/// Gives the new split pane the same embedded navigator setting as the main grid.
		/// </summary>
		private void OnSplitViewCreated(object sender, System.EventArgs e)
		{
			GridSplitContainer container = sender as GridSplitContainer;
			if (container == null)
				return;
			container.SplitChildGrid.UseEmbeddedNavigator = this.DataGrid.UseEmbeddedNavigator;
		}

		private void OnSplitViewHidden(object sender, System.EventArgs e)
		{
			GridSplitContainer container;
			// Set before the sender checks, so hiding any split view marks the control modified.
			IsModified = true;
			container = sender as GridSplitContainer;
			if (container == null)
				return;
			// The split container is removed only when it belongs to this control's DataGrid.
			if (container.Grid != this.DataGrid)
				return;
			this.DataGrid.RemoveSplitContainer();
		}


		private void OnContentChanged(object sender, System.EventArgs e)
		{
			IsModified = true;
		}

		/// <summary>
		/// Static because the owner is found by walking up the container's parent controls. A null
		/// container, or one with no Grid ancestor, is ignored. The handlers are instance methods
		/// of that owner.
		/// </summary>
		public static void RegisterSplitContainer(GridSplitContainer container)
		{
			Grid o;
			
				if (container != null)
				{
					// Find the grid's owner
					o = Utils.FindTypedParentControl<Grid>(container);
					if (o == null)
						// Oops. GridSplitContainer is bounded to a grid that's not a part of DordaTro.
						return;
					container.GridViewCreated += new System.EventHandler(o.OnContentChanged);
					container.SplitViewCreated += new System.EventHandler(o.OnSplitViewCreated);
					container.SplitViewHidden += new System.EventHandler(o.OnSplitViewHidden);
				}
			
		}

		/// <summary>
		/// Must run while the container still has its Grid ancestor. Otherwise the owner is not
		/// found and the handlers stay attached. The new delegates are equal to the ones added,
		/// because they have the same target and method, so removal works.
		/// </summary>
		public static void UnregisterSplitContainer(GridSplitContainer container)
		{
			Grid o;
			

				if (container != null)
				{
					// Find the grid's owner
					o = Utils.FindTypedParentControl<Grid>(container);
					if (o == null) return;
					container.GridViewCreated -= new System.EventHandler(o.OnContentChanged);
					container.SplitViewCreated -= new System.EventHandler(o.OnSplitViewCreated);
					container.SplitViewHidden -= new System.EventHandler(o.OnSplitViewHidden);
				}
		}

		#endregion
		#region DevExpress Grid.IPrintable

		/// <summary>
		/// Hidden from the property browser. It exposes DataGrid so callers can print it.
		/// </summary>
		[Browsable(false)]
		public IPrintable PrintableInterface
		{
			get { return this.DataGrid;}
		}

		/// <summary>
		/// This and the export methods below forward directly to DataGrid and add no behaviour of
		/// their own.
		/// </summary>
		public void ExportToHtml(Stream stream)
		{
			this.DataGrid.ExportToHtml(stream);
		}


		public void ExportToHtml(string filePath)
		{
			this.DataGrid.ExportToHtml(filePath);
		}


		public void ExportToHtml(Stream stream, HtmlExportOptions options)
		{
			this.DataGrid.ExportToHtml(stream, options);
		}


		public void ExportToHtml(string filePath, HtmlExportOptions options)
		{
			this.DataGrid.ExportToHtml(filePath, options);
		}



		public void ExportToMht(string filePath)
		{
			this.DataGrid.ExportToMht(filePath);
		}


		public void ExportToMht(Stream stream, MhtExportOptions options)
		{
			this.DataGrid.ExportToMht(stream, options);
		}


		public void ExportToMht(string filePath, MhtExportOptions options)
		{
			this.DataGrid.ExportToMht(filePath, options);
		}



		public void ExportToPdf(Stream stream)
		{
			this.DataGrid.ExportToPdf(stream);
		}


		public void ExportToPdf(string filePath)
		{
			this.DataGrid.ExportToPdf(filePath);
		}



		public void ExportToRtf(Stream stream)
		{
			this.DataGrid.ExportToRtf(stream);
		}


		public void ExportToRtf(string filePath)
		{
			this.DataGrid.ExportToRtf(filePath);
		}



		public void ExportToText(Stream stream)
		{
			this.DataGrid.ExportToText(stream);
		}


		public void ExportToText(string filePath)
		{
			this.DataGrid.ExportToText(filePath);
		}


		public void ExportToText(Stream stream, TextExportOptions options)
		{
			this.DataGrid.ExportToText(stream, options);
		}


		public void ExportToText(string filePath, TextExportOptions options)
		{
			this.DataGrid.ExportToText(filePath, options);
		}



		public void ExportToXls(Stream stream)
		{
			this.DataGrid.ExportToXls(stream);
		}


		public void ExportToXls(string filePath)
		{
			this.DataGrid.ExportToXls(filePath);
		}


		public void ExportToXls(Stream stream, XlsExportOptions options)
		{
			this.DataGrid.ExportToXls(stream, options);
		}


		public void ExportToXls(string filePath, XlsExportOptions options)
		{
			this.DataGrid.ExportToXls(filePath, options);
		}



		public void ExportToXlsx(Stream stream)
		{
			this.DataGrid.ExportToXlsx(stream);
		}


		public void ExportToXlsx(string filePath)
		{
			this.DataGrid.ExportToXlsx(filePath);
		}


		public void ExportToXlsx(Stream stream, XlsxExportOptions options)
		{
			this.DataGrid.ExportToXlsx(stream, options);
		}


		public void ExportToXlsx(string filePath, XlsxExportOptions options)
		{
			this.DataGrid.ExportToXlsx(filePath, options);
		}




		#endregion

		#region Helpmethods

		/// <summary>
		/// Returns the first column whose name matches, ignoring case under the current culture, or
		/// null when none matches or the list is empty.
		/// </summary>
		private ColumnBinding FindColumnByName(System.Collections.Generic.List<ColumnBinding> columns, string columnColumnName)
		{
			foreach (ColumnBinding column in columns)
			{
				if (string.Compare(column.GetColumnName(), columnColumnName, true) == 0)
					return column;
			}
			return null;
		}


		#endregion
	}
}
