using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DordaTro.Common;
using DordaTro.Plugins.Base;

namespace DordaTro.Tests
{
    /// <summary>What the document and dialog tests share: temp file names, a document placed in a
    /// project whose cached result is the given data, a new settings folder, and finding a child control.</summary>
    internal static class TestDocuments
    {
        internal static string Temp(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }

        /// <summary>Puts the template's document in a project whose cached data set is the given one,
        /// as the solution explorer finds it after a compile.</summary>
        internal static ProjectFile InProject(ItemTemplate template, DataSet data, string fileName)
        {
            Project project = new Project { ID = Guid.NewGuid() };
            DataCache.MainCache.SetDataSet(project.ID, data);
            ProjectFile file = new ProjectFile { Name = fileName };
            file.Template = template;
            project.AddFile(file);
            return file;
        }

        /// <summary>Adds the task to the template and runs it on the data, as a compile does.</summary>
        internal static void Execute(ItemTemplate template, Task task, DataSet data)
        {
            template.Tasks.Add(task);
            TaskExecutionContext context = new TaskExecutionContext(data, null);
            template.BeginExecute(context);
            try
            {
                task.Execute(context);
            }
            finally
            {
                template.EndExecute(context);
            }
        }

        /// <summary>Runs the body with the user's settings in a new empty folder.</summary>
        internal static void InNewHome(Action body)
        {
            string saved = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Temp(""));
            try { body(); }
            finally { Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", saved); }
        }

        internal static T Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = child as T ?? Find<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
