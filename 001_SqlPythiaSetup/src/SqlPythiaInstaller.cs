/*
 * Runs as a console setup step chosen by the /initialize or /cleanup switch. On initialize, if no
 * key file exists yet, it writes an encrypted trial license for the current user and machine. In
 * either mode it then runs ngen to install or uninstall native images of the x86 and x64
 * executables found next to this program. Each stage catches its own exceptions, so a licensing
 * failure still lets the native-image stage run, and cleanup skips the license stage entirely.
 */
using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DordaTro.Common;

namespace SqlPythiaSetup
{
    class SqlPythiaInstaller
    {
        /// <summary>
        /// lmUnknown remains when neither recognised switch is given, and Main then stops without
        /// doing anything.
        /// </summary>
        internal enum InstallMode
        {
            lmUnknown,
            lmInitialize,
            lmCleanup
        }

        /// <summary>
        /// Added to the current local time to get the trial license's EndLicenseDate.
        /// </summary>
        private const int DaysTrial = 30;
        private const String TrialOrderNumber = "TRIAL";
        private static readonly Guid SqlPythiaApplicationID = new Guid("{6A4B5677-1ADF-4710-8DA6-56833F53CB3F}");

        static void Main(String[] args)
        {
            InstallMode launchMode = InstallMode.lmUnknown;

            // Matching ignores case, unknown arguments are ignored, and the last recognised switch
            // wins, so "/initialize /cleanup" runs cleanup.
            if (args != null)
                foreach (String arg in args)
                    if (String.Compare(arg, "/initialize", true) == 0)
                        launchMode = InstallMode.lmInitialize;
                    else
                        if (String.Compare(arg, "/cleanup", true) == 0)
                            launchMode = InstallMode.lmCleanup;


            if (launchMode == InstallMode.lmUnknown)
            {
                Console.WriteLine("Please provide correct parameters.");
                return;
            }

            try
            {
                // Assigned before IsLicensed and InitializeSqlPythia run, so those calls see these
                // values.
                Licensing.ApplicationID = SqlPythiaApplicationID;
                Parameters.ApplicationName = SQLPythiaAppName;

                if (launchMode != InstallMode.lmCleanup && !IsLicensed())
                    InitializeSqlPythia();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Cannot initialize SQL Pythia: " + ex.Message);
                // Waits for Enter so the message stays visible before the native-image stage
                // starts.
                Console.ReadLine();
            }

            try
            {
                BuildNativeImages(launchMode == InstallMode.lmCleanup);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Cannot generate native images: " + ex.Message);
                Console.ReadLine();
            }
        }

        private static String SQLPythiaAppName
        {
            get { return "DordaTro SQL Pythia"; }
        }

        /// <summary>
        /// Despite the name, this resolves under the roaming ApplicationData folder, ending in
        /// "SqlPythia &lt;version&gt;", and every read creates the directory if it is missing.
        /// </summary>
        private static String SqlPythiaLocalAppDataPath
        {
            get
            {
                String localPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

                localPath = Path.Combine(localPath, "DordaTro");
                localPath = Path.Combine(localPath, String.Format("SqlPythia {0}", Parameters.ApplicationVersion));
                Utils.ForceDirectories(localPath);

                return localPath;
            }
        }

