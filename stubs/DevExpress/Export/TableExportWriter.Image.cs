// Stand-in for the DevExpress WinForms suite's export engine (DevExpress.XtraPrinting): images, drawn
// with System.Drawing, of the table or of a control's own drawing.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Export
{
    using Control = System.Windows.Forms.Control;

    public static partial class TableExportWriter
    {
        // Mono's DrawToBitmap paints the control alone (Windows paints its children too); its own Visible flag.
        static readonly bool mono = Type.GetType("Mono.Runtime") != null;
        static readonly FieldInfo ownVisible = typeof(Control).GetField("is_visible", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>What the control shows, drawn by the control itself (under Mono, child by child).</summary>
        public static Bitmap DrawControl(Control control)
        {
            Bitmap bmp = new Bitmap(Math.Max(1, control.Width), Math.Max(1, control.Height));
            Draw(control, bmp, Point.Empty);
            return bmp;
        }

        static void Draw(Control control, Bitmap bmp, Point at)
        {
            control.DrawToBitmap(bmp, new Rectangle(at, control.Size));
            if (!mono) return;
            for (int i = control.Controls.Count - 1; i >= 0; i--)
            {
                Control child = control.Controls[i];
                if (ownVisible == null || (bool)ownVisible.GetValue(child)) Draw(child, bmp, new Point(at.X + child.Left, at.Y + child.Top));
            }
        }

        public static void SaveControlImage(Control control, Stream stream, ImageFormat format)
        {
            using (Bitmap bmp = DrawControl(control)) Save(bmp, stream, format);
        }

        /// <summary>Saves in the format asked for; formats this machine cannot encode (EMF, WMF, Exif under Mono) as PNG.</summary>
        public static void Save(Image image, Stream stream, ImageFormat format)
        {
            // GDI+ has no encoder for EMF or WMF, so those formats always come out as PNG here,
            // unlike DevExpress, which writes metafiles for them.
            ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().FirstOrDefault(c => c.FormatID == (format ?? ImageFormat.Png).Guid);
            if (codec == null) image.Save(stream, ImageFormat.Png);
            else image.Save(stream, codec, null);
        }

        /// <summary>The title, picture and table drawn on a white page, framed by the options' page border,
        /// at their resolution, saved in their format.</summary>
        public static void WriteImage(ExportTable table, Stream stream, ImageExportOptions options)
        {
            // Only the resolution, page border and format are read. ExportMode and PageRange are
            // ignored and the whole table goes into one image, whereas DevExpress can export each
            // page as its own image or file.
            using (Bitmap bmp = RenderTable(table, options.Resolution, options.PageBorderColor, options.PageBorderWidth)) Save(bmp, stream, options.Format);
        }

        public static Bitmap RenderTable(ExportTable table, int resolution, Color borderColor, int borderWidth)
        {
            const int margin = 10, pad = 4;
            float scale = Math.Max(resolution, 24) / 96f;
            int n = table.Captions.Count, rows = table.Rows.Count;
            using (Font font = new Font(FontFamily.GenericSansSerif, 8.25f), bold = new Font(font, FontStyle.Bold), titleFont = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold))
            using (Bitmap probe = new Bitmap(1, 1))
            using (Graphics m = Graphics.FromImage(probe))
            {
                int rowHeight = font.Height + 2 * pad;
                int[] widths = new int[n];
                for (int c = 0; c < n; c++)
                {
                    float w = m.MeasureString(table.Captions[c], bold).Width;
                    for (int r = 0; r < rows && r < 500; r++) w = Math.Max(w, m.MeasureString(Line(table.CellText(r, c)), font).Width);
                    widths[c] = (int)Math.Min(w, 300) + 2 * pad;
                }
                int titleHeight = string.IsNullOrEmpty(table.Title) ? 0 : titleFont.Height + 8;
                int pictureHeight = table.Picture == null ? 0 : table.Picture.Height + 8;
                rows = Math.Min(rows, Math.Max(0, (int)(20000 / scale) / rowHeight - 1));
                int width = Math.Max(Math.Max(widths.Sum(), table.Picture == null ? 0 : table.Picture.Width), 50) + 2 * margin;
                int height = titleHeight + pictureHeight + (n > 0 ? (rows + 1) * rowHeight : 0) + 2 * margin;
                Bitmap bmp = new Bitmap((int)Math.Ceiling(width * scale), (int)Math.Ceiling(height * scale));
                bmp.SetResolution(Math.Max(resolution, 24), Math.Max(resolution, 24));
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.PageUnit = GraphicsUnit.Pixel;
                    g.ScaleTransform(scale, scale);
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    int y = margin;
                    if (titleHeight > 0) { g.DrawString(table.Title, titleFont, Brushes.Black, margin, y); y += titleHeight; }
                    if (table.Picture != null) { g.DrawImage(table.Picture, margin, y, table.Picture.Width, table.Picture.Height); y += pictureHeight; }
                    using (StringFormat left = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
                    using (StringFormat right = new StringFormat(left) { Alignment = StringAlignment.Far })
                        for (int r = -1; n > 0 && r < rows; r++, y += rowHeight)
                        {
                            int x = margin;
                            if (r < 0) g.FillRectangle(Brushes.Gainsboro, x, y, widths.Sum(), rowHeight);
                            for (int c = 0; c < n; x += widths[c], c++)
                            {
                                object v = r < 0 ? table.Captions[c] : c < table.Rows[r].Length ? table.Rows[r][c] : null;
                                g.DrawRectangle(Pens.Gray, x, y, widths[c], rowHeight);
                                g.DrawString(Line(ExportTable.Text(v)), r < 0 ? bold : font, Brushes.Black, new RectangleF(x + pad, y, widths[c] - 2 * pad, rowHeight), IsNumber(v) ? right : left);
                            }
                        }
                    if (borderWidth > 0)
                        using (Pen pen = new Pen(borderColor, borderWidth))
                            g.DrawRectangle(pen, borderWidth / 2f, borderWidth / 2f, width - borderWidth, height - borderWidth);
                }
                return bmp;
            }
        }
    }
}
