using System.Collections.Generic;
using DordaTro.Plugins.Base;

namespace DordaTro.SqlPythia.Compiler
{
    /// <summary>Chooses the files of the project to compile.</summary>
    public class ProjectFilesSelectorForm : CheckedItemsForm
    {
        public ProjectFilesSelectorForm(Project project)
            : base("Select files", project.Files, "Name")
        {
        }

        public List<ProjectFile> GetSelectedFiles()
        {
            return GetCheckedItems<ProjectFile>();
        }
    }
}
