/*
 * Tests of the program's start and its stored user state, each run against the real forms and
 * settings classes. Every test reaches private members by reflection, through the local helpers or
 * the ones imported from TestDocuments. Most tests run inside InNewHome or set XDG_CONFIG_HOME
 * themselves, so the settings, key, snippet banks, recent files and backups are written to a fresh
 * temp folder and the process-wide variable is restored afterwards. Windows must be created and
 * shown, so a display is needed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraNavBar;
using DordaTro.Common;
using DordaTro.DataStorage;
using DordaTro.Dialogs;
using DordaTro.Plugins.Base.Forms;
using DordaTro.SqlPythia;
using DordaTro.SqlPythia.Actions;
using DordaTro.SqlPythia.Editors.Data;
using DordaTro.SqlPythia.Editors.Shared.DockControls;
using Xunit;
using static DordaTro.Tests.TestDocuments;

namespace DordaTro.Tests
{
    /// <summary>
    /// Parallelization is off because these tests change state the whole process shares: the
    /// XDG_CONFIG_HOME variable and statics such as Licensing.ApplicationID and
    /// SnippetsExplorer.InitialBank.
    /// </summary>
    [CollectionDefinition("Program start", DisableParallelization = true)]
    public class ProgramStartCollection
    {
    }

    /// <summary>The program's start: the stored key check and the main window (needs a display).</summary>
    [Collection("Program start")]
    public class ProgramTests
    {
        /// <summary>
        /// Calls the private static check. An out argument comes back only in the args array Invoke
        /// was given, so the expiry date is read from args[0] after the call.
        /// </summary>
        static bool ValidateStoredLicense(out DateTime? expiresOn)
        {
            MethodInfo method = typeof(MainForm).GetMethod("ValidateStoredLicense", BindingFlags.NonPublic | BindingFlags.Static);
            object[] args = { null };
            bool result = (bool)method.Invoke(null, args);
            expiresOn = (DateTime?)args[0];
            return result;
        }

        [Fact]
        public void StoredTrialKeyIsAcceptedAndAChangedKeyIsRefused()
        {
            // A fresh folder per run, so no key exists before setup writes one; the previous
            // variable is kept and restored in finally.
            string home = Path.Combine(Path.GetTempPath(), "pythia-start-" + Guid.NewGuid());
            string saved = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            try
            {
                Licensing.ApplicationID = new Guid("{6A4B5677-1ADF-4710-8DA6-56833F53CB3F}");
                DateTime? expiresOn;
                // With no stored key, the check must refuse.
                Assert.False(ValidateStoredLicense(out expiresOn));

                // After setup with /initialize, the key is accepted and expires 29 to 30 days from
                // now.
                SetupTests.RunSetup(home, "/initialize");
                Assert.True(ValidateStoredLicense(out expiresOn));
                Assert.InRange((expiresOn.Value - DateTime.Now).TotalDays, 29, 30);

                byte[] key = File.ReadAllBytes(Parameters.KeyFileName);
                // Flipping bits in one byte in the middle of the file must be enough to make the
                // stored key refused.
                key[key.Length / 2] ^= 0x5A;
                File.WriteAllBytes(Parameters.KeyFileName, key);
                Assert.False(ValidateStoredLicense(out expiresOn));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", saved);
            }
        }

        [Fact]
        public void MainWindowHasItsRibbonAndDockPanels()
        {
            // Only the window's layout is checked; it is never shown.
            using (var form = new MainForm())
            {
                Assert.True(form.IsMdiContainer);
                Assert.Equal(new[] { "Home", "Project", "Compile", "SQL", "Snippets", "Tools" }, form.Ribbon.Pages.Select(p => p.Text).ToArray());
                // The dock panels are sorted by name so that their order among the controls does
                // not matter.
                Assert.Equal(new[] { "dbExplorerPanel", "snippetsExplorerPanel", "solutionPanel" },
                    form.Controls.OfType<DockPanel>().Select(p => p.Name).OrderBy(n => n).ToArray());
            }
        }

        [Fact]
        public void StoredBoundsAreRestoredOnlyWhenWellFormedAndOnScreen()
        {
            using (var form = new MainForm())
            {
                MethodInfo restore = typeof(MainForm).GetMethod("RestoreWindowBounds", BindingFlags.NonPublic | BindingFlags.Instance);
                // The stored text holds left;top;right;bottom: 10;20;610;420 gives width 610 − 10
                // = 600 and height 420 − 20 = 400.
                restore.Invoke(form, new object[] { "10;20;610;420" });
                Assert.Equal(new System.Drawing.Rectangle(10, 20, 600, 400), form.Bounds);

                // A part that is not a number and a position far off screen must both leave the
                // bounds from the previous call unchanged.
                restore.Invoke(form, new object[] { "10;20;x;420" });
                restore.Invoke(form, new object[] { "-100000;20;610;420" });
                Assert.Equal(new System.Drawing.Rectangle(10, 20, 600, 400), form.Bounds);
            }
        }

        /// <summary>
        /// Public and non-public, instance and static, so Call and Field reach any member by name.
        /// </summary>
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        static object Call(object target, string name, params object[] args)
        {
            // A Type as target means a static method, called with a null instance; the name must
            // match exactly one method, or GetMethod throws.
            Type type = target as Type ?? target.GetType();
            return type.GetMethod(name, Hidden).Invoke(target is Type ? null : target, args);
        }

        static object Field(object target, string name)
        {
            return target.GetType().GetField(name, Hidden).GetValue(target);
        }

        [Fact]
        public void SnippetOfTheStoredBankIsShownGivesItsTextAndIsDeleted()
        {
            InNewHome(() =>
            {
                // The bank file is named "Default" here, so the explorer opens this bank.
                string bank = (string)Call(typeof(SnippetsExplorer), "GetBankFilePath", "Default");
                Utils.ForceDirectories(Path.GetDirectoryName(bank));
                new XmlStorage<SnippetItem>(bank).SaveObject(new SnippetItem("Queries\\Top", "first row", "", "SELECT 1"));
                // InitialBank is static and may still hold a bank from an earlier test; null
                // leaves the choice to the explorer.
                SnippetsExplorer.InitialBank = null;

                using (var form = new Form())
                {
                    var explorer = new SnippetsExplorer { Dock = DockStyle.Fill, Parent = form };
                    // The form is shown before anything is read, because the tests below find the
                    // bank loaded only after Show.
                    form.Show();
                    var tree = (PathTree)Field(explorer, "treeSnippets");
                    tree.FocusedObject = tree.FindObject("Queries\\Top");
                    Assert.Equal("SELECT 1", explorer.GetType().GetProperty("FocusedSnippetText", Hidden).GetValue(explorer));

                    // The menu handler is called directly with a null sender and null arguments;
                    // the snippet must leave both the tree and the bank file.
                    Call(explorer, "mnuSnippetRemove_ItemClick", null, null);
                    Assert.Null(tree.FindObject("Queries\\Top"));
                    Assert.Empty(new XmlStorage<SnippetItem>(bank).LoadObjects());
                }
            });
        }

        [Fact]
        public void WithoutDefaultBankTheFirstBankOpens()
        {
            InNewHome(() =>
            {
                // A dot in a bank's name stays part of it, not the start of an extension.
                foreach (string name in new[] { "Work", "Archive", "v1.2" })
                {
                    // No bank is named "Default", so the explorer has to pick one of these three.
                    string bank = (string)Call(typeof(SnippetsExplorer), "GetBankFilePath", name);
                    Utils.ForceDirectories(Path.GetDirectoryName(bank));
                    new XmlStorage<SnippetItem>(bank).SaveObject(new SnippetItem(name, "", "", name));
                }
                SnippetsExplorer.InitialBank = null;

                using (var form = new Form())
                {
                    var explorer = new SnippetsExplorer { Parent = form };
                    form.Show();
                    // Archive comes first of Work, Archive and v1.2, and the explorer also stores
                    // it in InitialBank.
                    Assert.Equal("Archive", explorer.CurrentBankName);
                    Assert.Equal("Archive", SnippetsExplorer.InitialBank);
                    // The dotted bank is listed under its full name "v1.2".
                    Assert.Contains(((List<SnippetBank>)Call(typeof(SnippetsExplorer), "LoadBanks")), b => b.Name == "v1.2");
                }
            });
        }

        [Fact]
        public void RecentScriptsAreKeptPinnedFirstThenNewestFirst()
        {
            InNewHome(() =>
            {
                // The user data folder comes from a method on Program, a type reached through the
                // assembly by name; the folder is created here before any recent file is
                // registered.
                Utils.ForceDirectories((string)Call(typeof(MainForm).Assembly.GetType("DordaTro.SqlPythia.Program"), "GetUserDataFolder"));
                // Reads one navigation group's item captions in the order they are shown.
                Func<MainForm, string, string[]> captions = (form, group) => ((NavBarGroup)Field(form, group)).ItemLinks.Cast<NavBarItemLink>().Select(l => l.Item.Caption).ToArray();
                using (var form = new MainForm())
                {
                    foreach (string name in new[] { "old", "new", "pinned" })
                    {
                        form.RegisterScriptMruFile("/s/" + name + ".sql");
                        // The 20 ms pause gives each file a later time than the one before, so old
                        // < new < pinned.
                        System.Threading.Thread.Sleep(20);
                    }
                    var other = (NavBarGroup)Field(form, "otherFilesGroup");
                    // Before pinning, the group shows the files in the order they were registered,
                    // so item 2 is pinned.sql; it is set as the item that SetMruFilePinned acts
                    // on.
                    form.GetType().GetField("mruContextItem", Hidden).SetValue(form, other.ItemLinks[2].Item);
                    Call(form, "SetMruFilePinned", true);
                    // In the open form, pinning only takes the file out of this group; the other
                    // two keep their order.
                    Assert.Equal(new[] { "old.sql", "new.sql" }, captions(form, "otherFilesGroup"));
                    Call(form, "RebuildMruFiles");
                }

                // A second form loads what the first left in the settings folder: the pinned file
                // is among the favourites, and the rest are sorted newest first.
                using (var form = new MainForm())
                {
                    Call(form, "LoadMruFiles");
                    Assert.Equal(new[] { "pinned.sql" }, captions(form, "favoriteFilesGroup"));
                    Assert.Equal(new[] { "new.sql", "old.sql" }, captions(form, "otherFilesGroup"));
                }
            });
        }

        [Fact]
        public void RestoreFormListsTheCataloguedBackupsThatStillExist()
        {
            InNewHome(() =>
            {
                Utils.ForceDirectories(Parameters.FilesBackupDirectory);
                // Only a.bak exists on disk; the catalogue also lists gone.bak, whose file was
                // never written.
                File.WriteAllText(Path.Combine(Parameters.FilesBackupDirectory, "a.bak"), "SELECT 1");
                var catalogue = new XmlStorage<BackupEntry>(Parameters.FilesBackupCatalogFileName);
                catalogue.SaveObject(new BackupEntry("/s/a.sql") { BackupFileName = "a.bak", DateStamp = DateTime.Now });
                catalogue.SaveObject(new BackupEntry("/s/gone.sql") { BackupFileName = "gone.bak", DateStamp = DateTime.Now });

                using (var form = new RestoreFileBackupsForm())
                {
                    form.Show();
                    var grid = (DataGridView)Field(form, "gridBackups");
                    // The new-row placeholder is skipped; the first cell shows the script's file
                    // name, not its full path.
                    Assert.Equal(new object[] { "a.sql" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value).ToArray());
                }
            });
        }

        [Fact]
        public void ClosingClearsTheCataloguedBackupsAndTheCatalogue()
        {
            InNewHome(() =>
            {
                Utils.ForceDirectories(Parameters.FilesBackupDirectory);
                string backup = Path.Combine(Parameters.FilesBackupDirectory, "a.bak");
                File.WriteAllText(backup, "SELECT 1");
                new XmlStorage<BackupEntry>(Parameters.FilesBackupCatalogFileName).SaveObject(new BackupEntry("/s/a.sql") { BackupFileName = "a.bak", DateStamp = DateTime.Now });

                // Both the listed backup file and the catalogue file must be deleted.
                RestoreFileBackupsForm.ClearBackupFiles();
                Assert.False(File.Exists(backup));
                Assert.False(File.Exists(Parameters.FilesBackupCatalogFileName));
            });
        }

        [Fact]
        public void ChangedSyntaxStyleIsStoredAndComesBack()
        {
            InNewHome(() =>
            {
                Utils.ForceDirectories(Parameters.ApplicationDataFolder);
                var syntax = new DordaTro.Plugins.SqlEditor.SyntaxHighlighterParameters { Name = "PL/SQL" };
                syntax.Styles.Add(new DordaTro.Plugins.SqlEditor.SyntaxStyleParameters { Name = "Keyword", Italic = true, ForeColor = System.Drawing.Color.Red });
                var settings = new DordaTro.Plugins.SqlEditor.SqlScriptParametersObject();
                settings.Syntaxes.Add(syntax);
                settings.Save();

                var loaded = new DordaTro.Plugins.SqlEditor.SqlScriptParametersObject();
                loaded.Load();
                var style = loaded.Syntaxes.Single(h => h.Name == "PL/SQL").Styles.Single();
                Assert.Equal("Keyword", style.Name);
                Assert.True(style.Italic);
                // Colors are compared as ARGB because a loaded color need not be a named one, and
                // Color equality also compares names.
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), style.ForeColor.ToArgb());
            });
        }

        [Fact]
        public void CommonSettingsAreKeptAndTheSkinApplied()
        {
            InNewHome(() =>
            {
                Utils.ForceDirectories(Parameters.ApplicationDataFolder);
                new CommonParametersObject { SkinName = "Liquid Sky", WindowBounds = "10;20;610;420" }.Save();
                var loaded = new CommonParametersObject();
                loaded.Load();
                Assert.Equal("10;20;610;420", loaded.WindowBounds);
                // Applying the loaded settings sets the program-wide default skin.
                loaded.ApplyParameters();
                Assert.Equal("Liquid Sky", DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName);
            });
        }
    }
}