        /// <summary>
        /// Counts as licensed only if the key file exists, without reading its contents; an empty
        /// path or any exception counts as unlicensed.
        /// </summary>
        private static Boolean IsLicensed()
        {
            try
            {
                String keyPath = Parameters.KeyFileName;
                if (String.IsNullOrWhiteSpace(keyPath))
                    return false;

                return File.Exists(keyPath);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static void InitializeSqlPythia()
        {
            Console.WriteLine("Initializing ...");

            Byte[] controlledData = null;
            // Any failure is swallowed, which leaves no key file, so a later /initialize tries
            // again.
            try
            {
                String keyPath = Parameters.KeyFileName;
                // Checked again here so an existing key file is never overwritten; the method
                // returns quietly in that case.
                if (String.IsNullOrWhiteSpace(keyPath) || File.Exists(keyPath))
                    return;


                // The trial license is bound to the serial number of the C: volume and the current
                // user name, and expires DaysTrial days from now.
                License license = new License
                {
                    ApplicationID = SqlPythiaApplicationID,
                    OrderProvider = TrialOrderNumber,
                    OrderNumber = null,
                    RegistrationName = Environment.UserName,
                    HardwareID = Utils.GetVolumeSerialNumber(@"c:\"),
                    EndLicenseDate = DateTime.Now.AddDays(DaysTrial)
                };

                Licensing sqlPythiaBLicensing = new Licensing(license);

                sqlPythiaBLicensing.UpdateHardwareID();
                sqlPythiaBLicensing.UpdateControlKey();

                using (MemoryStream ms = new MemoryStream())
                {
                    Utils.SerializeObjectToStream(license, ms);
                    controlledData = Utils.Encrypt(ms.ToArray());
                    ms.Seek(0, SeekOrigin.Begin);
                }

                // FileMode.Create truncates any existing file, and the write happens only after
                // serialization and encryption have succeeded.
                using (FileStream fs = new FileStream(Parameters.KeyFileName, FileMode.Create))
                {
                    fs.Write(controlledData, 0, controlledData.Length);
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Wraps s in quotes and doubles each closing quote inside it. For example, q="\"" and a"b
        /// give "a""b", q="[" and x]y give [x]]y], and a null s gives an empty quoted string.
        /// </summary>
        public static String EscapeArgument(String s, String q)
        {
            String closingQuote = (q == "[") ? "]" : q;
            if (s == null)
                s = String.Empty;

            s = s.Replace(closingQuote, closingQuote + closingQuote);
            return String.Format("{0}{1}{2}", q, s, closingQuote);
        }


        /// <summary>
        /// Walks up from the given directory, gathering the relative path below the nearest
        /// ancestor named "Framework", and returns the same relative path under its sibling
        /// "Framework64". For example, ...\Framework\v4.0.30319 becomes ...\Framework64\v4.0.30319.
        /// It returns null if a directory along the way is missing or no "Framework" ancestor is
        /// found.
        /// </summary>
        private static String FramewirkOtherBitnessPath(String fw64)
        {
            StringBuilder sb = new StringBuilder();

            DirectoryInfo fw32Dir = new DirectoryInfo(fw64);
            if ((fw32Dir == null) || (!fw32Dir.Exists))
                return null;

            while (fw32Dir != null)
            {
                if (!fw32Dir.Exists)
                    return null;

                if (String.Compare(fw32Dir.Name, "Framework", true) == 0)
                    return Path.Combine(fw32Dir.Parent.FullName, "Framework64", sb.ToString());

                // The separator goes in before the next name is prepended, so the built path never
                // starts with a backslash.
                if (sb.Length > 0)
                    sb.Insert(0, '\\');

                sb.Insert(0, fw32Dir.Name);
                fw32Dir = fw32Dir.Parent;
            }

            return null;
        }

        public static void BuildNativeImages(Boolean makeCleanup)
        {
            String appPath = Application.ExecutablePath;
            if (String.IsNullOrWhiteSpace(appPath))
                return;

            appPath = new FileInfo(appPath).DirectoryName;
            if (String.IsNullOrWhiteSpace(appPath))
                return;
            
            // This is the directory of the running runtime, so its ngen handles the x86 build only
            // when that runtime is 32-bit.
            String runtimeDir = System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory();
            String otherRuntimeDir = FramewirkOtherBitnessPath(runtimeDir);

            String ngenExePath = Path.Combine(runtimeDir, "ngen.exe");
            String otherNgenExePath = (otherRuntimeDir == null) ? null : Path.Combine(otherRuntimeDir, "ngen.exe");

            String x86ExePath = Path.Combine(appPath, "DordaTro.SqlPythia.x86.exe");
            String x64ExePath = Path.Combine(appPath, "DordaTro.SqlPythia.x64.exe");

            String option = makeCleanup ? "uninstall " : "install ";
            String prefix = makeCleanup ? "Cleaning " : "Building ";

            if (File.Exists(ngenExePath) && File.Exists(x86ExePath))
            {
                Console.WriteLine(prefix + "x86 version ...");

                using (Process process = new Process())
                {
                    process.StartInfo.FileName = ngenExePath;
                    process.StartInfo.Arguments = option + EscapeArgument(x86ExePath, "\"");
                    process.StartInfo.CreateNoWindow = true;
                    process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    process.Start();
                    // Waits so the two ngen runs never overlap; the exit code is not checked.
                    process.WaitForExit();
                }
            }

            // File.Exists returns false for null, so a missing Framework64 counterpart ends the
            // method here.
            if ((!File.Exists(otherNgenExePath)) || (!File.Exists(x64ExePath)))
                return;

            Console.WriteLine(prefix + "x64 version ...");

            using (Process otherProcess = new Process())
            {
                otherProcess.StartInfo.FileName = otherNgenExePath;
                otherProcess.StartInfo.Arguments = option + EscapeArgument(x64ExePath, "\"");
                otherProcess.StartInfo.CreateNoWindow = true;
                otherProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                otherProcess.Start();
                otherProcess.WaitForExit();
            }
        }
    }
}
