/*
 * Starts the application by setting up the local Access database and its connection string, then
 * choosing how the main window may open. A machine where the licence check passes on its GUID has
 * its trial registry key removed and goes straight to Main. Otherwise, a trial that passes both
 * the clock check and the validity check shows a notice and opens Main. When neither holds, an
 * activation dialog repeats until it succeeds, which restarts the process, or the user cancels,
 * which ends the program. Database setup runs first because other classes read the static
 * connection string it fills.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace POS_Payment_System
{
    static class Program
    {
        // DB paths (shared across forms)
        public static string DbPath;
        /// <summary>
        /// Filled by SetupDatabase before any licence check or form runs; Receipt opens its
        /// database connection with it.
        /// </summary>
        public static string ConnStr;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Both calls must come before any window is created, which is why they run ahead of
            // setup, since setup may show a MessageBox.
            Application.SetCompatibleTextRenderingDefault(false);

            // --------------------------
            // 1) BASIC SETUP
            // --------------------------
            try
            {
                // Any failure here, including a missing starter file, ends startup after the
                // message, because nothing else can work without ConnStr.
                SetupDatabase();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Database setup error: " + ex.Message,
                    "Startup Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // --------------------------
    // 2) ADMIN OVERRIDE CHECK
    // --------------------------
    if (LicenseManager.LicenseChecker.IsLicensed(LicenseManager.GetMachineGuid()))
    {
        // Remove any old trial keys
        try
        {
            // Passing false means a missing key is not an error; any other exception is swallowed
            // so the licensed path still opens Main.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\MyPOSTrial", false);
        }
        catch { }

        // The return keeps execution from falling into the trial and activation checks after Main
        // closes.
        Application.Run(new Main());
        return;
    }

            // --------------------------
            // 3) TRIAL CHECK
            // --------------------------
            // A clock set back before the last run does not count as a valid trial.
            if (LicenseManager.CheckSystemClock() && LicenseManager.TrialValid())
            {
                MessageBox.Show(
                    "Trial version active.",
                    "Trial Mode",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                );

                Application.Run(new Main());
                return;
            }

            // --------------------------
            // 4) TRIAL EXPIRED → ACTIVATION MODE (Client must activate)
            // --------------------------
            while (true)
            {
                // A new dialog is created on each pass, so a retry starts with a fresh form.
                ActivateForm act = new ActivateForm();

                if (act.ShowDialog() == DialogResult.OK)
                {
                    // Restart launches a new instance that repeats every check from the top, and
                    // Exit ends this process so the loop never resumes.
                    Application.Restart();
                    Environment.Exit(0);
                }
                else
                {
                    var retry = MessageBox.Show(
                        "Activation required to continue. Retry?",
                        "License Error",
                        MessageBoxButtons.RetryCancel,
                        MessageBoxIcon.Warning
                    );

                    // Cancel leaves the loop and Main returns without the main window ever
                    // running; Retry shows the dialog again.
                    if (retry == DialogResult.Cancel)
                        break;
                }
            }
        }

        // --------------------------
        // SETUP DATABASE
        // --------------------------
        static void SetupDatabase()
        {
            string appFolder = AppDomain.CurrentDomain.BaseDirectory;
            // This is the starter copy shipped beside the executable, and it is used only as the
            // template for the working database.
            string source = Path.Combine(appFolder, "POS_Dadabase.accdb");

            // Target customer DB location
            string folder = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "Sample Vendor Software",
                "POS Payment System"
            );

            // CreateDirectory also builds any missing parent folders under the shared application
            // data folder.
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            // The attributes are reapplied on every start, so the folder is hidden again even if
            // the flags were cleared.
            SetHiddenSystemAttributes(folder);

            // DbPath is assigned before the source check, so it holds the target path even when
            // setup then throws.
            DbPath = Path.Combine(folder, "POS_Dadabase.accdb");

            // This check comes before the copy step, so startup fails when the starter file is
            // gone even if a working database already exists in the target folder.
            if (!File.Exists(source))
                throw new FileNotFoundException("Starter database missing from application folder.", source);

            // Copy only if missing
            if (!File.Exists(DbPath))
                File.Copy(source, DbPath);

            // The attributes are applied to the database file whether it was just copied or was
            // already there, and an existing file is never overwritten.
            SetHiddenSystemAttributes(DbPath);

            // The connection points at the working copy, not the starter file, and is kept
            // statically for every later connection.
            ConnStr =
                "Provider=Microsoft.ACE.OLEDB.12.0;" +
                "Data Source=" + DbPath + ";" +
                "Persist Security Info=False;";
        }

        private static void SetHiddenSystemAttributes(string path)
        {
            try
            {
                // OR-ing the flags keeps existing attributes such as ReadOnly while adding Hidden
                // and System.
                FileAttributes attrs = File.GetAttributes(path);
                File.SetAttributes(path, attrs | FileAttributes.Hidden | FileAttributes.System);
            }
            catch
            {
                // attribute failures are non-fatal
            }
        }
    }
}
