using System;
using System.IO;
using System.Linq;
using System.Reflection;
using DevExpress.XtraBars.Docking;
using DordaTro.Common;
using DordaTro.SqlPythia;
using Xunit;

namespace DordaTro.Tests
{
    [CollectionDefinition("Program start", DisableParallelization = true)]
    public class ProgramStartCollection
    {
    }

    /// <summary>The program's start: the stored key check and the main window (needs a display).</summary>
    [Collection("Program start")]
    public class ProgramTests
    {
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
            string home = Path.Combine(Path.GetTempPath(), "pythia-start-" + Guid.NewGuid());
            string saved = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            try
            {
                Licensing.ApplicationID = new Guid("{6A4B5677-1ADF-4710-8DA6-56833F53CB3F}");
                DateTime? expiresOn;
                Assert.False(ValidateStoredLicense(out expiresOn));

                SetupTests.RunSetup(home, "/initialize");
                Assert.True(ValidateStoredLicense(out expiresOn));
                Assert.InRange((expiresOn.Value - DateTime.Now).TotalDays, 29, 30);

                byte[] key = File.ReadAllBytes(Parameters.KeyFileName);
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
            using (var form = new MainForm())
            {
                Assert.True(form.IsMdiContainer);
                Assert.Equal(new[] { "Home", "Project", "Compile", "SQL", "Snippets", "Tools" }, form.Ribbon.Pages.Select(p => p.Text).ToArray());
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
                restore.Invoke(form, new object[] { "10;20;610;420" });
                Assert.Equal(new System.Drawing.Rectangle(10, 20, 600, 400), form.Bounds);

                restore.Invoke(form, new object[] { "10;20;x;420" });
                restore.Invoke(form, new object[] { "-100000;20;610;420" });
                Assert.Equal(new System.Drawing.Rectangle(10, 20, 600, 400), form.Bounds);
            }
        }
    }
}
