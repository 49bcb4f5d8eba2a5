/*
 * Lets the user list, rename, describe, add and delete server banks in a grid, keeping one storage
 * file per bank in step with each edit. OnLoad wraps the banks from DbExplorer.ListServerBanks in
 * a BankBindingList bound to the grid, and that list calls back into the form so an inserted row
 * gets a file and a removed row loses its file. Cell edits reach OnViewCellValueChanged, which
 * moves or creates the file for the bank's current Name and then writes Description and ImageIndex
 * into it. InitialName holds the name the file is stored under and is set to Name once those file
 * steps finish.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DordaTro.DataStorage;
using DordaTro.Dialogs;
using DordaTro.Dialogs.Data;
using DordaTro.Dialogs.DockControls;

namespace DordaTro.SqlPythia.Editors.Shared.Servers
{
	/// <summary>
	/// Summary description for BanksEditor.
	/// </summary>
	public partial class BanksEditor : BaseForm
	{
        #region private class BankBindingList

        /// <summary>
        /// Binding list over the loaded banks that hands grid inserts and deletes to the owning
        /// form, so each row change is mirrored on disk.
        /// </summary>
        private class BankBindingList : BindingList<ServerBank>
        {
            private BanksEditor owner;

            #region Construction & Destruction

            public BankBindingList(BanksEditor owner, IList<ServerBank> sourceList)
                : base(sourceList)
            {
                this.owner = owner;
            }

            #endregion

            #region BindingList

            /// <summary>
            /// Deletes the bank's file, looked up by the name it is stored under, before the row leaves the
            /// list, while this[index] still refers to it.
            /// </summary>
            protected override void RemoveItem(int index)
            {
                owner.RemoveItemAtIndex(this[index]);
                base.RemoveItem(index);
            }

            protected override void InsertItem(int index, ServerBank item)
            {
                // Runs before the row joins the list, so a blank new row already has a generated
                // name and a file when the grid shows it.
                owner.AddItem(item);
                base.InsertItem(index, item);
            }

            #endregion
        }

        #endregion

		#region BanksEditor implementation

        private BankBindingList list;

        private void OnLoad(object sender, EventArgs e)
        {
            List<ServerBank> sourceList = DbExplorer.ListServerBanks();
            list = new BankBindingList(this, sourceList);
            Grid.DataSource = list;
        }

        private void OnLayout(object sender, LayoutEventArgs e)
        {
            Grid.Top = 0;
            Grid.Left = 0;
            Grid.Width = this.ClientSize.Width;
            // Leaves room for the button plus margins; with a 256-pixel client height and a
            // 24-pixel button the grid is 224 high and the button top is 228.
            Grid.Height = this.ClientSize.Height - btnOK.Height - 8;
            btnOK.Top = this.ClientSize.Height - btnOK.Height - 4;
        }

        private void OnViewCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            ServerBank bank = GridView.GetRow(e.RowHandle) as ServerBank;
            if (bank != null)
            {
                // Null when the bank has never been stored under a name, which sends the code past
                // the rename branch.
                string oldFile = !string.IsNullOrEmpty(bank.InitialName)? DbExplorer.GetBankFile(bank.InitialName) : null;
                string newFile = DbExplorer.GetBankFile(bank.Name);
                // Paths equal apart from case mean only the letter case of the name changed, e.g.
                // "bank" to "Bank"; the file is moved only when the strings differ exactly.
                if (oldFile != null && string.Compare(oldFile, newFile, true) == 0)
                {
                    if (oldFile != newFile)
                    {
                        File.Move(oldFile, newFile);
                    }
                }
                else
                {
                    // The new name belongs to another bank's file: the edit is undone by restoring
                    // the stored name, or, for a bank with no stored name, left as typed with no
                    // file written.
                    if (File.Exists(newFile))
                    {
                        InfoBox.Show(Program.MainForm, Program.Name, "Bank with this name already exists.", "Please select another name for bank.", InfoBoxDialogs.InfoBoxIcon.Information, InfoBoxDialogs.InfoBoxButtons.OK);
                        if (!string.IsNullOrEmpty(bank.InitialName))
                        {
                            bank.Name = bank.InitialName;
                            GridView.RefreshRow(e.RowHandle);
                        }
                        return;
                    }
                    else if (oldFile != null && File.Exists(oldFile))
                    {
                        // Otherwise a renamed bank keeps its contents by moving its file, and a
                        // bank with no file gets an empty storage file.
                        File.Move(oldFile, newFile);
                    }
                    else
                    {
                        XmlStorage<ServerItem> storage = new XmlStorage<ServerItem>(newFile);
                        storage.CreateStorageFile();
                    }
                }
                // Later edits and deletes look the file up by InitialName, so it must follow the
                // name now on disk.
                bank.InitialName = bank.Name;
                string configFile = DbExplorer.GetBankFile(bank.Name);
                if (File.Exists(configFile))
                {
                    Dictionary<string, string> storageInfo = new Dictionary<string, string>();
                    storageInfo["Description"] = bank.Description;
                    storageInfo["ImageIndex"] = Convert.ToString(bank.ImageIndex);
                    XmlStorage<ServerItem> storage = new XmlStorage<ServerItem>(configFile);
                    storage.WriteStorageAttributes(storageInfo);
                }
            }
        }

        private void RemoveItemAtIndex(ServerBank item)
        {
            // The file is stored under InitialName when set; Name may hold an edit that never
            // reached disk.
            string configFile = DbExplorer.GetBankFile(!string.IsNullOrEmpty(item.InitialName) ? item.InitialName : item.Name);
            if (File.Exists(configFile))
            {
                File.Delete(configFile);
            }
        }

        private string MakeBankName()
        {
            string configFile = DbExplorer.GetBankFile("New Bank");
            if (!File.Exists(configFile))
            {
                return "New Bank";
            }
            // Counts up from 2 until a free name is found, e.g. with "New Bank" and "New Bank 2"
            // taken it returns "New Bank 3".
            for (int n = 2; ; ++n)
            {
                string name = string.Format("{0} {1}", "New Bank", n);
                configFile = DbExplorer.GetBankFile(name);
                if (!File.Exists(configFile))
                {
                    return name;
                }
            }
        }

        private void AddItem(ServerBank item)
        {
            // Only unnamed rows get a generated name; a named row keeps its name and gets a file
            // only if none exists.
            if (string.IsNullOrEmpty(item.Name))
            {
                item.Name = MakeBankName();
                item.InitialName = item.Name;
            }
            string configFile = DbExplorer.GetBankFile(item.Name);
            if (!File.Exists(configFile))
            {
                XmlStorage<ServerItem> storage = new XmlStorage<ServerItem>(configFile);
                storage.CreateStorageFile();
            }
        }

        #endregion
    }
}
