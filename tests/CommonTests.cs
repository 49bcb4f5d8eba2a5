/*
 * Runs the setup program as a child process against a throwaway config home, then checks licence
 * keys, quoting and unique-name helpers, zip containers, owned collections, XML storage and the
 * priority-ordered work manager. Every test builds its paths from a new Guid, so runs never share
 * files. The licensing tests all write the static Licensing.ApplicationID, so each one sets it
 * just before it checks a license and does not rely on what another test left there.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using DordaTro.Common;
using DordaTro.DataStorage;
using DordaTro.Synchro;
using Xunit;

namespace DordaTro.Tests
{
    public class SetupTests
    {
        static readonly Guid SqlPythiaApplicationID = new Guid("{6A4B5677-1ADF-4710-8DA6-56833F53CB3F}");

        /// <summary>
        /// Starts the setup program under mono with XDG_CONFIG_HOME pointed at configHome, so the
        /// key it writes lands under that folder. Standard input is closed at once, so any read
        /// from it meets end of stream instead of waiting for a user. All of standard output is
        /// read before WaitForExit, because waiting first can block once the pipe buffer fills.
        /// Arguments are joined with single spaces and are not quoted, so none of them may contain
        /// a space.
        /// </summary>
        internal static string RunSetup(string configHome, params string[] args)
        {
            // CodeBase is a URI, so it goes through Uri.LocalPath to become a file path; the setup
            // executable must sit beside the test assembly.
            string exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(SetupTests).Assembly.CodeBase).LocalPath), "SqlPythiaSetup.exe");
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardInput = true,
            };
            info.EnvironmentVariables["XDG_CONFIG_HOME"] = configHome;
            using (var process = Process.Start(info))
            {
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// Reads a key the way setup stores it: the whole file is passed through Utils.Decrypt, and
        /// the resulting bytes are deserialized as a License.
        /// </summary>
        static License ReadKeyFile(string keyFile)
        {
            using (var stream = new MemoryStream(Utils.Decrypt(File.ReadAllBytes(keyFile))))
                return Utils.DeserializeObject<License>(stream);
        }

        [Fact]
        public void InitializeWritesTrialKeyThatLicensingAcceptsAndNeverOverwritesIt()
        {
            // A fresh folder per run means the first /initialize always starts with no key file.
            string home = Path.Combine(Path.GetTempPath(), "pythia-setup-" + Guid.NewGuid());
            string keyFile = Path.Combine(home, "DordaTro", "SqlPythia 2012", "SqlPythia 2012.key");

            Assert.Contains("Initializing", RunSetup(home, "/initialize"));
            byte[] first = File.ReadAllBytes(keyFile);

            License license = ReadKeyFile(keyFile);
            Assert.Equal("TRIAL", license.OrderProvider);
            // The trial must end between 29 and 30 days from now; the lower bound allows for the
            // time that passes between setup writing the date and this check.
            Assert.InRange((license.EndLicenseDate.Value - DateTime.Now).TotalDays, 29, 30);
            // The static ID is set here because the licensing tests below overwrite it with random
            // Guids, and tests may run in any order.
            Licensing.ApplicationID = SqlPythiaApplicationID;
            Assert.True(new Licensing(license).CheckLicense());

            // A second run, with the switch in upper case, must not print Initializing and must
            // leave the key byte for byte as it was. This shows that switches are matched without
            // regard to case and that an existing key is kept.
            Assert.DoesNotContain("Initializing", RunSetup(home, "/INITIALIZE"));
            Assert.Equal(first, File.ReadAllBytes(keyFile));
        }

        [Fact]
        public void CleanupAndUnknownSwitches()
        {
            string home = Path.Combine(Path.GetTempPath(), "pythia-setup-" + Guid.NewGuid());
            // An unknown switch prints only the usage line. Passing /initialize together with
            // /cleanup prints nothing, and afterwards the product folder is either gone or empty.
            Assert.Equal("Please provide correct parameters.", RunSetup(home, "/what").Trim());
            Assert.Equal("", RunSetup(home, "/initialize", "/cleanup").Trim());
            Assert.False(Directory.Exists(Path.Combine(home, "DordaTro", "SqlPythia 2012")) &&
                Directory.GetFiles(Path.Combine(home, "DordaTro", "SqlPythia 2012")).Any());
        }
    }

    public class LicensingTests
    {
        /// <summary>
        /// Builds a trial license that passes the checks on this machine. A new random application
        /// ID goes both into the license and into the static Licensing.ApplicationID. A Licensing
        /// wrapper then stamps the hardware ID and the control key into that same License object,
        /// which is returned.
        /// </summary>
        static License Trial(DateTime? end)
        {
            var license = new License { ApplicationID = Licensing.ApplicationID = Guid.NewGuid(), OrderProvider = "TRIAL", RegistrationName = "user", EndLicenseDate = end };
            var licensing = new Licensing(license);
            licensing.UpdateHardwareID();
            licensing.UpdateControlKey();
            return license;
        }

        [Fact]
        public void ChangedDataExpiredDateOrOtherMachineAreRefused()
        {
            // A license with no end date is accepted.
            Assert.True(new Licensing(Trial(null)).CheckLicense());

            // Moving the end date after the control key was computed must be refused, even though
            // the new date lies in the future.
            License changed = Trial(DateTime.Now.AddDays(5));
            changed.EndLicenseDate = DateTime.Now.AddDays(500);
            Assert.False(new Licensing(changed).CheckLicense());

            // A correctly stamped license whose end date was yesterday is refused.
            Assert.False(new Licensing(Trial(DateTime.Now.AddDays(-1))).CheckLicense());

            // The control key is recomputed after HardwareID changes, so key and data agree; the
            // refusal can therefore only come from the hardware ID not matching this machine.
            License other = Trial(DateTime.Now.AddDays(5));
            other.HardwareID++;
            new Licensing(other).UpdateControlKey();
            Assert.False(new Licensing(other).CheckLicense());
        }

        [Fact]
        public void KeyTextDecodesToTheSameLicence()
        {
            License license = Trial(DateTime.MaxValue);
            byte[] key;
            using (var stream = new MemoryStream())
            {
                // GetBuffer returns the stream's whole internal buffer, which can be longer than
                // the serialized data. The encrypted key may therefore carry unused trailing
                // bytes, and deserializing must still give back the same ControlKey.
                Utils.SerializeObjectToStream(license, stream);
                key = Utils.Encrypt(stream.GetBuffer());
            }
            // The key is passed as Base64 text, the form DecodeAndDecrypt takes.
            using (var stream = new MemoryStream(Utils.DecodeAndDecrypt(Convert.ToBase64String(key))))
                Assert.Equal(license.ControlKey, Utils.DeserializeObject<License>(stream).ControlKey);
            // Text that is not a Base64 key must throw rather than return data.
            Assert.ThrowsAny<Exception>(() => Utils.DecodeAndDecrypt("not a key"));
        }
    }

    public class CommonTests
    {
        [Fact]
        public void QuotingRoundTripsAndDoublesTheClosingQuote()
        {
            // QuoteString wraps the text in the given opening quote and its matching closer,
            // doubling any closer inside: a]b becomes [a]]b]. UnquoteString undoes this, and the
            // same round trip holds for a single quote inside single quotes.
            Assert.Equal("[a]]b]", Utils.QuoteString("a]b", "["));
            Assert.Equal("a]b", Utils.UnquoteString("[a]]b]"));
            Assert.Equal("it's", Utils.UnquoteString(Utils.QuoteString("it's", "'")));
            // QuoteStringIfNeeded leaves Name bare but quotes My Name, which holds a space.
            Assert.Equal("Name", Utils.QuoteStringIfNeeded("Name", "\"", true));
            Assert.Equal("\"My Name\"", Utils.QuoteStringIfNeeded("My Name", "\"", true));
        }

        [Fact]
        public void UniqueNamesAndDefines()
        {
            var names = new List<string> { "ID", "Name" };
            // A name already in the list comes back with a numeric suffix: ID is taken, so ID1 is
            // returned.
            Assert.Equal("ID1", Utils.AddUniqueString(names, "ID", true));
            var sorted = new List<string>();
            // The sorted variant adds Column unchanged to an empty list. A second Column, equal
            // under the case-insensitive comparison, becomes Column1, and both end up in the list
            // in sorted order.
            Assert.Equal("Column", Utils.AddUniqueStringSorted(sorted, "Column", StringComparison.CurrentCultureIgnoreCase, true));
            Assert.Equal("Column1", Utils.AddUniqueStringSorted(sorted, "Column", StringComparison.CurrentCultureIgnoreCase, true));
            Assert.Equal(new[] { "Column", "Column1" }, sorted);
            var defines = new StringDictionary { { "YEAR", "2012" } };
            // $(NAME) markers are replaced from the dictionary; $(NONE), which has no entry, is
            // left as written.
            Assert.Equal("report_2012_$(NONE).pdf", Utils.ReplaceDefinesInLine("report_$(YEAR)_$(NONE).pdf", defines));
        }

        [Fact]
        public void ZipContainerEntryRoundTrip()
        {
            // An entry path is the container protocol, then the zip file path, the delimiter and
            // the entry name; every ZipUtils call takes that one string.
            string zip = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pythiacont");
            string entry = ZipUtils.ContainerProtocol + zip + ZipUtils.ContainerEntryNameDelimiter + "Script.sql";
            // The container is created before AddToZip writes into it; ReadEntry copies the entry
            // into the given stream and reports success.
            ZipUtils.CreateZip(entry);
            ZipUtils.AddToZip(entry, new MemoryStream(Encoding.UTF8.GetBytes("select 1")));
            Assert.True(ZipUtils.HasEntry(entry));
            var read = new MemoryStream();
            Assert.True(ZipUtils.ReadEntry(entry, read));
            Assert.Equal("select 1", Encoding.UTF8.GetString(read.ToArray()));
        }

        /// <summary>
        /// Minimal owned item; the collection must set Owner when the item is added and clear it
        /// when the item is removed.
        /// </summary>
        class Item : IOwnedType<string>
        {
            public string Owner { get; set; }
        }

        [Fact]
        public void OwnedCollectionSetsOwnerAndReportsChanges()
        {
            var collection = new OwnedCollection<string, Item>("owner");
            var changes = new List<OwnedCollectionChangeType>();
            // Events are recorded in order, so the test expects exactly one insert followed by one
            // remove.
            collection.CollectionChanged += (s, e) => changes.Add(e.ChangeType);
            var item = new Item();
            collection.Add(item);
            Assert.Equal("owner", item.Owner);
            collection.Remove(item);
            Assert.Null(item.Owner);
            Assert.Equal(new[] { OwnedCollectionChangeType.ItemInserted, OwnedCollectionChangeType.ItemRemoved }, changes.ToArray());
        }
    }

    /// <summary>
    /// A storage type with a key, a list and a string that holds only whitespace, used to check
    /// that the list and a tab both survive a save and a load.
    /// </summary>
    [XmlStorageType]
    public class StoredItem
    {
        [XmlStorageProperty(Key = true)]
        public string Name { get; set; }

        [XmlStorageProperty]
        public List<string> Values { get; set; } = new List<string>();

        [XmlStorageProperty]
        public string Separator { get; set; }
    }

    public class DataStorageTests
    {
        [Fact]
        public void BareStorageTypeSavesAndLoadsObjectsWithLists()
        {
            // SaveObjects writes both items to a fresh file. A second XmlStorage over the same
            // path loads them, so nothing can carry over in memory.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            var storage = new XmlStorage<StoredItem>(file);
            storage.SaveObjects(new List<StoredItem> { new StoredItem { Name = "a", Values = { "1", "2" }, Separator = "\t" }, new StoredItem { Name = "b" } });

            List<StoredItem> loaded = new XmlStorage<StoredItem>(file).LoadObjects();
            // Loading must keep the save order, both list entries and the tab separator, and the
            // file must contain a Root element.
            Assert.Equal(new[] { "a", "b" }, loaded.Select(i => i.Name));
            Assert.Equal(new[] { "1", "2" }, loaded[0].Values);
            Assert.Equal("\t", loaded[0].Separator);
            Assert.Contains("<Root>", File.ReadAllText(file));
        }
    }

    public class SynchroTests
    {
        /// <summary>
        /// Work item that logs its name when run and, if fail is set, throws after logging, so the
        /// log shows every item that was started.
        /// </summary>
        class Work : SynchroWorkItem
        {
            readonly List<string> log;
            readonly string name;
            readonly bool fail;
            public Work(List<string> log, string name, int priority, bool fail = false) { this.log = log; this.name = name; Priority = priority; this.fail = fail; }
            public override void Execute() { log.Add(name); if (fail) throw new InvalidOperationException(); }
        }

        [Fact]
        public void ItemsRunLowestPriorityFirstAndAFailureStopsTheRun()
        {
            var log = new List<string>();
            var manager = new SynchroManager();
            // Items are added out of order; Execute must run them by ascending Priority, not by
            // insertion order.
            manager.WorkItems.Add(new Work(log, "c", 3));
            manager.WorkItems.Add(new Work(log, "a", 1));
            manager.WorkItems.Add(new Work(log, "b", 2));
            manager.Execute();
            Assert.Equal(new[] { "a", "b", "c" }, log);
            Assert.Equal(SynchroManagerStatus.Finished, manager.Status);

            log.Clear();
            // Slot 1 held item a. Its replacement has priority 1 and fails, so it runs first.
            // Execute must return without throwing, skip b and c, and mark both the manager and
            // the item as Failed.
            manager.WorkItems[1] = new Work(log, "x", 1, fail: true);
            manager.Execute();
            Assert.Equal(new[] { "x" }, log);
            Assert.Equal(SynchroManagerStatus.Failed, manager.Status);
            Assert.Equal(SynchroWorkItemStatus.Failed, manager.WorkItems[1].Status);
        }
    }
}
