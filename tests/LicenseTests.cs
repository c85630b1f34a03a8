/*
 * Exercises the licence manager against the real licence file and the trial's registry values
 * under the current user. It covers first-start trial creation, expiry and licence checks, the
 * clock check, and the activation form's refusal of bad keys. The fields snapshot file and
 * registry before each test and Dispose writes them back, so tests may overwrite both freely.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace POS_Payment_System.Tests
{
    // Each test puts the licence file and the trial's registry values back as they were.
    public class LicenseTests : IDisposable
    {
        const string TrialKey = @"HKEY_CURRENT_USER\Software\MyPOSTrial";
        /// <summary>
        /// xUnit builds a new instance for each test, so these initializers and the constructor
        /// take a fresh snapshot right before every test.
        /// </summary>
        readonly string file = LicenseManager.LicenseFilePath;
        readonly string[] saved;
        readonly object expire = Registry.GetValue(TrialKey, "Expire", null);
        readonly object lastRun = Registry.GetValue(TrialKey, "LastRun", null);

        public LicenseTests()
        {
            saved = File.Exists(file) ? File.ReadAllLines(file) : null;
        }

        public void Dispose()
        {
            // The file is always deleted first, so when none existed before the test, none is left
            // behind.
            File.Delete(file);
            if (saved != null)
                File.WriteAllLines(file, saved);
            Restore("Expire", expire);
            Restore("LastRun", lastRun);
        }

        static void Restore(string name, object value)
        {
            if (value != null)
                Registry.SetValue(TrialKey, name, value);
            else
                Registry.CurrentUser.OpenSubKey(@"Software\MyPOSTrial", true)?.DeleteValue(name, false);
        }

        [Fact]
        public void A_first_start_writes_a_15_day_trial_and_an_expired_or_foreign_licence_is_not_valid()
        {
            // With no file, TrialValid is expected to start a trial: it writes the file with the
            // expiry on its third line, within the last minute before now plus 15 days, and puts
            // the same text in the registry.
            File.Delete(file);
            Assert.True(LicenseManager.TrialValid());
            string[] lines = File.ReadAllLines(file);
            Assert.Equal("TYPE=TRIAL", lines[0]);
            DateTime expire = DateTime.Parse(lines[2].Substring("EXPIRE=".Length));
            Assert.InRange(expire, DateTime.Now.AddDays(15).AddMinutes(-1), DateTime.Now.AddDays(15));
            Assert.Equal(lines[2].Substring("EXPIRE=".Length), Registry.GetValue(TrialKey, "Expire", null));

            File.WriteAllLines(file, new[] { "TYPE=TRIAL", "START=2026-01-01 00:00:00", "EXPIRE=2026-01-16 00:00:00" });
            Assert.False(LicenseManager.TrialValid());

            string machine = LicenseManager.GetMachineGuid();
            // A full licence naming this machine but carrying a key that IsLicensed refuses must
            // count neither as licensed nor as a valid trial.
            File.WriteAllLines(file, new[] { "TYPE=FULL", "HWID=" + machine, "KEY=0000-0000-0000-0000" });
            Assert.False(LicenseManager.LicenseChecker.IsLicensed(machine));
            Assert.False(LicenseManager.TrialValid());
        }

        [Fact]
        public void A_clock_set_back_before_the_last_run_fails_the_clock_check()
        {
            // A last run a day in the future means the clock was set back, so the check fails; a
            // last run a day in the past passes.
            Registry.SetValue(TrialKey, "LastRun", DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss"));
            Assert.False(LicenseManager.CheckSystemClock());
            Registry.SetValue(TrialKey, "LastRun", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"));
            Assert.True(LicenseManager.CheckSystemClock());
        }

        [Fact]
        public void Activation_refuses_an_empty_and_a_wrong_key()
        {
            File.WriteAllLines(file, new[] { "TYPE=TRIAL", "START=2026-01-01 00:00:00", "EXPIRE=2026-01-16 00:00:00" });
            using (ActivateForm form = new ActivateForm())
            {
                form.Show();
                Assert.Equal(LicenseManager.GetMachineGuid(), Pos.Find<TextBox>(form, "text_machine_id").Text);
                Assert.Contains("2026-01-16", Pos.Find<Label>(form, "label_expire").Text);

                Button activate = Pos.Find<Button>(form, "button_activate");
                Assert.Equal(new[] { "MessageBoxForm" }, Pos.Dialogs(() => activate.PerformClick()));
                Pos.Find<TextBox>(form, "text_key").Text = "0000-0000-0000-0000";
                Assert.Equal(new[] { "MessageBoxForm" }, Pos.Dialogs(() => activate.PerformClick()));

                // Both refusals must leave the form open without an OK result and the file still
                // marked as a trial.
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                Assert.True(form.Visible);
                Assert.Equal("TYPE=TRIAL", File.ReadAllLines(file)[0]);
            }
        }
    }
}
