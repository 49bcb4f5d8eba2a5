using System.Collections.Generic;
using DordaTro.Common;

namespace DordaTro.Plugins.Base
{
    /// <summary>
    /// Sorts the configurations of a project by name in natural order ("a2" before "a10"); nulls first.
    /// </summary>
    public class ProjectConfigurationComparer : IComparer<ProjectConfiguration>
    {
        public int Compare(ProjectConfiguration x, ProjectConfiguration y)
        {
            if (x == null || y == null)
                return (x == null ? 0 : 1) - (y == null ? 0 : 1);

            return StringLogicalComparer.Compare(x.Name, y.Name);
        }
    }
}
