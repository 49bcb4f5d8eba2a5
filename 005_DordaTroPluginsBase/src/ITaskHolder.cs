/*
 * Contract for hosts that set up a project file and activate or clear tasks.
 */
namespace DordaTro.Plugins.Base
{
    public interface ITaskHolder
    {
        void InitializeProjectFile(ProjectFile file);
        void ActivateTask(Task task);
        void ClearTask();
    }
}
