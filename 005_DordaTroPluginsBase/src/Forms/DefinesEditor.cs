/*
 * Lets the user edit a defines collection on clones, so Cancel throws away every change. The
 * constructor clones each define into the list box, and selecting an entry puts it in the property
 * grid, where edits change only the clone. Add makes a new instance of the given define type, and
 * Remove drops the selected entry. Only a close with OK has OnFormClosing replace the caller's
 * collection contents with the listed defines, in list order.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DordaTro.Dialogs;

namespace DordaTro.Plugins.Base.Forms
{
    /// <summary>
    /// Dialog that edits a collection of defines: a list of the defines, a property grid for the
    /// selected one, Add and Remove. The defines are edited as copies; OK writes them back.
    /// </summary>
    public class DefinesEditor : BaseForm
    {
        /// <summary>
        /// Add creates this type through Activator, so it needs a public parameterless constructor
        /// and must derive from Define.
        /// </summary>
        private readonly Type _DefineType;
        /// <summary>
        /// The caller's collection; it is changed only when the form closes with OK.
        /// </summary>
        private readonly IList _Defines;
        private readonly object _Owner;

        private ListBox listDefines;
        private PropertyGridEx propDefine;
        private Button btnAdd;
        private Button btnRemove;
        private Button btnOK;
        private Button btnCancel;

        public DefinesEditor(string providerInvariantName, string connectionString, Type defineType, IList defines)
        {
            _DefineType = defineType;
            _Defines = defines;
            // The copies keep the collection's owner (whose provider and connection string the
            // caller passes too), so lookup commands reach its connection.
            _Owner = defines.GetType().GetProperty("Owner").GetValue(defines, null);

            InitializeComponent();

            // The list holds clones, not the originals, so grid edits stay off the caller's
            // defines until OK.
            foreach (Define define in defines)
                AddCopy((Define)define.Clone());
            // Selecting the first entry raises OnSelectedIndexChanged, which loads it into the
            // property grid.
            if (listDefines.Items.Count > 0)
                listDefines.SelectedIndex = 0;
            UpdateButtons();
        }

        private void AddCopy(Define define)
        {
            // Clones and newly added defines both get the collection's owner before they are
            // listed.
            define.SetOwner(_Owner);
            listDefines.Items.Add(define);
        }

        private void UpdateButtons()
        {
            btnRemove.Enabled = listDefines.SelectedItem != null;
        }

        private void OnAddClick(object sender, EventArgs e)
        {
            Define define = (Define)Activator.CreateInstance(_DefineType);
            // The name counts the existing entries: with 2 defines listed, the new one is DEFINE3.
            define.Name = string.Format("DEFINE{0}", listDefines.Items.Count + 1);
            AddCopy(define);
            // Selecting the new define shows it in the grid, ready to edit.
            listDefines.SelectedItem = define;
        }

        private void OnRemoveClick(object sender, EventArgs e)
        {
            int index = listDefines.SelectedIndex;
            if (index < 0)
                return;

            listDefines.Items.RemoveAt(index);
            if (listDefines.Items.Count > 0)
                listDefines.SelectedIndex = Math.Min(index, listDefines.Items.Count - 1);
            UpdateButtons();
        }

        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            propDefine.SelectedObject = listDefines.SelectedItem;
            UpdateButtons();
        }

        private void OnPropertyValueChanged(object s, PropertyGridEx.PropertyValueChangedEventArgs e)
        {
            // The list shows the names, so a renamed define is redrawn.
            int index = listDefines.SelectedIndex;
            if (index >= 0)
                listDefines.Items[index] = listDefines.Items[index];
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;

            // Clearing and then re-adding drops the removed defines and gives the caller the list
            // order.
            _Defines.Clear();
            foreach (Define define in listDefines.Items)
                _Defines.Add(define);
        }

        private void InitializeComponent()
        {
            listDefines = new ListBox();
            propDefine = new PropertyGridEx();
            btnAdd = new Button();
            btnRemove = new Button();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();

            listDefines.DisplayMember = "Name";
            listDefines.IntegralHeight = false;
            listDefines.Location = new Point(12, 12);
            listDefines.Size = new Size(180, 340);
            listDefines.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            listDefines.SelectedIndexChanged += new EventHandler(OnSelectedIndexChanged);

            propDefine.Location = new Point(200, 12);
            propDefine.Size = new Size(372, 340);
            propDefine.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            propDefine.PropertyValueChanged += OnPropertyValueChanged;

            btnAdd.Text = "Add";
            btnAdd.Location = new Point(12, 362);
            btnAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnAdd.Click += new EventHandler(OnAddClick);

            btnRemove.Text = "Remove";
            btnRemove.Location = new Point(92, 362);
            btnRemove.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnRemove.Click += new EventHandler(OnRemoveClick);

            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(416, 362);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(497, 362);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(584, 397);
            Controls.AddRange(new Control[] { listDefines, propDefine, btnAdd, btnRemove, btnOK, btnCancel });
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Defines";
            FormClosing += new FormClosingEventHandler(OnFormClosing);
            ResumeLayout(false);
        }
    }
}
