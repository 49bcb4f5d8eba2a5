using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DordaTro.Common;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;

namespace DordaTro.SqlPythia.Editors.Shared.Solutions
{
    /// <summary>
    /// What the solution and project property dialogs share: name, description and the list of
    /// configurations, each edited in a property grid, with its connection and defines. The
    /// configurations are edited in place; name and description are written back on OK.
    /// </summary>
    public abstract class ConfigurationsEditor : BaseForm
    {
        private readonly IList configurations;
        private readonly Type configurationType;
        private readonly Type defineType;

        private TextBox edName;
        private RichEditEx edDescription;
        private ListBox listConfigurations;
        private PropertyGridEx propConfiguration;

        protected ConfigurationsEditor(IList configurations, Type configurationType, Type defineType)
        {
            this.configurations = configurations;
            this.configurationType = configurationType;
            this.defineType = defineType;
            InitializeComponent();
        }

        protected void SetValues(string name, string description, object activeConfiguration)
        {
            edName.Text = name;
            if (Utils.IsRtf(description))
                edDescription.RtfText = description;
            else
                edDescription.Text = description;
            foreach (object configuration in configurations)
                listConfigurations.Items.Add(configuration);
            listConfigurations.SelectedItem = activeConfiguration;
        }

        /// <summary>Writes the name and description back; runs when the dialog closes with OK.</summary>
        protected abstract void ApplyValues(string name, string description);

        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            propConfiguration.SelectedObject = listConfigurations.SelectedItem;
        }

        private void OnAddClick(object sender, EventArgs e)
        {
            object configuration = Activator.CreateInstance(configurationType, string.Format("Configuration {0}", configurations.Count + 1));
            configurations.Add(configuration);
            listConfigurations.SelectedIndex = listConfigurations.Items.Add(configuration);
        }

        private void OnRemoveClick(object sender, EventArgs e)
        {
            object configuration = listConfigurations.SelectedItem;
            if (configuration == null)
                return;
            configurations.Remove(configuration);
            listConfigurations.Items.Remove(configuration);
        }

        private void OnConnectionClick(object sender, EventArgs e)
        {
            object configuration = listConfigurations.SelectedItem;
            if (configuration == null)
                return;
            IConnectionSource source = (IConnectionSource)configuration;
            using (ConnectionEditor editor = new ConnectionEditor(source.Provider, source.ConnectionString))
            {
                if (editor.ShowDialog(this) != DialogResult.OK)
                    return;
                Type type = configuration.GetType();
                type.GetProperty("ProviderInvariantName").SetValue(configuration, editor.SelectedFactoryInvariantName, null);
                type.GetProperty("Provider").SetValue(configuration, editor.SelectedFactoryName, null);
                type.GetProperty("ConnectionString").SetValue(configuration, editor.SelectedConnectionString, null);
            }
            propConfiguration.Refresh();
        }

        private void OnDefinesClick(object sender, EventArgs e)
        {
            object configuration = listConfigurations.SelectedItem;
            if (configuration == null)
                return;
            IConnectionSource source = (IConnectionSource)configuration;
            IList defines = (IList)configuration.GetType().GetProperty("Defines").GetValue(configuration, null);
            using (DefinesEditor editor = new DefinesEditor(source.Provider, source.ConnectionString, defineType, defines))
                editor.ShowDialog(this);
            propConfiguration.Refresh();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;
            if (string.IsNullOrWhiteSpace(edName.Text))
            {
                InfoBox.Show(this, Solution.ProgramName, "Please enter name.", "Name is required.", InfoBoxIcon.Warning);
                e.Cancel = true;
                return;
            }
            ApplyValues(edName.Text.Trim(), edDescription.RtfText);
        }

        private Button AddButton(string text, int x, int y, AnchorStyles anchor, EventHandler click)
        {
            Button button = new Button { Text = text, Location = new Point(x, y), Width = 90, Anchor = anchor };
            if (click != null)
                button.Click += click;
            Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            const AnchorStyles TopLeftRight = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            const AnchorStyles BottomLeft = AnchorStyles.Bottom | AnchorStyles.Left;
            const AnchorStyles BottomRight = AnchorStyles.Bottom | AnchorStyles.Right;
            SuspendLayout();
            Controls.Add(new Label { Text = "Name:", Location = new Point(12, 15), AutoSize = true });
            edName = new TextBox { Location = new Point(110, 12), Size = new Size(478, 20), Anchor = TopLeftRight };
            Controls.Add(new Label { Text = "Description:", Location = new Point(12, 41), AutoSize = true });
            edDescription = new RichEditEx { Location = new Point(110, 38), Size = new Size(478, 60), Anchor = TopLeftRight };
            Controls.Add(new Label { Text = "Configurations:", Location = new Point(12, 108), AutoSize = true });
            listConfigurations = new ListBox { Location = new Point(12, 126), Size = new Size(180, 250), IntegralHeight = false, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left };
            listConfigurations.SelectedIndexChanged += OnSelectedIndexChanged;
            propConfiguration = new PropertyGridEx { Location = new Point(200, 126), Size = new Size(388, 250), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | TopLeftRight };
            Controls.AddRange(new Control[] { edName, edDescription, listConfigurations, propConfiguration });
            AddButton("Add", 12, 384, BottomLeft, OnAddClick);
            AddButton("Remove", 108, 384, BottomLeft, OnRemoveClick);
            AddButton("Connection ...", 200, 384, BottomLeft, OnConnectionClick);
            AddButton("Defines ...", 296, 384, BottomLeft, OnDefinesClick);
            AcceptButton = AddButton("OK", 402, 420, BottomRight, null);
            ((Button)AcceptButton).DialogResult = DialogResult.OK;
            CancelButton = AddButton("Cancel", 498, 420, BottomRight, null);
            ((Button)CancelButton).DialogResult = DialogResult.Cancel;
            ClientSize = new Size(600, 455);
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            FormClosing += OnFormClosing;
            ResumeLayout(false);
        }
    }
}
