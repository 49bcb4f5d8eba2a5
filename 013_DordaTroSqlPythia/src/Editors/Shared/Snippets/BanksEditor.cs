/*
 * Lets the user edit the snippet banks in a grid, keeping each bank's XML file on disk in step
 * with the edits. On load, the banks go into a binding list whose insert and remove hooks create
 * or delete bank files. A cell edit renames or creates the file, then writes the bank's
 * Description and ImageIndex as storage attributes. Each bank's label records the name its file
 * was last saved under, so a later rename or delete can find the old file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DordaTro.DataStorage;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.SqlPythia.Editors.Data;
using DordaTro.SqlPythia.Editors.Shared.DockControls;

namespace DordaTro.SqlPythia.Editors.Shared.Snippets {
    public partial class BanksEditor : BaseForm {
        private sealed class BankBindingList : BindingList<SnippetBank> {
            private BanksEditor owner;

            public BankBindingList(BanksEditor editor, IList<SnippetBank> sourceList) : base(sourceList) {
                owner = editor;
            }

            protected override void RemoveItem(int index) {
                // The file is deleted before base.RemoveItem because the index still points at
                // this bank only until then.
                owner.DeleteBankFile(base[index]);
                base.RemoveItem(index);
            }

            protected override void InsertItem(int index, SnippetBank item) {
                // Runs before the base insert, so the bank already has a name and a file when the
                // grid shows the new row.
                owner.PrepareNewBank(item);
                base.InsertItem(index, item);
            }
        }

        private BankBindingList banks;

        public BanksEditor() {
            InitializeComponent();
        }

        private void BanksEditor_Load(object sender, EventArgs e) {
            List<SnippetBank> loadedBanks = SnippetsExplorer.LoadBanks();
            banks = new BankBindingList(this, loadedBanks);
            Grid.DataSource = banks;
        }

        private void BanksEditor_Layout(object sender, LayoutEventArgs e) {
            Grid.Left = 0;
            Grid.Width = ClientSize.Width;
            Grid.Top = 0;
            Grid.Height = ClientSize.Height - btnOK.Height - 8;
            btnOK.Top = ClientSize.Height - btnOK.Height - 4;
        }

        private void GridView_CellValueChanged(object sender, CellValueChangedEventArgs e) {
            SnippetBank bank = GridView.GetRow(e.RowHandle) as SnippetBank; string oldPath, newPath;
            if (bank != null) {
                // oldPath stays null for a bank with no label, meaning it was never saved under
                // any name.
                oldPath = string.IsNullOrEmpty(bank.GetLabel()) ? null : SnippetsExplorer.GetBankFilePath(bank.GetLabel()); newPath = SnippetsExplorer.GetBankFilePath(bank.Name);
                // Paths equal when case is ignored mean only the letter case changed; the move
                // runs only when the exact strings differ.
                if (oldPath != null && string.Compare(oldPath, newPath, true) == 0) {
                    if (oldPath != newPath)
                        File.Move(oldPath, newPath);
                } else if (File.Exists(newPath)) {
                    InfoBox.Show(Program.MainForm, Program.Name, "Bank with this name already exists."
                        , "Please select another name for bank.", InfoBoxIcon.Warning, InfoBoxButtons.OK);
                    return;
                } else {
                    // Moves the old file under the new name, or creates an empty storage file if
                    // there is none to move.
                    if (oldPath != null && File.Exists(oldPath)) File.Move(oldPath, newPath); else new XmlStorage<SnippetItem>(newPath).CreateStorageFile();
                }
                // Recording the new name as the label lets the next rename or delete find this
                // file.
                bank.SetLabel(bank.Name);
                string bankPath = SnippetsExplorer.GetBankFilePath(bank.Name);
                if (File.Exists(bankPath)) {
                    var attributes = new Dictionary<string, string>() { {"Description", bank.Description}, {"ImageIndex", Convert.ToString(bank.ImageIndex)} };
                    new XmlStorage<SnippetItem>(bankPath).WriteStorageAttributes(attributes);
                }
            }
        }

        private void DeleteBankFile(SnippetBank bank) {
            // Falls back to Name for a bank that has never been labelled.
            string path = SnippetsExplorer.GetBankFilePath(string.IsNullOrEmpty(bank.GetLabel()) ? bank.Name : bank.GetLabel());
            if (File.Exists(path))
                File.Delete(path);
        }

        private string GetNewBankName() {
            string name = "New Bank";
            if (File.Exists(SnippetsExplorer.GetBankFilePath(name))) {
                int number = 1;
                // The counter is incremented before use, so the first name tried is "New Bank 2",
                // never "New Bank 1".
                do {
                    number++;
                    name = string.Format("{0} {1}", "New Bank", number);
                } while (File.Exists(SnippetsExplorer.GetBankFilePath(name)));
            }
            return name;
        }

        private void PrepareNewBank(SnippetBank bank) {
            // Only unnamed banks get a generated name; a named bank keeps its name.
            if (string.IsNullOrEmpty(bank.Name)) {
                bank.Name = GetNewBankName();
                bank.SetLabel(bank.Name);
            }

            string path = SnippetsExplorer.GetBankFilePath(bank.Name);
            if (!File.Exists(path)) {
                new XmlStorage<SnippetItem>(path).CreateStorageFile();
            }
        }
    }
}
