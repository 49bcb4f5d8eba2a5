/*
 * Gives the nested GridProperties class its constructor, which keeps the layout view it works on.
 */
using DevExpress.XtraGrid.Views.Layout;

namespace DordaTro.Plugins.Cards.Forms
{
    public partial class CardsHost
    {
        private partial class GridProperties
        {
            public GridProperties(LayoutView view)
            {
                _View = view;
            }
        }
    }
}
