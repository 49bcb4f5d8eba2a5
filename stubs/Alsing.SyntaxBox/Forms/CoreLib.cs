// Stand-in for Alsing SyntaxBox (Alsing.Windows.Forms.CoreLib.IScrollBar): the scroll bar an edit
// view creates through CreateHScrollBar/CreateVScrollBar; the view sets its range and position
// and scrolls when it raises Scroll.
using System.Windows.Forms;

namespace Alsing.Windows.Forms.CoreLib
{
    public interface IScrollBar
    {
        int LargeChange { set; }
        int Maximum { set; }
        int Minimum { set; }
        int Value { set; }
        event ScrollEventHandler Scroll;
    }
}
