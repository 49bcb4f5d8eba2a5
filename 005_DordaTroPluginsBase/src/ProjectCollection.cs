using DordaTro.Common;

namespace DordaTro.Plugins.Base
{
    /// <summary>
    /// Projects of a solution.
    /// </summary>
    public class ProjectCollection : OwnedCollection<Solution, Project>
    {
        internal ProjectCollection(Solution solution)
            : base(solution)
        {
        }
    }
}
