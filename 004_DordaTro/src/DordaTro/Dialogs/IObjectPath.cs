/*
 * Contract for objects that take a new path string to update.
 */
using DevExpress.XtraTreeList.Nodes;

namespace DordaTro.Dialogs
{
    public interface IObjectPath
    {
        void UpdateNodePath(string NewPath);
    }
}
