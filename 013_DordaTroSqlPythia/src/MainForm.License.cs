/*
 * Checks the program's license and keeps it on disk. ValidateStoredLicense reads the key file
 * named by Parameters.KeyFileName, decrypts it, deserializes a License and runs the Licensing
 * checks on it, returning false silently on any failure. PromptForLicenseKey takes key text from a
 * dialog, decodes, decrypts and checks it, and shows the outcome in an InfoBox. On success it
 * serializes and encrypts the license again and writes it to that same key file, so a later
 * ValidateStoredLicense can read it back. Both methods return the end date through an out
 * parameter that stays null whenever they return false.
 */
using System;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DordaTro.Common;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.SqlScript;
using Utils = DordaTro.Common.Utils;

namespace DordaTro.SqlPythia
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm, IFrameContainer
    {
        /// <summary>
        /// Returns true only when the stored key file decrypts, deserializes and passes
        /// CheckLicense, and then reports the license end date.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool ValidateStoredLicense(out DateTime? expirationDate)
        {
            // Assigned first so every false return, including the one from the catch, leaves the
            // caller with null.
            expirationDate = null;

            try
            {
                var keyFileName = Parameters.KeyFileName;
                // A blank setting or a missing file counts as unlicensed, with no message.
                if (string.IsNullOrWhiteSpace(keyFileName) || !File.Exists(keyFileName))
                    return false;

                DordaTro.Common.License license;
                byte[] decodedKey;

                // The whole file is read into one buffer sized by the stream length and decrypted
                // as a single block.
                using (var reader = new FileStream(keyFileName, FileMode.Open))
                {
                    var key = new byte[reader.Length];
                    reader.Read(key, 0, key.Length);
                    decodedKey = Utils.Decrypt(key);
                }

                using (var reader = new MemoryStream(decodedKey))
                    license = Utils.DeserializeObject<DordaTro.Common.License>(reader);

                // UpdateHardwareID is called before CheckLicense, the same order
                // PromptForLicenseKey uses.
                var checker = new Licensing(license);
                checker.UpdateHardwareID();

                if (!checker.CheckLicense())
                    return false;

                expirationDate = license.EndLicenseDate;
                // An end date of DateTime.MaxValue is reported to the caller as null, which means
                // the license never expires.
                if (expirationDate == DateTime.MaxValue)
                    expirationDate = null;

                return true;
            }
            catch (Exception)
            {
                // Any exception, such as an unreadable file or a failed decrypt or deserialize,
                // gives false with no message.
                return false;
            }
        }

        /// <summary>
        /// Returns true only after the entered key passes CheckLicense and the key file has been
        /// written; each failure shows a message except a cancelled dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool PromptForLicenseKey(out DateTime? expirationDate)
        {
            expirationDate = null;

            try
            {
                byte[] decodedKey;

                using (var memoEditor = new MemoEditor
                {
                    Caption = "Enter registration key (press Cancel to use trial version):",
                    LinkText = "Buy SQL Pythia",
                    LinkURL = "http://www.vendor-shop.example/Home/Purchase"
                })
                {
                    // Cancel or closing the dialog returns false without showing a message.
                    if (memoEditor.ShowDialog(this) != DialogResult.OK)
                        return false;

                    // Malformed key text makes the decoding or a later step throw, and that
                    // exception is handled by the catch at the end of this method.
                    decodedKey = Utils.DecodeAndDecrypt(memoEditor.Text);
                }

                DordaTro.Common.License license;
                using (var reader = new MemoryStream(decodedKey))
                {
                    reader.Seek(0, SeekOrigin.Begin);
                    license = Utils.DeserializeObject<DordaTro.Common.License>(reader);
                }

                var checker = new Licensing(license);
                checker.UpdateHardwareID();
                // Unlike the stored-license check, this path also calls UpdateControlKey before
                // CheckLicense.
                checker.UpdateControlKey();
                if (checker.CheckLicense())
                {
                    // End dates more than 10000 days ahead are shown without a date: an end 30
                    // days away gives "License is valid until <date>.", while DateTime.MaxValue
                    // gives only "License is valid.".
                    InfoBox.Show(this, Solution.ProgramName, 
                        "Validating license", 
                        license.EndLicenseDate != null
                            ? (license.EndLicenseDate.Value - DateTime.Now).TotalDays > 10000
                                ? "License is valid."
                                : string.Format("License is valid until {0}.", license.EndLicenseDate)
                            : "License is valid.");
                }
                else
                {
                    InfoBox.Show(this, Solution.ProgramName, "Validating license", "License check failed.");
                    return false;
                }

                // The license is written back in the form ValidateStoredLicense reads: serialized,
                // then encrypted, with no text decoding step.
                byte[] key;
                using (var stream = new MemoryStream())
                {
                    Utils.SerializeObjectToStream(license, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    key = Utils.Encrypt(stream.GetBuffer());
                }

                // The key file is written only after a successful check, and FileMode.Create
                // overwrites any earlier file.
                using (var writer = new FileStream(Parameters.KeyFileName, FileMode.Create))
                    writer.Write(key, 0, key.Length);

                // Here DateTime.MaxValue is passed through unchanged, not mapped to null as in
                // ValidateStoredLicense.
                expirationDate = license.EndLicenseDate;

                return true;
            }
            catch (Exception)
            {
                // Any exception ends here with the invalid-key warning, including a bad key or a
                // failure writing the key file.
                InfoBox.Show(this, Solution.ProgramName, "Cannot decode license key", "License key is not valid. Please provide another key.", InfoBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// Disposes the designer components container only when called with disposing true, then
        /// always lets the base form dispose itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
