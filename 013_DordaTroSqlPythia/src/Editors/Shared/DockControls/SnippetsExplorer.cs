/*
 * Lets the user pick a snippet bank from a lookup on a top bar and browse, add, edit, remove,
 * rename and drop snippets of that bank in a path tree. Each bank is a ".bank" file under the
 * snippets folder of the user data folder. LoadBanks scans those files and reads each bank's
 * Description and ImageIndex. On load, RefreshBanks fills the lookup and sets CurrentBankName. The
 * resulting EditValueChanged runs RefreshTree, which builds the shared storage field for that bank
 * file and fills the tree. The edit handlers all write through that storage and then update tree
 * nodes directly, and the static InitialBank carries the shown bank name from RefreshTree to later
 * RefreshBanks calls.
 */
namespace DordaTro.SqlPythia.Editors.Shared.DockControls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using System.IO;
    using DordaTro.Dialogs;
    using DevExpress.XtraTreeList;
    using DevExpress.Utils;
    using DordaTro.Common;
    using DordaTro.DataStorage;
    using DordaTro.SqlPythia.Editors.Data;
    using DordaTro.SqlPythia.Editors.Shared.Snippets;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraEditors.Controls;


    /// <summary>
    /// Summary description for SnippetsExplorer.
    /// </summary>
    public partial class SnippetsExplorer : XtraUserControl
    {
        /// <summary>
        /// Subdirectory in profile that contains snippet files
        /// </summary>
        public const string SnippetsSettingsDirectory = @"Storage\Snippets";

        /// <summary>
        /// Name of active snippet bank
        /// </summary>
        public string CurrentBankName
        {
            // Reads the lookup's EditValue, which holds a bank name because ValueMember is "Name",
            // and falls back to DefaultBank when it is null or empty.
            get {
                string bankName = barSnippetBanks.EditValue as string;

                if ((bankName == null) || (string.IsNullOrEmpty(bankName)))
                    bankName = DefaultBank;

                return bankName;

            }
            set
            {
                // Any exception from the assignment is swallowed, so a rejected value leaves the
                // previous selection and its tree in place; an accepted change raises
                // EditValueChanged, which reloads the tree.
                try
                {
                    barSnippetBanks.EditValue = value;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Default bank name
        /// </summary>
        public const string DefaultBank = "Default";


        /// <summary>
        /// Bank name for enabling snippets explorer
        /// </summary>
        public static string InitialBank;

        /// <summary>
        /// Snippet storage
        /// </summary>
        XmlStorage<SortableSnippet> storage;

        /// <summary>
        /// Bank with snippets
        /// </summary>
        private class SortableSnippet : SnippetItem, IComparable<SortableSnippet>
        {
            #region IComparable<SortableSnippet> Members

            /// <summary>
            /// Orders snippets by Name with StringLogicalComparer, and a null other sorts before
            /// this snippet; RefreshTree's List.Sort uses this order to add nodes.
            /// </summary>
            public int CompareTo(SortableSnippet other)
            {
                if (this == null)
                    return -1;

                if (other == null)
                    return 1;

                return StringLogicalComparer.Compare(this.Name, other.Name, true);
            }

            #endregion
        }

        /// <summary>
        /// Snippet item, associated with corresponding tree node
        /// </summary>
        private partial class SnippetNode : ObjectPathNode
        {
            private SortableSnippet _Snippet;
            /// <summary>
            /// Associated snippet object
            /// </summary>
            public SortableSnippet Snippet { get { return _Snippet; } }

            /// <summary>
            /// Sets the drag content.
            /// </summary>
            public override void SetDragObject(DataObject data)
            {
                // Dragging a snippet node carries the snippet's Text, not its Name, so a drop
                // target receives the snippet body.
                data.SetText(_Snippet.Text);
            }


            /// <summary>
            /// Gets index of the image
            /// </summary>
            public override int ImageIndex
            {
                get
                {
                    // Always 1, the same index the tree uses as ObjectImageIndex, while groups use
                    // GroupImageIndex 0.
                    return 1;
                }
            }
        }

        /// <summary>
        /// Returns path to snippets settings
        /// </summary>
        /// <returns></returns>
        internal static string GetSnippetsDirectory()
        {
            // Relative to the user data folder, for example "<user data>\Storage\Snippets".
            return Path.Combine(
                Program.GetUserDataFolder(), SnippetsSettingsDirectory);
        }

        /// <summary>
        /// Path to storage of snippets with specified name
        /// </summary>
        /// <param name="storageBankName"></param>
        /// <returns></returns>
        internal static string GetBankFilePath(string storageBankName)
        {
            string result = Path.Combine(GetSnippetsDirectory(), storageBankName);
            // The extension is added to the whole name. "Work" becomes
            // "...\Storage\Snippets\Work.bank", and "v1.2" becomes "...\v1.2.bank".
            result = result + ".bank";
            return result;
        }

        /// <summary>
        /// Gets all snippet banks in user settings path
        /// </summary>
        /// <returns></returns>
        internal static List<SnippetBank> LoadBanks()
        {
            List<SnippetBank> result = new List<SnippetBank>();

            string basePath = GetSnippetsDirectory();
            // The folder is created first so that Directory.GetFiles below does not throw on a
            // first run with no folder.
            Utils.ForceDirectories(basePath);

            string[] bankFiles = Directory.GetFiles(basePath, "*.bank");

            foreach (string bankFile in bankFiles)
            {
                // The bank name is the file name without ".bank", so GetBankFilePath maps it back
                // to the same file, for example "Work.bank" gives "Work".
                string bankName = Path.GetFileNameWithoutExtension(bankFile);
                result.Add(new SnippetBank(bankName));
            }

            // With no bank files a Default entry is added; it has no file yet, so the File.Exists
            // check below skips reading its attributes.
            if (result.Count <= 0)
            {
                result.Add(new SnippetBank(DefaultBank));
            }

            foreach (SnippetBank bank in result)
            {
                string bankPath = GetBankFilePath(bank.Name);

                if (File.Exists(bankPath))
                {
                    XmlStorage<SnippetItem> storage = new XmlStorage<SnippetItem>(GetBankFilePath(bank.Name));

                    // Description and ImageIndex are both optional, and an ImageIndex that does
                    // not parse as an int is ignored, leaving the bank's own value.
                    Dictionary<string, string> properties = storage.ReadStrorageAttributes();

                    if (properties.ContainsKey("Description"))
                    {
                        bank.Description = properties["Description"];
                    }
                    int imgIndex;
                    if (properties.ContainsKey("ImageIndex") && int.TryParse(properties["ImageIndex"], out imgIndex))
                    {
                        bank.ImageIndex = imgIndex;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Path to storage of the active bank
        /// </summary>
        private string InitialActiveBank
        {
            // Returns the full .bank file path of the selected bank, not its name, falling back to
            // the Default bank's path; RefreshTree opens storage on this path.
            get
            {
                string bank = barSnippetBanks.EditValue as string;

                if (string.IsNullOrEmpty(bank))
                    bank = DefaultBank;

                return GetBankFilePath(bank);
            }
        }

        /// <summary>
        /// Called when the control is loaded
        /// </summary>
        void SnippetsExplorer_Load(object sender, EventArgs e)
        {
            // Only the bank list is loaded here; the tree fills through the EditValueChanged that
            // RefreshBanks causes by setting CurrentBankName.
            RefreshBanks();
        }

        /// <summary>
        /// Fills the bank list and selects the active bank
        /// </summary>
        private void RefreshBanks()
        {
            repoBankLookup.DataSource = null;

            List<SnippetBank> banks = LoadBanks();
            // Uses SnippetBank's own ordering; the sorted order decides which bank is first when
            // no Default bank exists.
            banks.Sort();

            repoBankLookup.DataSource = new BindingList<SnippetBank>(banks);
            // Binding by Name makes EditValue a bank name string, which CurrentBankName and
            // InitialActiveBank read back.
            repoBankLookup.ValueMember = "Name";

            bool hasDefaultBank = false;

            foreach (SnippetBank bank in banks)
            {
                // Exact, case-sensitive match, so a bank named "default" does not count as the
                // Default bank.
                if (string.Compare(bank.Name, DefaultBank) == 0)
                {
                    hasDefaultBank = true;
                    break;
                }
            }

            string bankName = InitialBank;

            if (string.IsNullOrWhiteSpace(bankName))
            {
                // InitialBank wins when it is not blank; otherwise Default is chosen when present
                // or when the list is empty, else the first sorted bank, for example banks "Alpha"
                // and "Work" with no InitialBank select "Alpha".
                bankName = (hasDefaultBank || banks.Count <= 0) ? DefaultBank : banks[0].Name;
            }

            CurrentBankName = bankName;
        }

        /// <summary>
        /// Called when active bank changes
        /// </summary>
        void barSnippetBanks_EditValueChanged(object sender, EventArgs e)
        {
            // Every change of the selected bank rebuilds the tree from that bank's file.
            RefreshTree();

        }

        /// <summary>
        /// Recreates tree with actual bank items.
        /// </summary>
        private void RefreshTree()
        {
            treeSnippets.ClearData();
            // Dropping storage before reloading means that if loading fails, Add and drop return
            // early instead of writing to the previous bank.
            storage = null;

            string bank = InitialActiveBank;

            if (string.IsNullOrEmpty(bank))
                bank = DefaultBank;

            // InitialBank receives the bank's name, and RefreshBanks reads it back as the bank to
            // select.
            InitialBank = CurrentBankName;

            // The shared storage now points at the selected bank file, and every later save,
            // delete or rename writes to it.
            storage = new XmlStorage<SortableSnippet>(bank);

            List<SortableSnippet> snippets = storage.LoadObjects();
            snippets.Sort();

            // BeginUpdate is paired with EndUpdate in finally, so the tree is unlocked even if
            // adding a node throws.
            treeSnippets.BeginUpdate();

            try
            {
                foreach (SortableSnippet snippet in snippets)
                {
                    treeSnippets.DataSource.Add(new SnippetNode(snippet, snippet.Name));
                }
            }
            finally
            {
                treeSnippets.EndUpdate();
            }

            // After the bulk add, layout is recalculated and the control repainted so the new
            // nodes show.
            treeSnippets.LayoutChanged();
            treeSnippets.Invalidate();
        }

        /// <summary>
        /// <see cref="MouseEventHandler (Form.MouseDown)"/>
        /// </summary>
        void treeSnippets_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Control.MousePosition is in screen coordinates, which ShowPopup takes, so the
                // menu opens at the cursor.
                popupSnippets.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// Find child control with specified type. Extremely simple realization.
        /// </summary>
        private ChildType FindChildControlType<ChildType>(Control parentControl) where ChildType : Control
        {
            // Searches only direct children, not deeper levels, and returns the first one that is
            // a ChildType, or null.
            Type childType = typeof(ChildType);

            foreach (Control child in parentControl.Controls)
            {
                if (childType.IsInstanceOfType(child))
                    return child as ChildType;
            }

            return null;
        }

        /// <summary>
        /// Shows dialog for banks editing
        /// </summary>
        void mnuBankEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (BanksEditor be = new BanksEditor())
            {
                // The dialog is modal; the bank list is reloaded after it closes whatever its
                // result, and the selection is restored from InitialBank.
                be.ShowDialog(this);

                RefreshBanks();
            }
        }

        /// <summary>
        /// Called before context menu for a snippet popups up
        /// </summary>
        void popupSnippets_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            object obj = treeSnippets.FocusedObject;
            SortableSnippet store = obj as SortableSnippet;

            // Edit and Remove need a focused snippet, so they are disabled when a group or nothing
            // is focused; Add works anywhere.
            mnuSnippetEdit.Enabled = store != null;
            mnuSnippetRemove.Enabled = store != null;

            mnuSnippetAdd.Enabled = true;
        }

        /// <summary>
        /// Called when add snippet button clicked
        /// </summary>
        internal void mnuSnippetAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Without a loaded bank there is nowhere to save, so nothing is added.
            if (storage == null)
                return;

            string path = string.Empty;

            BasePathNode pathNode = treeSnippets.FocusedPathNode;

            // The new snippet goes into the focused group, or into the group holding the focused
            // snippet; otherwise it goes to the root.
            if ((pathNode != null) && (pathNode is GroupPathNode))
            {
                path = ((GroupPathNode)pathNode).Path;
            }
            else if ((pathNode is SnippetNode) && (pathNode.Owner != null) && (pathNode.Owner is GroupPathNode))
            {
                path = ((GroupPathNode)pathNode.Owner).Path;
            }

            SortableSnippet snippet = new SortableSnippet();

            // The name carries the group path joined by a backslash, for example group "Reports"
            // gives "Reports\Snippet".
            snippet.Name = string.IsNullOrEmpty(path) ? "Snippet" : string.Format("{0}\\{1}", path, "Snippet");

            using (SnippetEditor te = new SnippetEditor(snippet))
            {
                // The snippet is saved and shown only when the editor returns OK; on cancel the
                // new object is discarded.
                if (te.ShowDialog(this) == DialogResult.OK)
                {
                    storage.SaveObject(snippet);
                    treeSnippets.DataSource.Add(new SnippetNode(snippet, snippet.Name));
                }
            }
        }

        /// <summary>
        /// Null when the focused tree object is not a snippet, for example a group or nothing.
        /// </summary>
        internal string FocusedSnippetText { get { SortableSnippet snippet = treeSnippets.FocusedObject as SortableSnippet; return snippet == null ? null : snippet.Text; } }

        /// <summary>
        /// Called when edit snippet button clicked
        /// </summary>
        internal void mnuSnippetEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            SortableSnippet snippet = treeSnippets.FocusedObject as SortableSnippet;

            if (snippet == null)
                return;

            using (SnippetEditor te = new SnippetEditor(snippet))
            {
                // On OK the same object is saved, and its node is removed and re-added so a
                // changed Name places it under the matching path.
                if (te.ShowDialog(this) == DialogResult.OK)
                {
                    storage.SaveObject(snippet);
                    treeSnippets.RemoveObject(snippet);
                    treeSnippets.DataSource.Add(new SnippetNode(snippet, snippet.Name));
                }
            }
        }

        /// <summary>
        /// Called when remove snippet button clicked
        /// </summary>
        internal void mnuSnippetRemove_ItemClick(object sender, ItemClickEventArgs e)
        {
            SortableSnippet snippet = treeSnippets.FocusedObject as SortableSnippet;
            if (snippet == null)
                return;

            // Deleted from the bank file first, then the node is removed by the snippet's Name.
            storage.DeleteObject(snippet);

            treeSnippets.RemoveObject((string)snippet.Name);
        }

        /// <summary>
        /// Called when data is being dragged across control surface
        /// </summary>
        void treeSnippets_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(string)))
            {
                // Copy is added only for string data; other data keeps its current Effect.
                e.Effect = e.Effect | DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Gets char index in text in such a way, that text can be split by it.
        /// </summary>
        private int GetSplitIndex(string str)
        {
            // Returns the index of the last whitespace, or -1 when there is none or the string is
            // null or empty, for example "ab cd" gives 2 and "abcd" gives -1.
            int i = 0;

            if (!string.IsNullOrEmpty(str))
            {
                for (i = str.Length - 1; i >= 0; i--)
                {
                    if (Char.IsWhiteSpace(str[i]))
                    {
                        break;
                    }
                }

                return i;
            }

            return -1;
        }

        /// <summary>
        /// Truncates string to specified length with optimal split at whitespace
        /// </summary>
        private string TruncateText(string path, string text)
        {
            // Builds the path-prefixed first line of the text as a snippet name, dropping one
            // trailing backslash from the path, for example "Reports\" and "select 1" give
            // "Reports\select 1".
            if (!string.IsNullOrEmpty(path))
            {
                if (path.EndsWith("\\"))
                {
                    path = path.Substring(0, path.Length - 1);
                }

                if (path.Length > 0)
                    text = string.Format("{0}\\{1}", path, text);
            }

            if (string.IsNullOrEmpty(text))
                return string.Empty;

            // Only single line
            int index = text.IndexOfAny(new char[] { '\r', '\n' });
            if (index >= 0)
                text = text.Substring(0, index);

            // The 250-character cap includes the path prefix, and the cut is made before searching
            // for whitespace, so the split index is at most 249.
            if (text.Length > 250)
            {
                text = text.Substring(0, 250);

                // Optimal split
                int splitIndex = GetSplitIndex(text);
                // Only a whitespace beyond index 200 is used; for example a last space at 230
                // gives 230 characters plus "..." (233), while a last space at 150 keeps the plain
                // 250-character cut with no ellipsis.
                if (splitIndex > 200)
                {
                    text = text.Substring(0, splitIndex) + "...";
                }
            }

            return text;
        }

        /// <summary>
        /// Called when data is actually dropped
        /// </summary>
        void treeSnippets_DragDrop(object sender, DragEventArgs e)
        {
            // The handler returns without creating a snippet when CanProcessDropObject is true for
            // this drop.
            if (treeSnippets.CanProcessDropObject(e))
                return;

            string title = (string)e.Data.GetData(typeof(string));

            if (string.IsNullOrEmpty(title))
                return;

            if (storage == null)
                return;

            // The drop point comes in screen coordinates and is converted to client coordinates
            // for the hit test.
            TreeListHitInfo hi = treeSnippets.CalcHitInfo(treeSnippets.PointToClient(new Point(e.X, e.Y)));

            string path;

            // The group is chosen as in Add: an empty area or an unmatched node gives the root, a
            // group gives its path, and a snippet gives its owning group's path.
            if (hi.HitInfoType == HitInfoType.Empty)
            {
                path = string.Empty;
            }
            else
            {
                BasePathNode node = treeSnippets.GetDataRecordByNode(hi.Node) as BasePathNode;
                if (node != null)
                {
                    if (node is GroupPathNode)
                    {
                        GroupPathNode group = (GroupPathNode)node;
                        path = group.Path;
                    }
                    else if ((node is SnippetNode) && (node.Owner != null) && (node.Owner is GroupPathNode))
                    {
                        path = ((GroupPathNode)node.Owner).Path;
                    }
                    else
                    {
                        path = string.Empty;
                    }
                }
                else
                {
                    path = string.Empty;
                }
            }

            SortableSnippet snippet = new SortableSnippet();

            // The name is the shortened first line with its group path, while Text keeps the full
            // dropped string.
            snippet.Name = TruncateText(path, title);
            snippet.Text = title;

            storage.SaveObject(snippet);

            treeSnippets.DataSource.Add(new SnippetNode(snippet, snippet.Name));
        }

        /// <summary>
        /// Called when update node path performed
        /// </summary>
        private void treeSnippets_UpdateNodePath(object sender, UpdateNodePathEventArgs e)
        {
            if ((e.Object is SortableSnippet) && (e.Object != null))
            {
                SortableSnippet script = (SortableSnippet)e.Object;

                // A rename or move in the tree becomes the snippet's new Name, which is saved to
                // the bank file at once.
                script.Name = e.NewPath;

                storage.SaveObject(script);
            }
        }

        /// <summary>
        /// Handler for buttons pressed in editor for banks
        /// </summary>
        private void barSnippetBanks_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Index 1 is the second lookup button, the plain one after the Combo button, and it
            // opens the same modal banks editor as the menu.
            if (e.Button.Index == 1)
            {
                using (BanksEditor be = new BanksEditor())
                {
                    be.ShowDialog(this);
                    RefreshBanks();
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposes the container that owns the bar manager, image collection and popup
                // menu.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the bank bar, lookup, popup and tree, and wires the handlers: the lookup's
        /// EditValueChanged and ButtonClick, the tree's mouse, drag and path events, the popup's
        /// BeforePopup and the control's Load; the popup holds only Add, Edit and Remove.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SnippetsExplorer));
            this.barManager = new BarManager(this.components);
            this.barBanks = new Bar();
            this.barSnippetBanks = new BarEditItem();
            this.repoBankLookup = new RepositoryItemGridLookUpEdit();
            this.repoBankLookupView = new GridView();
            this.colBankName = new GridColumn();
            this.colBankDescription = new GridColumn();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.mnuSnippetAdd = new BarButtonItem();
            this.mnuSnippetRemove = new BarButtonItem();
            this.mnuSnippetEdit = new BarButtonItem();
            this.mnuSnippetConnect = new BarButtonItem();
            this.mnuSnippetShowDetails = new BarButtonItem();
            this.mnuShowSchemas = new BarButtonItem();
            this.SnippetsSmallImages = new ImageCollection(this.components);
            this.treeSnippets = new PathTree();
            this.popupSnippets = new PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoBankLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoBankLookupView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SnippetsSmallImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeSnippets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupSnippets)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new Bar[] {
            this.barBanks});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new BarItem[] {
            this.barSnippetBanks,
            this.mnuSnippetAdd,
            this.mnuSnippetRemove,
            this.mnuSnippetEdit,
            this.mnuSnippetConnect,
            this.mnuSnippetShowDetails,
            this.mnuShowSchemas});
            this.barManager.MaxItemId = 18;
            this.barManager.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repoBankLookup});
            // 
            // barBanks
            // 
            this.barBanks.BarName = "SnippetBanks";
            this.barBanks.DockCol = 0;
            this.barBanks.DockRow = 0;
            this.barBanks.DockStyle = BarDockStyle.Top;
            this.barBanks.FloatLocation = new Point(41, 100);
            this.barBanks.FloatSize = new Size(85, 24);
            this.barBanks.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.barSnippetBanks)});
            this.barBanks.OptionsBar.AllowQuickCustomization = false;
            this.barBanks.OptionsBar.DisableClose = true;
            this.barBanks.OptionsBar.DisableCustomization = true;
            this.barBanks.OptionsBar.DrawDragBorder = false;
            this.barBanks.OptionsBar.UseWholeRow = true;
            this.barBanks.Text = "Snippet Banks";
            // 
            // barSnippetBanks
            // 
            this.barSnippetBanks.AutoFillWidth = true;
            this.barSnippetBanks.Edit = this.repoBankLookup;
            this.barSnippetBanks.Id = 4;
            this.barSnippetBanks.Name = "barSnippetBanks";
            this.barSnippetBanks.EditValueChanged += new System.EventHandler(this.barSnippetBanks_EditValueChanged);
            // 
            // repoBankLookup
            // 
            this.repoBankLookup.AllowNullInput = DefaultBoolean.False;
            this.repoBankLookup.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo),
            new EditorButton()});
            this.repoBankLookup.ImmediatePopup = true;
            this.repoBankLookup.Name = "repoBankLookup";
            this.repoBankLookup.NullText = "";
            this.repoBankLookup.View = this.repoBankLookupView;
            this.repoBankLookup.ButtonClick += new ButtonPressedEventHandler(this.barSnippetBanks_ButtonClick);
            // 
            // repoBankLookupView
            // 
            this.repoBankLookupView.Columns.AddRange(new GridColumn[] {
            this.colBankName,
            this.colBankDescription});
            this.repoBankLookupView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.repoBankLookupView.Name = "repoBankLookupView";
            this.repoBankLookupView.OptionsBehavior.AllowIncrementalSearch = true;
            this.repoBankLookupView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repoBankLookupView.OptionsView.EnableAppearanceEvenRow = true;
            this.repoBankLookupView.OptionsView.EnableAppearanceOddRow = true;
            this.repoBankLookupView.OptionsView.ShowColumnHeaders = false;
            this.repoBankLookupView.OptionsView.ShowGroupPanel = false;
            // 
            // colBankName
            // 
            this.colBankName.Caption = "Name";
            this.colBankName.FieldName = "Name";
            this.colBankName.Name = "colBankName";
            this.colBankName.Visible = true;
            this.colBankName.VisibleIndex = 0;
            // 
            // colBankDescription
            // 
            this.colBankDescription.Caption = "Description";
            this.colBankDescription.FieldName = "Description";
            this.colBankDescription.Name = "colBankDescription";
            this.colBankDescription.Visible = true;
            this.colBankDescription.VisibleIndex = 1;
            // 
            // mnuSnippetAdd
            // 
            this.mnuSnippetAdd.Caption = "Add new snippet ...";
            this.mnuSnippetAdd.Id = 10;
            this.mnuSnippetAdd.Name = "mnuSnippetAdd";
            this.mnuSnippetAdd.ItemClick += new ItemClickEventHandler(this.mnuSnippetAdd_ItemClick);
            // 
            // mnuSnippetRemove
            // 
            this.mnuSnippetRemove.Caption = "Remove Snippet";
            this.mnuSnippetRemove.Id = 11;
            this.mnuSnippetRemove.Name = "mnuSnippetRemove";
            this.mnuSnippetRemove.ItemClick += new ItemClickEventHandler(this.mnuSnippetRemove_ItemClick);
            // 
            // mnuSnippetEdit
            // 
            this.mnuSnippetEdit.Caption = "Edit Snippet ...";
            this.mnuSnippetEdit.Id = 14;
            this.mnuSnippetEdit.Name = "mnuSnippetEdit";
            this.mnuSnippetEdit.ItemClick += new ItemClickEventHandler(this.mnuSnippetEdit_ItemClick);
            // 
            // mnuSnippetConnect
            // 
            this.mnuSnippetConnect.Caption = "Connect";
            this.mnuSnippetConnect.Id = 15;
            this.mnuSnippetConnect.Name = "mnuSnippetConnect";
            // 
            // mnuSnippetShowDetails
            // 
            this.mnuSnippetShowDetails.Caption = "Show details";
            this.mnuSnippetShowDetails.Id = 16;
            this.mnuSnippetShowDetails.Name = "mnuSnippetShowDetails";
            // 
            // mnuShowSchemas
            // 
            this.mnuShowSchemas.Caption = "Show schemas ...";
            this.mnuShowSchemas.Id = 17;
            this.mnuShowSchemas.Name = "mnuShowSchemas";
            // 
            // SnippetsSmallImages
            // 
            this.SnippetsSmallImages.ImageStream = ((ImageCollectionStreamer)(resources.GetObject("SnippetsSmallImages.ImageStream")));
            // 
            // treeSnippets
            // 
            this.treeSnippets.AllowDrop = true;
            this.treeSnippets.Dock = DockStyle.Fill;
            this.treeSnippets.FocusedObject = null;
            this.treeSnippets.GroupImageIndex = 0;
            this.treeSnippets.Location = new Point(0, 24);
            this.treeSnippets.Name = "treeSnippets";
            this.treeSnippets.ObjectImageIndex = 1;
            this.treeSnippets.OptionsBehavior.Editable = false;
            this.treeSnippets.OptionsSelection.InvertSelection = true;
            this.treeSnippets.OptionsView.ShowColumns = false;
            this.treeSnippets.OptionsView.ShowHorzLines = false;
            this.treeSnippets.OptionsView.ShowIndicator = false;
            this.treeSnippets.OptionsView.ShowVertLines = false;
            this.treeSnippets.SelectImageList = this.SnippetsSmallImages;
            this.treeSnippets.Size = new Size(192, 612);
            this.treeSnippets.TabIndex = 5;
            this.treeSnippets.MouseUp += new MouseEventHandler(this.treeSnippets_MouseUp);
            this.treeSnippets.DragOver += new DragEventHandler(this.treeSnippets_DragOver);
            this.treeSnippets.UpdateNodePath += new EventHandler<UpdateNodePathEventArgs>(this.treeSnippets_UpdateNodePath);
            this.treeSnippets.DragDrop += new DragEventHandler(this.treeSnippets_DragDrop);
            // 
            // popupSnippets
            // 
            this.popupSnippets.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.mnuSnippetAdd),
            new LinkPersistInfo(this.mnuSnippetEdit),
            new LinkPersistInfo(this.mnuSnippetRemove)});
            this.popupSnippets.Manager = this.barManager;
            this.popupSnippets.Name = "popupSnippets";
            this.popupSnippets.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupSnippets_BeforePopup);
            // 
            // SnippetsExplorer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.treeSnippets);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SnippetsExplorer";
            this.Size = new Size(192, 636);
            this.Load += new System.EventHandler(this.SnippetsExplorer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoBankLookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoBankLookupView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SnippetsSmallImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeSnippets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupSnippets)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private ImageCollection SnippetsSmallImages;
        /// <summary>
        /// Holds the group and snippet nodes of the current bank, and its FocusedObject is what the
        /// menu handlers act on.
        /// </summary>
        private PathTree treeSnippets;
        private PopupMenu popupSnippets;
        private Bar barBanks;
        private RepositoryItemGridLookUpEdit repoBankLookup;
        private GridView repoBankLookupView;
        private GridColumn colBankName;
        private GridColumn colBankDescription;
        /// <summary>
        /// Its EditValue is the selected bank name, and a change reloads the tree.
        /// </summary>
        private BarEditItem barSnippetBanks;
        private BarButtonItem mnuSnippetAdd;
        private BarButtonItem mnuSnippetRemove;
        private BarButtonItem mnuSnippetEdit;
        private BarButtonItem mnuSnippetConnect;
        private BarButtonItem mnuSnippetShowDetails;
        private BarButtonItem mnuShowSchemas;
    }
}
