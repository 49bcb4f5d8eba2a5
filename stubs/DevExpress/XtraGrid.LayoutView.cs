// Stand-in for the layout (cards) view of DevExpress.XtraGrid (DevExpress WinForms suite): the grid
// shows its rows as cards (a caption and one "caption: value" line per visible column), laid out
// by the view's card options; a customization form shows and hides fields; the layout (columns and
// card options) is saved to and restored from an XML stream.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid
{
    public partial class GridControl
    {
        // The cards' mouse events reach the grid's handlers at a point outside its cells, so the
        // hidden rows underneath never take the focus or the selection.
        internal void RaiseMouse(MouseEventArgs e, bool down)
        {
            MouseEventArgs outside = new MouseEventArgs(e.Button, e.Clicks, -1, -1, e.Delta);
            if (down) OnMouseDown(outside); else OnMouseUp(outside);
        }
        internal void RaiseDoubleClick(EventArgs e) { OnDoubleClick(e); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class ViewOptionsView
    {
        public Layout.LayoutCardArrangeRule CardArrangeRule { get; set; }
        public Layout.CardsAlignment CardsAlignment { get; set; }
        public bool ShowCardCaption { get; set; } = true;
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public enum LayoutCardArrangeRule { ShowWholeCards, AllowPartialCards }
    public enum CardsAlignment { Near, Center, Far }

    public partial class LayoutViewOptionsRecordMode
    {
        public bool StretchCardToViewHeight { get; set; }
        public bool StretchCardToViewWidth { get; set; }
    }

    public partial class LayoutViewOptionsCustomization
    {
        public bool UseAdvancedRuntimeCustomization { get; set; }
    }

    public partial class ViewOptionsFilter
    {
        public bool UseNewCustomFilterDialog { get; set; }
    }

    public partial class OptionsColumnLayout
    {
        public bool StoreAllOptions { get; set; }
    }

    public partial class OptionsLayoutGrid : OptionsLayoutBase
    {
        public OptionsColumnLayout Columns { get; } = new OptionsColumnLayout();
    }

    public partial class LayoutView
    {
        CardsPanel cards;
        Form customizationForm;

        public event EventHandler ShowCustomization;
        public int CardHorzInterval { get; set; } = 2;
        public int CardVertInterval { get; set; } = 2;
        public string FieldCaptionFormat { get; set; } = "{0}:";
        public LayoutViewOptionsRecordMode OptionsMultiRecordMode { get; } = new LayoutViewOptionsRecordMode();
        public LayoutViewOptionsRecordMode OptionsSingleRecordMode { get; } = new LayoutViewOptionsRecordMode();
        public LayoutViewOptionsCustomization OptionsCustomization { get; } = new LayoutViewOptionsCustomization();
        public ViewOptionsFilter OptionsFilter { get; } = new ViewOptionsFilter();
        public OptionsLayoutGrid OptionsLayout { get; } = new OptionsLayoutGrid();
        public bool IsCustomizationMode { get { return customizationForm != null && customizationForm.Visible; } }

        /// <summary>The cards cover the grid's rows; the grid keeps the data, the columns and the focus.</summary>
        protected override void Attach(GridControl grid)
        {
            base.Attach(grid);
            cards = new CardsPanel(this);
            grid.Controls.Add(cards);
            cards.BringToFront();
            // The grid lays out no docked children, so the cards follow its size themselves.
            cards.Bounds = grid.ClientRectangle;
            grid.SizeChanged += delegate { cards.Bounds = grid.ClientRectangle; };
            EventHandler changed = delegate { cards.Invalidate(); };
            grid.DataBindingComplete += delegate { cards.Invalidate(); };
            grid.CurrentCellChanged += changed;
            grid.ColumnStateChanged += delegate { cards.Invalidate(); };
        }

        /// <summary>A list of the fields; checking one shows it on the cards.</summary>
        public void ShowCustomizationForm()
        {
            if (GridControl == null) return;
            if (customizationForm == null)
            {
                // Restored columns (hidden ones too) are the view's own; generated ones are the grid's.
                CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                if (Columns.Count > 0) foreach (GridColumn c in Columns) list.Items.Add(c.Caption ?? c.FieldName, c.Visible);
                else foreach (DataGridViewColumn c in GridControl.Columns) list.Items.Add(c.HeaderText, c.Visible);
                list.ItemCheck += delegate (object sender, ItemCheckEventArgs e)
                {
                    bool visible = e.NewValue == CheckState.Checked;
                    if (Columns.Count > 0) { Columns[e.Index].Visible = visible; GridControl.ApplyView(); }
                    else GridControl.Columns[e.Index].Visible = visible;
                    cards.Invalidate();
                };
                // DevExpress's runtime customization form also lets fields be moved and grouped on
                // the card; this one only switches each field's visibility on or off.
                customizationForm = new Form { Text = "Customization", FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, Size = new Size(220, 300), Owner = GridControl.FindForm() };
                customizationForm.Controls.Add(list);
                customizationForm.FormClosed += delegate { customizationForm = null; };
            }
            customizationForm.Show();
            if (ShowCustomization != null) ShowCustomization(this, EventArgs.Empty);
        }

        public void HideCustomizationForm() { if (customizationForm != null) customizationForm.Close(); }

        static readonly string[] viewProperties = { "CardCaptionFormat", "FieldCaptionFormat", "CardHorzInterval", "CardVertInterval", "CardMinSize" };
        static readonly string[] viewOptions = { "CardArrangeRule", "CardsAlignment", "ShowCardCaption" };
        static readonly string[] modeOptions = { "StretchCardToViewHeight", "StretchCardToViewWidth" };

        /// <summary>Writes the columns (the view's own, else those the grid made) and the card options.</summary>
        public void SaveLayoutToStream(Stream stream)
        {
            // The XML written here (a LayoutView root, option attributes and Column elements) is
            // this stub's own format, not the serializer layout DevExpress writes, so a layout
            // saved by either one does not load in the other.
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("LayoutView");
            doc.AppendChild(root);
            Store(root, this, viewProperties);
            Store(root, OptionsView, viewOptions);
            Store(root, OptionsMultiRecordMode, modeOptions);
            Action<string, string, bool, int, int> add = (field, caption, visible, index, width) =>
            {
                XmlElement e = doc.CreateElement("Column");
                e.SetAttribute("FieldName", field);
                e.SetAttribute("Caption", caption ?? field);
                e.SetAttribute("Visible", visible.ToString());
                e.SetAttribute("VisibleIndex", index.ToString());
                e.SetAttribute("Width", width.ToString());
                root.AppendChild(e);
            };
            if (Columns.Count > 0)
                foreach (GridColumn c in Columns) add(c.FieldName, c.Caption, c.Visible, c.VisibleIndex, c.Width);
            else if (GridControl != null)
                foreach (DataGridViewColumn c in GridControl.Columns) add(c.DataPropertyName, c.HeaderText, c.Visible, c.DisplayIndex, c.Width);
            doc.Save(stream);
        }

        /// <summary>
        /// The options argument is ignored here, while DevExpress uses it to decide what a restore
        /// applies, such as whether columns absent from the saved layout are kept or removed.
        /// </summary>
        public void RestoreLayoutFromStream(Stream stream, OptionsLayoutBase options)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            XmlElement root = doc.DocumentElement;
            Load(root, this, viewProperties);
            Load(root, OptionsView, viewOptions);
            Load(root, OptionsMultiRecordMode, modeOptions);
            Load(root, OptionsSingleRecordMode, modeOptions);
            Columns.Clear();
            foreach (XmlElement e in root.SelectNodes("Column"))
                Columns.Add(new GridColumn
                {
                    FieldName = e.GetAttribute("FieldName"), Caption = e.GetAttribute("Caption"), Visible = bool.Parse(e.GetAttribute("Visible")),
                    VisibleIndex = int.Parse(e.GetAttribute("VisibleIndex")), Width = int.Parse(e.GetAttribute("Width"))
                });
            if (GridControl != null) GridControl.ApplyView();
        }

        static void Store(XmlElement e, object owner, string[] names)
        {
            foreach (string name in names)
            {
                PropertyDescriptor p = TypeDescriptor.GetProperties(owner)[name];
                object value = p.GetValue(owner);
                if (value != null) e.SetAttribute(name, p.Converter.ConvertToInvariantString(value));
            }
        }

        static void Load(XmlElement e, object owner, string[] names)
        {
            foreach (string name in names)
                if (e.HasAttribute(name))
                {
                    PropertyDescriptor p = TypeDescriptor.GetProperties(owner)[name];
                    p.SetValue(owner, p.Converter.ConvertFromInvariantString(e.GetAttribute(name)));
                }
        }

        /// <summary>Draws one card per grid row; a click focuses the card's row.</summary>
        sealed class CardsPanel : Panel
        {
            readonly LayoutView view;

            public CardsPanel(LayoutView view)
            {
                this.view = view;
                AutoScroll = true;
                DoubleBuffered = true;
                ResizeRedraw = true;
                BackColor = SystemColors.ControlLight;
            }

            GridControl Grid { get { return view.GridControl; } }

            /// <summary>The shown fields (caption or null, field name): the view's visible columns but
            /// the hidden items, else the columns the grid made.</summary>
            List<KeyValuePair<string, string>> Fields()
            {
                List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
                if (view.Columns.Count > 0)
                {
                    List<GridColumn> cols = new List<GridColumn>();
                    foreach (GridColumn c in view.Columns)
                    {
                        LayoutViewColumn lc = c as LayoutViewColumn;
                        if (c.Visible && (lc == null || lc.LayoutViewField == null || !view.HiddenItems.Contains(lc.LayoutViewField))) cols.Add(c);
                    }
                    cols.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
                    foreach (GridColumn c in cols)
                    {
                        LayoutViewColumn lc = c as LayoutViewColumn;
                        bool text = lc == null || lc.LayoutViewField == null || lc.LayoutViewField.TextVisible;
                        fields.Add(new KeyValuePair<string, string>(text ? c.Caption ?? c.FieldName : null, c.FieldName));
                    }
                    return fields;
                }
                List<DataGridViewColumn> gridCols = new List<DataGridViewColumn>();
                foreach (DataGridViewColumn c in Grid.Columns) if (c.Visible) gridCols.Add(c);
                gridCols.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
                foreach (DataGridViewColumn c in gridCols) fields.Add(new KeyValuePair<string, string>(c.HeaderText, c.DataPropertyName));
                return fields;
            }

            /// <summary>A field's line height: an image's height (from the first row) or a text line.</summary>
            List<int> Heights(List<KeyValuePair<string, string>> fields)
            {
                return fields.ConvertAll(f =>
                {
                    Image image = RowCount > 0 ? view.GetRowCellValue(0, f.Value) as Image : null;
                    return image != null ? image.Height + 4 : Font.Height + 4;
                });
            }

            /// <summary>The cards' places (before scrolling), from the view's sizes, intervals, stretch and alignment.</summary>
            List<Rectangle> Arrange(int count, List<int> heights)
            {
                // Cards are always one fixed size, placed left to right in wrapping rows;
                // ViewMode, CardArrangeRule and OptionsSingleRecordMode are not read here, unlike
                // DevExpress, which lays cards out by ViewMode (single record, row, column,
                // carousel and so on) and by the arrange rule.
                int line = Font.Height + 4, h = Math.Max(view.CardHorzInterval, 0) + 4, v = Math.Max(view.CardVertInterval, 0) + 4;
                int width = Math.Max(view.CardMinSize.Width, 220);
                int height = Math.Max(view.CardMinSize.Height, (view.OptionsView.ShowCardCaption ? line + 4 : 0) + heights.Sum() + 8);
                if (view.OptionsMultiRecordMode.StretchCardToViewWidth) width = Math.Max(ClientSize.Width - 2 * h, 40);
                if (view.OptionsMultiRecordMode.StretchCardToViewHeight) height = Math.Max(height, ClientSize.Height - 2 * v);
                int perLine = Math.Max(1, (ClientSize.Width - h) / (width + h));
                int used = Math.Min(perLine, Math.Max(count, 1)) * (width + h) + h;
                int x0 = view.OptionsView.CardsAlignment == CardsAlignment.Near ? 0 : Math.Max(0, ClientSize.Width - used) / (view.OptionsView.CardsAlignment == CardsAlignment.Center ? 2 : 1);
                List<Rectangle> places = new List<Rectangle>();
                for (int i = 0; i < count; i++)
                    places.Add(new Rectangle(x0 + h + (i % perLine) * (width + h), v + (i / perLine) * (height + v), width, height));
                Size min = new Size(0, count == 0 ? 0 : places[count - 1].Bottom + v);
                if (AutoScrollMinSize != min) AutoScrollMinSize = min;
                return places;
            }

            int RowCount { get { return Grid.Rows.Count - (Grid.AllowUserToAddRows ? 1 : 0); } }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                if (Grid == null) return;
                List<KeyValuePair<string, string>> fields = Fields();
                List<int> heights = Heights(fields);
                int count = RowCount, line = Font.Height + 4;
                List<Rectangle> places = Arrange(count, heights);
                int focused = Grid.CurrentCell == null ? -1 : Grid.CurrentCell.RowIndex;
                using (Font bold = new Font(Font, FontStyle.Bold))
                    for (int i = 0; i < count; i++)
                    {
                        Rectangle r = places[i];
                        r.Offset(AutoScrollPosition);
                        if (!r.IntersectsWith(e.ClipRectangle)) continue;
                        e.Graphics.FillRectangle(SystemBrushes.Window, r);
                        e.Graphics.DrawRectangle(i == focused ? SystemPens.Highlight : SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                        int y = r.Y + 4;
                        if (view.OptionsView.ShowCardCaption)
                        {
                            // {0} is the record's number, {1} the record count, {2} on the values of the view's columns.
                            List<object> args = new List<object> { i + 1, count };
                            foreach (GridColumn c in view.Columns) args.Add(view.GetRowCellValue(i, c.FieldName));
                            Rectangle cap = new Rectangle(r.X + 1, r.Y + 1, r.Width - 2, line + 2);
                            e.Graphics.FillRectangle(i == focused ? SystemBrushes.Highlight : SystemBrushes.Control, cap);
                            TextRenderer.DrawText(e.Graphics, Format(view.CardCaptionFormat, args.ToArray()), bold, cap, i == focused ? SystemColors.HighlightText : SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                            y += line + 4;
                        }
                        // Each field takes one caption-and-value line in column order and
                        // TemplateCard is not consulted, unlike DevExpress, which places the
                        // fields by the card template.
                        for (int f = 0; f < fields.Count; f++)
                        {
                            int captionWidth = 0;
                            if (fields[f].Key != null)
                            {
                                string caption = Format(view.FieldCaptionFormat, fields[f].Key);
                                captionWidth = Math.Min(TextRenderer.MeasureText(caption, bold).Width, r.Width / 2);
                                TextRenderer.DrawText(e.Graphics, caption, bold, new Rectangle(r.X + 4, y, captionWidth, line), SystemColors.ControlText, TextFormatFlags.EndEllipsis);
                            }
                            object value = view.GetRowCellValue(i, fields[f].Value);
                            Rectangle box = new Rectangle(r.X + 8 + captionWidth, y, r.Width - 12 - captionWidth, heights[f]);
                            if (value is Image) e.Graphics.DrawImage((Image)value, box.X, box.Y + 2, ((Image)value).Width, ((Image)value).Height);
                            else TextRenderer.DrawText(e.Graphics, Convert.ToString(value), Font, box, SystemColors.WindowText, TextFormatFlags.EndEllipsis);
                            y += heights[f];
                        }
                    }
            }

            static string Format(string format, params object[] args)
            {
                if (string.IsNullOrEmpty(format)) return Convert.ToString(args[0]);
                try { return string.Format(format, args); }
                catch (FormatException) { return format; }
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                if (Grid == null) return;
                List<Rectangle> places = Arrange(RowCount, Heights(Fields()));
                Point p = new Point(e.X - AutoScrollPosition.X, e.Y - AutoScrollPosition.Y);
                int hit = places.FindIndex(r => r.Contains(p));
                if (hit >= 0) view.FocusedRowHandle = hit;
                Invalidate();
                Grid.RaiseMouse(e, true);
            }

            protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); if (Grid != null) Grid.RaiseMouse(e, false); }
            protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); if (Grid != null) Grid.RaiseDoubleClick(e); }
        }
    }
}
