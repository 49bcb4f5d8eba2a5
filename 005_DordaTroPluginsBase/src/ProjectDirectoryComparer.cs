using System.Collections.Generic;
using DordaTro.Common;

namespace DordaTro.Plugins.Base
{
    /// <summary>
    /// Sorts the folders of a project by name in natural order ("a2" before "a10"); nulls first.
    /// </summary>
    public class ProjectDirectoryComparer : IComparer<ProjectDirectory>
    {
        public int Compare(ProjectDirectory x, ProjectDirectory y)
        {
            if (x == null || y == null)
                return (x == null ? 0 : 1) - (y == null ? 0 : 1);

            return StringLogicalComparer.Compare(x.Name, y.Name);
        }
    }
}
