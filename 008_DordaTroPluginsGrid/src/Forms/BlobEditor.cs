/*
 * Renders a byte array as a read-only hex dump in a monospace text box, with the byte count and
 * any detected MIME type in the title.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DordaTro.Common;

namespace DordaTro.Plugins.Grid.Forms
{
    /// <summary>
    /// Shows a BLOB cell value as a hex dump, 16 bytes a line with their text, under its MIME type.
    /// </summary>
    public class BlobEditor : XtraForm
    {
        public BlobEditor(byte[] blob)
        {
            StringBuilder text = new StringBuilder();
            // Each line has an 8-digit hex offset, then 16 hex pairs, then the printable text; the
            // second line of a 20-byte blob starts 00000010 and shows 4 pairs.
            for (int offset = 0; offset < blob.Length; offset += 16)
            {
                int count = Math.Min(16, blob.Length - offset);
                text.AppendFormat("{0:X8}  ", offset);
                for (int i = 0; i < 16; i++)
                    text.Append(i < count ? blob[offset + i].ToString("X2") + " " : "   ");
                text.Append(' ');
                for (int i = 0; i < count; i++)
                    text.Append(blob[offset + i] >= 32 && blob[offset + i] < 127 ? (char)blob[offset + i] : '.');
                text.AppendLine();
            }
            TextBox textBox = new TextBox();
            textBox.Multiline = true;
            textBox.ReadOnly = true;
            textBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            textBox.WordWrap = false;
            textBox.Font = new Font(FontFamily.GenericMonospace, 9f);
            textBox.Dock = DockStyle.Fill;
            textBox.Text = text.ToString();
            Controls.Add(textBox);
            string mimeType = WinAPI.FindMimeFromData(blob);
            // The MIME part is left out when FindMimeFromData returns null; an empty blob gives an
            // empty dump and "0 bytes".
            Text = string.Format("BLOB: {0} bytes{1}", blob.Length, mimeType != null ? ", " + mimeType : string.Empty);
            ClientSize = new Size(640, 360);
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
