/*
 * Callbacks a frame's host implements to refresh a page icon and record recently used files.
 */
namespace DordaTro.Plugins.Base.Forms
{
    // 这是一个窗口容器,用于通知空间的属性改变,主要用于页文件的关闭,以及属性的变更改变
    // 如标记为修改等情况
    // 如 DefineEditor
    public interface IFrameContainer
    {
        void UpdatePageIcon(BaseFrame frame);
        void RegisterScriptMruFile(string fileName);
        void TouchMruFile(string fileName);
    }    
}
