// Stand-in for more of DevExpress.XtraBars.Docking (DevExpress WinForms suite): a panel's control
// container, a panel's caption drawn over its content, and the dock layout (each docked panel's
// visibility and size by name) kept in an XML file.
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace DevExpress.XtraBars.Docking
{
    /// <summary>The client area of a dock panel.</summary>
    public partial class ControlContainer : Panel
    {
        public ControlContainer() { Dock = System.Windows.Forms.DockStyle.Fill; }
    }

    public partial class DockPanel
    {
        const int CaptionHeight = 20;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Padding = new Padding(0, string.IsNullOrEmpty(Text) ? 0 : CaptionHeight, 0, 0);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (string.IsNullOrEmpty(Text)) return;
            e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, 0, 0, Width, CaptionHeight);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, Width - 4, CaptionHeight), SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    public partial class DockManager
    {
        public void SaveLayoutToXml(string fileName)
        {
            using (System.IO.Stream stream = System.IO.File.Create(fileName))
                SaveLayoutToStream(stream);
        }

        public void SaveLayoutToStream(System.IO.Stream stream)
        {
            // Writes only each named panel's visibility and size, in this stub's own XML shape;
            // DevExpress layout files also keep dock positions, tabs and floating state.
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("DockLayout");
            doc.AppendChild(root);
            foreach (DockPanel panel in Panels())
            {
                XmlElement e = doc.CreateElement("Panel");
                e.SetAttribute("Name", panel.Name);
                e.SetAttribute("Visible", panel.Visible.ToString());
                e.SetAttribute("Width", panel.Width.ToString());
                e.SetAttribute("Height", panel.Height.ToString());
                root.AppendChild(e);
            }
            doc.Save(stream);
        }

        public void RestoreLayoutFromXml(string fileName)
        {
            using (System.IO.Stream stream = System.IO.File.OpenRead(fileName))
                RestoreLayoutFromStream(stream);
        }

        public void RestoreLayoutFromStream(System.IO.Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            foreach (DockPanel panel in Panels())
            {
                XmlElement e = doc.SelectSingleNode(string.Format("/DockLayout/Panel[@Name='{0}']", panel.Name)) as XmlElement;
                if (e == null) continue;
                panel.Visible = bool.Parse(e.GetAttribute("Visible"));
                panel.Width = int.Parse(e.GetAttribute("Width"));
                panel.Height = int.Parse(e.GetAttribute("Height"));
            }
        }

        System.Collections.Generic.IEnumerable<DockPanel> Panels()
        {
            // Finds only named panels placed directly on Form, whereas the DevExpress manager
            // tracks all its panels, including nested and floating ones.
            if (Form == null) yield break;
            foreach (Control c in Form.Controls)
                if (c is DockPanel && !string.IsNullOrEmpty(c.Name)) yield return (DockPanel)c;
        }
    }
}
