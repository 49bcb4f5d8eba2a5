/*
 * Adds a private checked-list-box item type to the main form that carries an extra untyped Tag, so
 * each listed entry can hold any object next to its check state.
 */
#region Using Directives

using System.Windows.Forms;

using DordaTro.SqlPythia.Actions;


using DevExpress.Utils;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DordaTro.Plugins.Base;
using DordaTro.Common;
using DordaTro.Plugins.Base.Forms;

using DordaTro.Dialogs;

#endregion

namespace DordaTro.SqlPythia
{
    public partial class MainForm : RibbonForm, IFrameContainer
    {
        private class CheckedListItem : CheckedListBoxItem
        {
            /// <summary>
            /// Holds whatever object the caller attaches; it may be left null.
            /// </summary>
            public object Tag
            {
                get;
                set;
            }
        }
    }
}
