// Stand-in for DevExpress.XtraTreeList (DevExpress WinForms suite): custom drawing of a node's cell;
// the font and colour set by the handler are applied to the node like a node cell style.
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.Utils.Drawing
{
    /// <summary>Hands out fonts derived from a base font, made once per style.</summary>
    public partial class GraphicsCache
    {
        readonly System.Collections.Generic.Dictionary<string, Font> fonts = new System.Collections.Generic.Dictionary<string, Font>();
        internal Font BaseFont;
        public Font GetFont(Font font, FontStyle style)
        {
            font = font ?? BaseFont ?? SystemFonts.DefaultFont;
            string key = font.Name + font.Size + style;
            Font f;
            if (!fonts.TryGetValue(key, out f)) fonts[key] = f = new Font(font, style);
            return f;
        }
    }
}

namespace DevExpress.XtraTreeList
{
    public partial class CustomDrawNodeCellEventArgs : NodeEventArgs
    {
        public CustomDrawNodeCellEventArgs(TreeListNode node, TreeListColumn column, AppearanceObject appearance, GraphicsCache cache) : base(node) { Column = column; Appearance = appearance; Cache = cache; }
        public TreeListColumn Column { get; }
        public AppearanceObject Appearance { get; }
        public GraphicsCache Cache { get; }
    }
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public partial class TreeList
    {
        CustomDrawNodeCellEventHandler customDraw;
        GraphicsCache drawCache;

        /// <summary>Raised with each node's cell style, so its handler sets the node's font and colour.</summary>
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell
        {
            add { if (customDraw == null) NodeCellStyle += RaiseCustomDrawNodeCell; customDraw += value; }
            remove { customDraw -= value; if (customDraw == null) NodeCellStyle -= RaiseCustomDrawNodeCell; }
        }

        void RaiseCustomDrawNodeCell(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (drawCache == null) drawCache = new GraphicsCache();
            drawCache.BaseFont = Font;
            if (customDraw != null) customDraw(this, new CustomDrawNodeCellEventArgs(e.Node, e.Column, e.Appearance, drawCache));
        }
    }
}
