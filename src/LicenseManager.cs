/*
 * Decides whether the program runs as a full or a trial install on this machine, using a per-user
 * license file and registry values. A static constructor creates the hidden data folder before any
 * member is used, and most file-touching methods ensure it again. Keys come from hashing the
 * machine id with a fixed secret and grouping the hex with dashes. Typed keys are normalized
 * before comparison. MarkAsActivated writes a FULL file, which LicenseChecker.IsLicensed later
 * checks against the current machine id. TrialValid creates a fifteen-day TRIAL file on first run
 * and afterwards reads the expiry from the file, or failing that the registry, while
 * CheckSystemClock records each run time to detect a clock set backwards.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace POS_Payment_System
{
    public static class LicenseManager
    {
        // Using ApplicationData (no admin required) and a hidden company folder
        static readonly string folder =
            Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "Don Evrofen Software",       // Hidden company folder
                "POS Payment System"         // Main program folder
            );

        /// <summary>
        /// The file holds KEY=VALUE lines with TYPE on the first line, which both TrialValid and
        /// IsLicensed read first.
        /// </summary>
        static readonly string licenseFile =
            Path.Combine(folder, "license.dat");

        /// <summary>
        /// Appended to the machine id before hashing in CreateLicenseKey, so changing it changes
        /// every generated key and makes existing FULL files fail validation.
        /// </summary>
        static readonly string secret = "REPLACE_WITH_LICENSE_SECRET";

        static readonly string trialRegKey =
            @"HKEY_CURRENT_USER\Software\MyPOSTrial";

        /// <summary>
        /// Same registry key as trialRegKey; the trial expiry and the last run time are kept apart
        /// only by their value names, Expire and LastRun.
        /// </summary>
        static readonly string lastRunRegKey =
            @"HKEY_CURRENT_USER\Software\MyPOSTrial";

        public static string LicenseFilePath => licenseFile;

        static LicenseManager()
        {
            // Runs once, before the first use of any static member, so the folder exists before
            // any file path is used.
            EnsureLicenseFolder();
        }

        static void EnsureLicenseFolder()
        {
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            SetHiddenSystemAttributes(folder);
        }

        static void SetHiddenSystemAttributes(string path)
        {
            try
            {
                FileAttributes attributes = File.GetAttributes(path);
                // ORs the flags in, so attributes the path already had are kept.
                File.SetAttributes(path, attributes | FileAttributes.Hidden | FileAttributes.System);
            }
            catch
            {
                // Optional: silent attribute failure, no crash
            }
        }

        static void ProtectLicenseFile()
        {
            EnsureLicenseFolder();

            if (File.Exists(licenseFile))
            {
                SetHiddenSystemAttributes(licenseFile);
            }
        }

        // 🟢 Detect System Clock Rollback
        public static bool CheckSystemClock()
        {
            // Registry.GetValue returns null when the key or value is missing, so a first run
            // skips the rollback test and only records the time.
            string lastRunStr = Registry.GetValue(lastRunRegKey, "LastRun", null) as string;
            DateTime now = DateTime.Now;

            if (!string.IsNullOrEmpty(lastRunStr) &&
                DateTime.TryParse(lastRunStr, out DateTime lastRun))
            {
                // If the stored time is ten minutes ahead of now, this returns false without
                // overwriting, so the later stored time keeps being compared on each call.
                if (now < lastRun)
                {
                    return false;
                }
            }

            // Written only when the clock has not gone back, in a fixed format that
            // DateTime.TryParse reads back on the next call.
            Registry.SetValue(
                lastRunRegKey,
                "LastRun",
                now.ToString("yyyy-MM-dd HH:mm:ss")
            );

            return true;
        }

        public static string GetMachineGuid()
        {
            // The machine name is returned when the registry read throws or finds no value.
            string guid = Environment.MachineName;

            try
            {
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(
                    RegistryHive.LocalMachine,
                    RegistryView.Registry64))
                using (RegistryKey key = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography"))
                {
                    // The 64-bit view is tried first so a 32-bit process still reads the native
                    // value; the ?? keeps the previous value when the key or value is missing.
                    guid = key?.GetValue("MachineGuid")?.ToString() ?? guid;
                }

                if (string.IsNullOrEmpty(guid))
                {
                    using (RegistryKey baseKey = RegistryKey.OpenBaseKey(
                        RegistryHive.LocalMachine,
                        RegistryView.Registry32))
                    using (RegistryKey key = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography"))
                    {
                        guid = key?.GetValue("MachineGuid")?.ToString() ?? guid;
                    }
                }
            }
            catch { }

            return guid;
        }

        public static string CreateLicenseKey(string hwid)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(
                    Encoding.UTF8.GetBytes(hwid + secret)
                );

                // BitConverter gives uppercase hex pairs joined by dashes; without dashes the
                // 32-byte hash is 64 characters, and the first 16 become four groups of four in
                // FormatKey.
                string raw = BitConverter.ToString(hash)
                    .Replace("-", "")
                    .Substring(0, 16);

                return FormatKey(raw);
            }
        }

        public static bool ValidateKey(string key, string hwid)
        {
            string normalizedKey = NormalizeKey(key);
            // The expected key is recomputed rather than stored, and both sides drop dashes and
            // spaces, so "ab12-cd34" and "AB12CD34" compare equal.
            string expectedKey = NormalizeKey(CreateLicenseKey(hwid));

            return string.Equals(
                normalizedKey,
                expectedKey,
                StringComparison.OrdinalIgnoreCase
            );
        }

        public static bool Activate(string key)
        {
            // Checks the key against this machine only and writes nothing; the FULL file comes
            // from MarkAsActivated.
            string hid = GetMachineGuid();

            return ValidateKey(key, hid);
        }

        public static void MarkAsActivated()
        {
            EnsureLicenseFolder();

            string hwid = GetMachineGuid();
            // The saved key is regenerated from this machine's id, not copied from the key the
            // user typed.
            string licenseKey = CreateLicenseKey(hwid);

            string[] lines = new string[]
            {
                "TYPE=FULL",
                "HWID=" + hwid,
                "KEY=" + licenseKey
            };

            try
            {
                if (File.Exists(licenseFile))
                {
                    // A file marked Hidden cannot be overwritten by WriteAllLines, so its
                    // attributes are reset and it is deleted first.
                    File.SetAttributes(licenseFile, FileAttributes.Normal);
                    File.Delete(licenseFile);
                }

                // Only UnauthorizedAccessException is handled below; other I/O exceptions reach
                // the caller.
                File.WriteAllLines(licenseFile, lines);
                ProtectLicenseFile();
            }
            catch (UnauthorizedAccessException)
            {
                // Handle permission issue
                MessageBox.Show(
                    "Activation requires administrator permission.\n\n" +
                    "Please close the program and run it as Administrator once to complete activation.",
                    "Permission Required",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
            }
        }

        public static bool TrialValid()
        {
            EnsureLicenseFolder();

            string regExp =
                Registry.GetValue(trialRegKey, "Expire", null) as string;

            // A missing file counts as a first run: a trial starting now is written to both file
            // and registry and reported valid.
            if (!File.Exists(licenseFile))
            {
                DateTime start = DateTime.Now;
                DateTime expire = start.AddDays(15);

                string[] lines = new string[]
                {
                    "TYPE=TRIAL",
                    "START=" +
                    start.ToString("yyyy-MM-dd HH:mm:ss"),
                    "EXPIRE=" +
                    expire.ToString("yyyy-MM-dd HH:mm:ss")
                };

                File.WriteAllLines(licenseFile, lines);
                ProtectLicenseFile();

                // The registry copy is used only when the file has no EXPIRE line.
                Registry.SetValue(
                    trialRegKey,
                    "Expire",
                    expire.ToString("yyyy-MM-dd HH:mm:ss")
                );

                return true;
            }

            string[] lic;

            try
            {
                lic = File.ReadAllLines(licenseFile);
            }
            catch
            {
                return false;
            }

            // A FULL file skips the expiry check entirely; the result comes from IsLicensed with
            // the current machine id.
            if (lic.Length != 0 && lic[0].StartsWith("TYPE=FULL"))
                return LicenseChecker.IsLicensed(GetMachineGuid());

            string licExp =
                lic.FirstOrDefault(l =>
                l.StartsWith("EXPIRE="));

            DateTime expireTime;

            // The file's EXPIRE line wins over the registry; an unparsable value in either returns
            // false instead of falling through to the other source.
            if (!string.IsNullOrEmpty(licExp))
            {
                if (!DateTime.TryParse(
                    licExp.Replace(
                        "EXPIRE=",
                        "").Trim(),
                    out expireTime))
                {
                    return false;
                }
            }
            else if (!string.IsNullOrEmpty(regExp))
            {
                if (!DateTime.TryParse(
                    regExp,
                    out expireTime))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            // Inclusive, so the trial is still valid at the exact expiry instant.
            return DateTime.Now <= expireTime;
        }

        /// <summary>
        /// Uses the same lookup order as TrialValid but never writes. It returns now plus fifteen
        /// days when nothing usable is found, including for a FULL file, which has no EXPIRE line.
        /// </summary>
        public static DateTime LoadTrialExpire()
        {
            EnsureLicenseFolder();

            if (!File.Exists(licenseFile))
            {
                return DateTime.Now.AddDays(15);
            }

            try
            {
                var expLine = File.ReadAllLines(licenseFile)
                    .FirstOrDefault(l => l.StartsWith("EXPIRE="));

                if (!string.IsNullOrEmpty(expLine))
                {
                    string dateStr = expLine.Replace("EXPIRE=", "").Trim();
                    if (DateTime.TryParse(dateStr, out DateTime dt))
                    {
                        return dt;
                    }
                }
            }
            catch { }

            string regStr = Registry.GetValue(trialRegKey, "Expire", null) as string;
            if (!string.IsNullOrEmpty(regStr) && DateTime.TryParse(regStr, out DateTime regDt))
            {
                return regDt;
            }

            return DateTime.Now.AddDays(15);
        }

        static string NormalizeKey(string key)
        {
            // Null becomes empty; for example " ab12-cd34 " becomes "AB12CD34".
            return (key ?? "")
                .Replace("-", "")
                .Replace(" ", "")
                .Trim()
                .ToUpper();
        }

        static string FormatKey(string raw)
        {
            raw = NormalizeKey(raw);

            // Makes raw.Length / 4 groups and drops any leftover characters: 16 characters give
            // XXXX-XXXX-XXXX-XXXX.
            return string.Join(
                "-",
                Enumerable.Range(0, raw.Length / 4)
                    .Select(i => raw.Substring(i * 4, 4))
            );
        }

        public class LicenseChecker
        {
            public static bool IsLicensed(string pcID)
            {
                EnsureLicenseFolder();

                if (!File.Exists(licenseFile))
                    return false;

                string[] lic;

                try
                {
                    lic = File.ReadAllLines(licenseFile);
                }
                catch
                {
                    return false;
                }

                // At least three lines are needed, matching the three that MarkAsActivated writes.
                if (lic.Length < 3)
                    return false;

                if (!lic[0].StartsWith("TYPE=FULL"))
                    return false;

                string keyLine =
                    lic.FirstOrDefault(l =>
                    l.StartsWith("KEY="));

                string hwidLine =
                    lic.FirstOrDefault(l =>
                    l.StartsWith("HWID="));

                if (string.IsNullOrEmpty(keyLine) ||
                    string.IsNullOrEmpty(hwidLine))
                {
                    return false;
                }

                string savedKey =
                    keyLine.Replace(
                        "KEY=",
                        "").Trim();

                string savedHwid =
                    hwidLine.Replace(
                        "HWID=",
                        "").Trim();

                // The stored HWID must equal pcID exactly, case included; only then is the stored
                // key checked against one freshly derived from pcID.
                if (!string.IsNullOrEmpty(savedKey) &&
                    savedHwid == pcID)
                {
                    return LicenseManager.ValidateKey(
                        savedKey,
                        pcID);
                }

                return false;
            }
        }
    }
}
