// Stand-in for DevExpress.XtraPrinting (DevExpress WinForms suite): the print preview's page-setup
// commands. Each asks in a small dialog (orientation just toggles), writes the links' paper, margins
// and page header/footer or the printing system's scale, page color and watermark, and rebuilds.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    public partial class PrintingSystemBase
    {
        /// <summary>Paper sizes (hundredths of an inch, portrait) that the Size command offers.</summary>
        static readonly Dictionary<PaperKind, Size> Papers = new Dictionary<PaperKind, Size>
        {
            { PaperKind.Letter, new Size(850, 1100) }, { PaperKind.Legal, new Size(850, 1400) },
            { PaperKind.Executive, new Size(725, 1050) }, { PaperKind.Tabloid, new Size(1100, 1700) },
            { PaperKind.A3, new Size(1169, 1654) }, { PaperKind.A4, new Size(827, 1169) },
            { PaperKind.A5, new Size(583, 827) }, { PaperKind.B5, new Size(717, 1012) },
        };
        internal float ScaleFactor = 1;
        internal Color PageColor = Color.White;
        LinkBase FirstLink { get { return Links.Count > 0 ? Links[0] : null; } }

        /// <summary>The first link's page: its paper turned for landscape (Letter for an unknown kind).</summary>
        internal Size PageSize
        {
            get
            {
                Size s;
                if (FirstLink == null || !Papers.TryGetValue(FirstLink.PaperKind, out s)) s = Papers[PaperKind.Letter];
                return FirstLink != null && FirstLink.Landscape ? new Size(s.Height, s.Width) : s;
            }
        }
        internal Margins PageMargins { get { return FirstLink != null ? FirstLink.Margins : new Margins(100, 100, 100, 100); } }

        internal static bool IsPageSetupCommand(PrintingSystemCommand c)
        {
            return c == PrintingSystemCommand.PageSetup || c == PrintingSystemCommand.EditPageHF || c == PrintingSystemCommand.Scale
                || c == PrintingSystemCommand.PageOrientation || c == PrintingSystemCommand.PaperSize || c == PrintingSystemCommand.PageMargins
                || c == PrintingSystemCommand.FillBackground || c == PrintingSystemCommand.Watermark;
        }

        void ExecPageSetup(PrintingSystemCommand command)
        {
            LinkBase first = FirstLink;
            if (!IsPageSetupCommand(command) || first == null && command != PrintingSystemCommand.FillBackground && command != PrintingSystemCommand.Watermark) return;
            ComboBox paper = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            foreach (PaperKind k in Papers.Keys) paper.Items.Add(k);
            if (first != null) paper.SelectedItem = first.PaperKind;
            CheckBox landscape = new CheckBox { Checked = first != null && first.Landscape };
            Margins m = PageMargins;
            NumericUpDown left = Num(m.Left, 1000), right = Num(m.Right, 1000), top = Num(m.Top, 1000), bottom = Num(m.Bottom, 1000);
            switch (command)
            {
                case PrintingSystemCommand.PageOrientation:
                    landscape.Checked = !landscape.Checked;
                    break;
                case PrintingSystemCommand.PaperSize:
                    if (!Ask("Paper Size", "Paper:", paper)) return;
                    break;
                case PrintingSystemCommand.PageMargins:
                    if (!Ask("Margins (1/100 inch)", "Left:", left, "Right:", right, "Top:", top, "Bottom:", bottom)) return;
                    break;
                case PrintingSystemCommand.PageSetup:
                    if (!Ask("Page Setup", "Paper:", paper, "Landscape:", landscape, "Left:", left, "Right:", right, "Top:", top, "Bottom:", bottom)) return;
                    break;
                // The Scale command here offers only a percentage from 10 to 500 and stores it in
                // ScaleFactor, while the DevExpress Scale dialog also lets the user fit the
                // document to a number of pages wide.
                case PrintingSystemCommand.Scale:
                    NumericUpDown scale = Num((decimal)(ScaleFactor * 100), 500);
                    scale.Minimum = 10;
                    if (!Ask("Scale (%)", "Scale:", scale)) return;
                    ScaleFactor = (float)scale.Value / 100;
                    break;
                case PrintingSystemCommand.EditPageHF:
                    PageHeaderFooter phf = first.PageHeaderFooter as PageHeaderFooter ?? new PageHeaderFooter();
                    TextBox[] boxes = new TextBox[6];
                    for (int i = 0; i < 6; i++)
                    {
                        List<string> content = (i < 3 ? phf.Header : phf.Footer).Content;
                        boxes[i] = new TextBox { Text = i % 3 < content.Count ? content[i % 3] : "" };
                    }
                    if (!Ask("Header/Footer", "Header left:", boxes[0], "Header center:", boxes[1], "Header right:", boxes[2],
                        "Footer left:", boxes[3], "Footer center:", boxes[4], "Footer right:", boxes[5])) return;
                    foreach (LinkBase link in Links)
                    {
                        PageHeaderFooter h = link.PageHeaderFooter as PageHeaderFooter;
                        if (h == null) continue;
                        h.Header.Content.Clear();
                        h.Header.Content.AddRange(new[] { boxes[0].Text, boxes[1].Text, boxes[2].Text });
                        h.Footer.Content.Clear();
                        h.Footer.Content.AddRange(new[] { boxes[3].Text, boxes[4].Text, boxes[5].Text });
                    }
                    break;
                case PrintingSystemCommand.FillBackground:
                    using (ColorDialog dlg = new ColorDialog { Color = PageColor })
                    {
                        if (dlg.ShowDialog() != DialogResult.OK) return;
                        PageColor = dlg.Color;
                    }
                    break;
                // The Watermark command here edits only the watermark text, while the DevExpress
                // watermark dialog also sets a picture watermark and the text's font, color and
                // transparency.
                case PrintingSystemCommand.Watermark:
                    TextBox text = new TextBox { Text = Watermark.Text };
                    if (!Ask("Watermark", "Text:", text)) return;
                    Watermark.Text = text.Text;
                    break;
            }
            foreach (LinkBase link in Links)
            {
                if (paper.SelectedItem != null) link.PaperKind = (PaperKind)paper.SelectedItem;
                link.Landscape = landscape.Checked;
                link.Margins = new Margins((int)left.Value, (int)right.Value, (int)top.Value, (int)bottom.Value);
            }
            if (Links.Count == 0) EndDocument();
            foreach (LinkBase link in Links) link.CreateDocument(this as PrintingSystem);
        }

        static NumericUpDown Num(decimal value, decimal max) { return new NumericUpDown { Maximum = max, Value = System.Math.Min(value, max) }; }

        /// <summary>Shows label/field pairs with OK and Cancel; true on OK.</summary>
        static bool Ask(string title, params object[] labelsAndFields)
        {
            using (Form f = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                TableLayoutPanel t = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Fill, Padding = new Padding(8) };
                for (int i = 0; i < labelsAndFields.Length; i += 2)
                {
                    t.Controls.Add(new Label { Text = (string)labelsAndFields[i], AutoSize = true, Anchor = AnchorStyles.Left });
                    ((System.Windows.Forms.Control)labelsAndFields[i + 1]).Width = 160;
                    t.Controls.Add((System.Windows.Forms.Control)labelsAndFields[i + 1]);
                }
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK }, cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                t.Controls.Add(ok);
                t.Controls.Add(cancel);
                f.Controls.Add(t);
                f.AcceptButton = ok;
                f.CancelButton = cancel;
                f.ClientSize = new Size(300, labelsAndFields.Length / 2 * 30 + 60);
                return f.ShowDialog(Form.ActiveForm) == DialogResult.OK;
            }
        }

        /// <summary>Paints a page's color, its page header and footer in the margins and the watermark text.</summary>
        internal void DrawPageBackground(Graphics g, Rectangle page)
        {
            using (Brush b = new SolidBrush(PageColor)) g.FillRectangle(b, page);
            Margins m = PageMargins;
            PageHeaderFooter phf = FirstLink == null ? null : FirstLink.PageHeaderFooter as PageHeaderFooter;
            if (phf != null)
            {
                DrawArea(g, phf.Header, new Rectangle(page.X + m.Left, page.Y, page.Width - m.Left - m.Right, m.Top));
                DrawArea(g, phf.Footer, new Rectangle(page.X + m.Left, page.Bottom - m.Bottom, page.Width - m.Left - m.Right, m.Bottom));
            }
            if (!string.IsNullOrEmpty(Watermark.Text))
                using (Font font = new Font(FontFamily.GenericSansSerif, 48))
                using (Brush b = new SolidBrush(Color.FromArgb(255 * (100 - Watermark.TextTransparency) / 100, Watermark.ForeColor)))
                    g.DrawString(Watermark.Text, Watermark.Font ?? font, b, page, new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
        }

        static void DrawArea(Graphics g, PageArea area, Rectangle band)
        {
            StringAlignment[] align = { StringAlignment.Near, StringAlignment.Center, StringAlignment.Far };
            for (int i = 0; i < 3 && i < area.Content.Count; i++)
                g.DrawString(area.Content[i] ?? "", area.Font ?? SystemFonts.DefaultFont, Brushes.Black, band, new StringFormat { Alignment = align[i], LineAlignment = StringAlignment.Center });
        }
    }
}
