/*
 * Lifecycle states of a task, with explicit numeric codes from zero to five.
 */
namespace DordaTro.Plugins.Base
{
    public enum TaskState
    {
        NotStarted = 0,
        Executing = 1,
        Finished = 2,
        Failed = 3,
        Pending = 4,
        Cancelled = 5
    }
}
