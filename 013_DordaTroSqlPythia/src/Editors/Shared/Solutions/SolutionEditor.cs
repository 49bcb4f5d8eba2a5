using DordaTro.Plugins.Base;

namespace DordaTro.SqlPythia.Editors.Shared.Solutions
{
    /// <summary>
    /// Solution properties: name, description, configurations with their connections and defines.
    /// </summary>
    public class SolutionEditor : ConfigurationsEditor
    {
        private readonly Solution solution;

        public SolutionEditor(Solution solution)
            : base(solution.Configurations, typeof(SolutionConfiguration), typeof(SolutionDefine))
        {
            this.solution = solution;
            SaveOnClose = true;
            Text = "Solution properties";
            SetValues(solution.Name, solution.Description, solution.ActiveConfiguration);
        }

        /// <summary>Whether OK also writes the solution file.</summary>
        public bool SaveOnClose { get; set; }

        protected override void ApplyValues(string name, string description)
        {
            solution.Name = name;
            solution.Description = description;
            // A solution with configurations always has an active one, so its connection is known.
            if (solution.ActiveConfiguration == null && solution.Configurations.Count > 0)
                solution.ActiveConfigurationPosition = 0;
            if (SaveOnClose)
                solution.SaveToFile();
        }
    }
}
