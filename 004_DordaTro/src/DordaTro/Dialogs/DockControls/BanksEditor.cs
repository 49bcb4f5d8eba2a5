/*
 * Lets the user edit the list of server banks in a grid, where each bank is backed by a storage
 * file whose path DbExplorer.GetBankFile derives from the bank name. On load, the banks are
 * wrapped in a BankBindingList, so rows added or removed in the grid create or delete the matching
 * file. Each cell edit renames or creates the file as needed, then writes Description and
 * ImageIndex into it. The layout handler keeps the grid filling the form above the OK button.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Base;

using DordaTro.Common;
using DordaTro.DataStorage;

namespace DordaTro.Dialogs.DockControls
{
	public partial class BanksEditor : BaseForm
	{
        /// <summary>
        /// Assigned in the Load handler; the cell-edit handler uses it to refresh a row after a
        /// rejected rename.
        /// </summary>
        BankBindingList bankList;

        public BanksEditor()
        {
            InitializeComponent();
        }

        private void DockExplorer_Load(object sender, EventArgs e)
        {
            List<DordaTro.Dialogs.Data.ServerBank> banks = DbExplorer.ListServerBanks();
            bankList = new BankBindingList(this, banks);
            grid.DataSource = bankList;
        }

        private void BanksEditor_Layout(object sender, LayoutEventArgs e)
        {
            grid.Left = 0;
            grid.Top = 0;
            grid.Width = ClientSize.Width;
            // The grid stops 8 pixels above the bottom minus the button height, and the button
            // sits 4 pixels above the bottom; with a client height of 256 and a 24-pixel button,
            // the grid is 224 high and the button top is 228.
            grid.Height = ClientSize.Height - btnOK.Height - 8;
            btnOK.Top = ClientSize.Height - btnOK.Height - 4;
        }

        private void view_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            DordaTro.Dialogs.Data.ServerBank bank = view.GetRow(e.RowHandle) as DordaTro.Dialogs.Data.ServerBank;
            if (bank == null)
                return;

            // A null old file means the bank has no recorded name, so it is handled as a new bank.
            string oldFile = !string.IsNullOrEmpty(bank.InitialName) ? DbExplorer.GetBankFile(bank.InitialName) : null;
            string newFile = DbExplorer.GetBankFile(bank.Name);

            // The paths match ignoring case, so this is a case-only rename or no rename at all;
            // the file is moved only when the exact strings differ, and the name-clash check below
            // is skipped.
            if (oldFile != null && string.Compare(oldFile, newFile, true) == 0)
            {
                if (oldFile != newFile)
                    System.IO.File.Move(oldFile, newFile);
            }
            else
            {
                if (System.IO.File.Exists(newFile))
                {
                    // On a clash, the name is reverted and ResetItem makes the grid show the
                    // restored value.
                    InfoBox.Show(this, Parameters.ApplicationName, "Bank with this name already exists.", "Please select another name for bank.", InfoBoxDialogs.InfoBoxIcon.Warning, InfoBoxDialogs.InfoBoxButtons.OK);
                    bank.Name = bank.InitialName;
                    int index = bankList.IndexOf(bank);
                    if (index >= 0)
                        bankList.ResetItem(index);
                    return;
                }

                // If there is no old file to rename, an empty storage file is created under the
                // new name.
                if (oldFile != null && System.IO.File.Exists(oldFile))
                    System.IO.File.Move(oldFile, newFile);
                else
                {
                    XmlStorage<DordaTro.Dialogs.Data.ServerItem> storage = new XmlStorage<DordaTro.Dialogs.Data.ServerItem>(newFile);
                    storage.CreateStorageFile();
                }
            }

            // Recording the current name lets the next edit compare against it; attributes are
            // rewritten on every cell change, including description-only edits.
            bank.InitialName = bank.Name;
            string fileName = DbExplorer.GetBankFile(bank.Name);
            if (System.IO.File.Exists(fileName))
            {
                Dictionary<string, string> attributes = new Dictionary<string, string>();
                attributes["Description"] = bank.Description;
                attributes["ImageIndex"] = Convert.ToString(bank.ImageIndex);
                XmlStorage<DordaTro.Dialogs.Data.ServerItem> xmlStorage = new XmlStorage<DordaTro.Dialogs.Data.ServerItem>(fileName);
                xmlStorage.WriteStorageAttributes(attributes);
            }
        }

		private static void DeleteBank(DordaTro.Dialogs.Data.ServerBank bank)
		{
			string bankFile = DbExplorer.GetBankFile(bank.Name);
			if (File.Exists(bankFile))
				File.Delete(bankFile);
		}

		/// <summary>
		/// Tries "New Bank", then "New Bank 2", "New Bank 3" and so on, returning the first name
		/// whose file does not exist.
		/// </summary>
		private static string GetUniqueBankName()
		{
            string b = DbExplorer.GetBankFile("New Bank");
			if (!File.Exists(b))
				return "New Bank";

            int n = 2;
            for (string s; true; )
            {
                b = string.Format("New Bank {0}", n);
                s = DbExplorer.GetBankFile(b);
                if (!File.Exists(s))
                    break;
                n++;
            }
			return b;
		}

		/// <summary>
		/// Unnamed banks get a unique name; if the file already exists, it is left untouched.
		/// </summary>
		private static void AddBank(DordaTro.Dialogs.Data.ServerBank bank)
		{
            if (string.IsNullOrEmpty(bank.Name))
            {
                bank.Name = GetUniqueBankName();
                bank.InitialName = bank.Name;
            }

            string s = DbExplorer.GetBankFile(bank.Name);
            if (File.Exists(s))
                return;

            XmlStorage<DordaTro.Dialogs.Data.ServerItem> storage = new XmlStorage<DordaTro.Dialogs.Data.ServerItem>(s);
            storage.CreateStorageFile();
		}

        /// <summary>
        /// Overrides insertion and removal so the bank file is created or deleted before the list
        /// changes; if that file work throws, the list is left unchanged.
        /// </summary>
        private class BankBindingList : BindingList<DordaTro.Dialogs.Data.ServerBank>
        {
            private BanksEditor editor;

            public BankBindingList(BanksEditor editor, IList<DordaTro.Dialogs.Data.ServerBank> sourceList)
                : base(sourceList)
            {
                this.editor = editor;
            }

            protected override void RemoveItem(int index)
            {
                DeleteBank(this[index]);
                base.RemoveItem(index);
            }

            protected override void InsertItem(int index, DordaTro.Dialogs.Data.ServerBank item)
            {
                AddBank(item);
                base.InsertItem(index, item);
            }
        }
	}

}
