// Stand-in for the layout (cards) view of DevExpress.XtraGrid (DevExpress WinForms suite): the grid
// shows its rows as cards (a caption and one "caption: value" line per visible column), laid out
// by the view's card options; a customization form shows and hides fields; the layout (columns and
// card options) is saved to and restored from an XML stream.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid
{
    public partial class GridControl
    {
        internal void RaiseMouseDown(MouseEventArgs e) { OnMouseDown(e); }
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

            List<DataGridViewColumn> VisibleColumns()
            {
                List<DataGridViewColumn> cols = new List<DataGridViewColumn>();
                foreach (DataGridViewColumn c in Grid.Columns) if (c.Visible) cols.Add(c);
                cols.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
                return cols;
            }

            /// <summary>The cards' places (before scrolling), from the view's sizes, intervals, stretch and alignment.</summary>
            List<Rectangle> Arrange(int count, int fields)
            {
                int line = Font.Height + 4, h = Math.Max(view.CardHorzInterval, 0) + 4, v = Math.Max(view.CardVertInterval, 0) + 4;
                int width = Math.Max(view.CardMinSize.Width, 220);
                int height = Math.Max(view.CardMinSize.Height, (view.OptionsView.ShowCardCaption ? line + 4 : 0) + fields * line + 8);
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
                List<DataGridViewColumn> cols = VisibleColumns();
                int count = RowCount, line = Font.Height + 4;
                List<Rectangle> places = Arrange(count, cols.Count);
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
                            Rectangle cap = new Rectangle(r.X + 1, r.Y + 1, r.Width - 2, line + 2);
                            e.Graphics.FillRectangle(i == focused ? SystemBrushes.Highlight : SystemBrushes.Control, cap);
                            TextRenderer.DrawText(e.Graphics, Format(view.CardCaptionFormat, i + 1, count), bold, cap, i == focused ? SystemColors.HighlightText : SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                            y += line + 4;
                        }
                        foreach (DataGridViewColumn c in cols)
                        {
                            string caption = Format(view.FieldCaptionFormat, c.HeaderText);
                            int captionWidth = Math.Min(TextRenderer.MeasureText(caption, bold).Width, r.Width / 2);
                            TextRenderer.DrawText(e.Graphics, caption, bold, new Rectangle(r.X + 4, y, captionWidth, line), SystemColors.ControlText, TextFormatFlags.EndEllipsis);
                            DataGridViewCell cell = Grid.Rows[i].Cells[c.Index];
                            TextRenderer.DrawText(e.Graphics, Convert.ToString(cell.FormattedValue ?? cell.Value), Font, new Rectangle(r.X + 8 + captionWidth, y, r.Width - 12 - captionWidth, line), SystemColors.WindowText, TextFormatFlags.EndEllipsis);
                            y += line;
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
                List<Rectangle> places = Arrange(RowCount, VisibleColumns().Count);
                Point p = new Point(e.X - AutoScrollPosition.X, e.Y - AutoScrollPosition.Y);
                int hit = places.FindIndex(r => r.Contains(p));
                if (hit >= 0) view.FocusedRowHandle = hit;
                Invalidate();
                Grid.RaiseMouseDown(e);
            }
        }
    }
}
