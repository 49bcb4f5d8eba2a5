/*
 * Dialog where the user picks an item template and a name for a new project item. The
 * three-argument constructor fills the card grid from ItemTemplate.ListTemplates for the given
 * DataSet. Focusing a card puts that template into the property grid so its properties can be
 * edited. SelectedTemplate reads the focused row, and SelectedName reads the name box with the
 * template's extension forced onto it. When the dialog closes with OK, FormClosing checks the
 * template, the name, duplicates in the project and on disk, and the template's own validation,
 * cancelling the close at the first failure.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.Common;
using DordaTro.Plugins.Base;

namespace DordaTro.SqlPythia.Editors.Shared.Solutions
{
    public partial class TemplateSelector : BaseForm
    {
        private Project project;
        private string path;
        private DataSet dataSet;

        /// <summary>
        /// This constructor leaves path and dataSet null and the grid unbound; only the
        /// three-argument form fills the template list.
        /// </summary>
        public TemplateSelector(Project project)
        {
            InitializeComponent();
            this.project = project;
        }

        /// <summary>
        /// path is the folder a new item goes to; dataSet is the schema the templates are offered
        /// for.
        /// </summary>
        public TemplateSelector(Project project, string path, DataSet dataSet)
            : this(project)
        {
            this.path = path;
            this.dataSet = dataSet;
            gridTemplates.DataSource = ItemTemplate.ListTemplates(dataSet);
        }

        private void TemplateSelector_Load(Object sender, EventArgs e)
        {
            // Puts the caret in the name box so the user can type at once.
            ActiveControl = edName;
        }

        private void TemplateSelector_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // Only user-initiated or unspecified closes are checked; any other close reason passes
            // through unchecked.
            if (e.CloseReason != CloseReason.UserClosing && e.CloseReason != CloseReason.None)
                return;

            // Cancel or the window's close box leave DialogResult other than OK, so they close
            // without any checks.
            if (DialogResult != DialogResult.OK)
                return;

            if (SelectedTemplate == null)
            {
                InfoBox.Show(this, Program.Name, "Please select template.",
                    "Template is required to add new item.",
                    InfoBoxIcon.Error);
                e.Cancel = true;
                return;
            }

            String selectedName = SelectedName;
            if (String.IsNullOrEmpty(selectedName))
            {
                InfoBox.Show(this, Program.Name, "Please select item name.",
                    "Item name is required to add new item.",
                    InfoBoxIcon.Error);
                e.Cancel = true;
                return;
            }

            // The name already carries the template extension here, e.g. typed "Report" with
            // extension ".sql" is checked as "Report.sql".
            if (project != null && project.ContainsFile(selectedName))
            {
                InfoBox.Show(this, Program.Name, "File already exists in project.",
                    "File with selected name already exists in project.",
                    InfoBoxIcon.Error);
                e.Cancel = true;
                return;
            }

            String fullpath = null;
            // With no project, or a contained one, fullpath stays null and the disk check below is
            // skipped.
            if (project != null && !project.IsContainedProject)
                fullpath = Path.Combine(path, selectedName);

            if (fullpath != null && File.Exists(fullpath))
            {
                InfoBox.Show(this, Program.Name, "File already exists on disk.",
                    "File with selected name already exists on disk.",
                    InfoBoxIcon.Error);
                e.Cancel = true;
                return;
            }

            if (SelectedTemplate == null)
                return;

            try
            {
                // Any exception from ValidateTemplate is shown with its message, and the dialog
                // stays open so the properties can be corrected.
                SelectedTemplate.ValidateTemplate();
            }
            catch (Exception exc)
            {
                InfoBox.Show(this, Program.Name, "Properties are not valid.",
                    exc.Message,
                    InfoBoxIcon.Error);
                e.Cancel = true;
                return;
            }
        }

        private void viewTemplates_FocusedRowChanged(Object sender, FocusedRowChangedEventArgs e)
        {
            // Cleared first, so focusing a row that is not an ItemTemplate leaves the property
            // grid empty instead of showing the previous template.
            propProperties.SelectedObject = null;

            ItemTemplate template = viewTemplates.GetRow(e.FocusedRowHandle) as ItemTemplate;
            if (template == null)
                return;

            propProperties.SelectedObject = template;
        }

        public ItemTemplate SelectedTemplate
        {
            get
            {
                int index = viewTemplates.FocusedRowHandle;
                // A negative handle means no data row is focused, for example when the list is
                // empty.
                if (index < 0)
                    return null;
                return viewTemplates.GetRow(index) as ItemTemplate;
            }
        }

        public String SelectedName
        {
            get
            {
                ItemTemplate template = SelectedTemplate;
                if (template == null)
                    return null;

                // Trimmed text gets its extension replaced, e.g. " query.txt " with ".sql" becomes
                // "query.sql"; an empty box yields an empty string, which FormClosing rejects.
                return Path.ChangeExtension(edName.Text.Trim(), template.Extension);
            }
            set
            {
                // The setter stores only the trimmed text; the extension is applied when the value
                // is read.
                edName.Text = Utils.NonNullString(value).Trim();
            }
        }

        private void edName_ButtonClick(Object sender, ButtonPressedEventArgs e)
        {
            // Only the first editor button opens the path picker; the designer gives edName
            // exactly one button.
            if (e.Button.Index != 0)
                return;

            ProjectFilePathSelector selector = new ProjectFilePathSelector(project, edName.Text);

            try
            {
                if (selector.ShowDialog() == DialogResult.OK)
                {
                    // The picked path replaces the whole name text; the extension is still
                    // replaced on reading.
                    edName.Text = selector.SelectedPath;
                }
            }
            finally
            {
                // The picker is disposed whether or not the user confirmed.
                if (selector != null) selector.Dispose();
            }
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
