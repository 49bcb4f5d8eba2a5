// Stand-in for DevExpress.XtraDataLayout (DevExpress WinForms suite): a layout control that shows
// the current record of its data source, one captioned text box per field, one under the other.
// The customization form shows and hides items (and edits an item's caption in a property grid);
// the layout (items in order, captions, visibility) is saved to and restored from an XML stream.
// Printing and exports write the source's rows with the shown fields.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Export;

namespace DevExpress.XtraDataLayout
{
    public partial class OptionsCustomizationForm
    {
        public bool ShowPropertyGrid { get; set; }
    }

    public partial class DataLayoutOptionsView
    {
        /// <summary>
        /// This is only kept: items are not highlighted under the mouse as they are in DevExpress.
        /// </summary>
        public bool AllowHotTrack { get; set; }
    }

    public partial class DataLayoutControl : LayoutControl, IPrintable, IExportTableSource
    {
        Form customizationForm;
        CheckedListBox customizationList;

        public DataLayoutControl() { AutoScroll = true; }

        public event EventHandler Changed;
        public object DataSource { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public DataLayoutOptionsView OptionsView { get; } = new DataLayoutOptionsView();

        /// <summary>Made on first use and hidden (not closed) by its close box, so it stays available.</summary>
        public Form CustomizationForm
        {
            get
            {
                if (customizationForm == null)
                {
                    customizationForm = new Form { Text = "Customization", FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, Size = new Size(260, 360) };
                    customizationList = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = "Text" };
                    customizationForm.Controls.Add(customizationList);
                    if (OptionsCustomizationForm.ShowPropertyGrid)
                    {
                        PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Bottom, Height = 150, ToolbarVisible = false, HelpVisible = false };
                        customizationForm.Controls.Add(grid);
                        customizationList.SelectedIndexChanged += delegate { grid.SelectedObject = customizationList.SelectedItem; };
                        grid.PropertyValueChanged += delegate { Arrange(); OnChanged(); customizationList.Refresh(); };
                    }
                    customizationList.ItemCheck += delegate (object sender, ItemCheckEventArgs e)
                    {
                        ((BaseLayoutItem)customizationList.Items[e.Index]).Visibility = e.NewValue == CheckState.Checked ? LayoutVisibility.Always : LayoutVisibility.Never;
                        BeginInvoke((MethodInvoker)Arrange);
                        OnChanged();
                    };
                    customizationForm.FormClosing += delegate (object sender, FormClosingEventArgs e)
                    {
                        if (e.CloseReason != CloseReason.UserClosing) return;
                        e.Cancel = true;
                        customizationForm.Hide();
                    };
                }
                return customizationForm;
            }
        }

        public void ShowCustomizationForm()
        {
            Form form = CustomizationForm;
            customizationList.Items.Clear();
            foreach (LayoutControlItem item in Items()) customizationList.Items.Add(item, !item.IsHidden);
            if (form.Owner == null) form.Owner = FindForm();
            form.Show();
        }

        public void HideCustomizationForm() { if (customizationForm != null) customizationForm.Hide(); }

        List<LayoutControlItem> Items()
        {
            List<LayoutControlItem> items = new List<LayoutControlItem>();
            if (Root != null) foreach (BaseLayoutItem i in Root.Items) if (i is LayoutControlItem) items.Add((LayoutControlItem)i);
            return items;
        }

        static string Field(LayoutControlItem item) { return item.Name.Substring("ItemFor".Length); }

        PropertyDescriptorCollection Fields()
        {
            return DataSource == null ? new PropertyDescriptorCollection(null) : ListBindingHelper.GetListItemProperties(DataSource);
        }

        /// <summary>One item per field of the data source, captioned with the field's name.</summary>
        public void RetrieveFields()
        {
            Build(null);
        }

        /// <summary>Makes the items: for the stored entries (in their order) or for every field.</summary>
        void Build(List<XmlElement> stored)
        {
            if (Root == null) Root = new LayoutControlGroup { Name = "Root" };
            foreach (LayoutControlItem item in Items()) { Controls.Remove(item.Control); item.Control.Dispose(); }
            Root.Items.Clear();
            PropertyDescriptorCollection fields = Fields();
            List<string[]> entries = new List<string[]>();
            if (stored == null) foreach (PropertyDescriptor p in fields) entries.Add(new[] { p.Name, p.DisplayName, "True" });
            else foreach (XmlElement e in stored) entries.Add(new[] { e.GetAttribute("Field"), e.GetAttribute("Text"), e.GetAttribute("Visible") });
            foreach (string[] entry in entries)
            {
                if (fields.Find(entry[0], true) == null) continue;
                // Every field gets a plain text box whatever its type, unlike DevExpress, which
                // picks an editor by field type, such as a check editor for booleans.
                TextBox box = new TextBox { Name = entry[0] + "TextBox", Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right };
                box.DataBindings.Add("Text", DataSource, entry[0], true);
                Controls.Add(box);
                Root.Items.Add(new LayoutControlItem { Name = "ItemFor" + entry[0], Text = entry[1], Control = box, Visibility = bool.Parse(entry[2]) ? LayoutVisibility.Always : LayoutVisibility.Never });
            }
            Arrange();
            OnChanged();
        }

        /// <summary>Places the shown items' editors one under the other, right of the widest caption.</summary>
        void Arrange()
        {
            // Items are laid out in one column with no groups, tabs or side-by-side items, which
            // the DevExpress layout supports.
            int captionWidth = 0, y = 8;
            foreach (LayoutControlItem item in Items()) if (!item.IsHidden) captionWidth = Math.Max(captionWidth, TextRenderer.MeasureText(item.Text ?? "", Font).Width);
            foreach (LayoutControlItem item in Items())
            {
                if (item.IsHidden) continue;
                item.Control.SetBounds(captionWidth + 16, y, Math.Max(ClientSize.Width - captionWidth - 28, 60), item.Control.Height);
                y += item.Control.Height + 6;
            }
            Invalidate();
        }

        void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

        public void SaveLayoutToStream(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("DataLayout");
            doc.AppendChild(root);
            foreach (LayoutControlItem item in Items())
            {
                XmlElement e = doc.CreateElement("Item");
                e.SetAttribute("Field", Field(item));
                e.SetAttribute("Text", item.Text ?? "");
                e.SetAttribute("Visible", (!item.IsHidden).ToString());
                root.AppendChild(e);
            }
            doc.Save(stream);
        }

        /// <summary>Items of fields that the data source no longer has are left out.</summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            List<XmlElement> stored = new List<XmlElement>();
            // Only Item elements directly under the root are read, so a layout saved by the
            // DevExpress control restores no items here.
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("Item")) stored.Add(e);
            Build(stored);
        }

        /// <summary>The source's rows with the shown fields, captioned as the items are.</summary>
        public ExportTable GetExportTable()
        {
            List<LayoutControlItem> shown = Items().FindAll(i => !i.IsHidden);
            ExportTable table = new ExportTable("", shown.ConvertAll(i => i.Text));
            PropertyDescriptorCollection fields = Fields();
            System.Collections.IList list = ListBindingHelper.GetList(DataSource) as System.Collections.IList;
            if (list != null)
                foreach (object row in list)
                    table.Rows.Add(shown.ConvertAll(i => fields.Find(Field(i), true).GetValue(row)).ToArray());
            return table;
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); Arrange(); }
    }
}
