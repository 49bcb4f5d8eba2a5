using System.Collections.Generic;
using DordaTro.Plugins.Base;

namespace DordaTro.SqlPythia.Compiler
{
    /// <summary>Chooses the projects of the solution to compile.</summary>
    public class ProjectsSelectorForm : CheckedItemsForm
    {
        public ProjectsSelectorForm(Solution solution)
            : base("Select projects", solution.Projects, "Name")
        {
        }

        public List<Project> GetSelectedProjects()
        {
            return GetCheckedItems<Project>();
        }
    }
}
