using System.Collections.Generic;
using DordaTro.Common;

namespace DordaTro.Plugins.Base
{
    /// <summary>
    /// Sorts the configurations of a solution by name in natural order ("a2" before "a10"); nulls first.
    /// </summary>
    public class SolutionConfigurationComparer : IComparer<SolutionConfiguration>
    {
        public int Compare(SolutionConfiguration x, SolutionConfiguration y)
        {
            if (x == null || y == null)
                return (x == null ? 0 : 1) - (y == null ? 0 : 1);

            return StringLogicalComparer.Compare(x.Name, y.Name);
        }
    }
}
