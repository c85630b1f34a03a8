using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace POS_Payment_System.Tests
{
    public static class Pos
    {
        public static readonly string SharedDb = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            "Sample Vendor Software", "POS Payment System", "POS_Dadabase.accdb");

        // Program's own database setup (private, as the program runs it before any form).
        public static void Setup()
        {
            try
            {
                typeof(Program).GetMethod("SetupDatabase", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        // A clean start: no shared copy of the database yet.
        public static void FreshDatabase()
        {
            File.Delete(SharedDb);
            Setup();
        }

        public static object Sql(string sql)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + Program.DbPath + ";Journal Mode=Wal"))
            {
                conn.Open();
                using (SqliteCommand cmd = new SqliteCommand(sql, conn))
                {
                    return cmd.ExecuteScalar();
                }
            }
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        // Runs the action and closes every modal window (message boxes, dialogs) it opens, as a
        // user would; returns their type names.
        public static List<string> Dialogs(Action action)
        {
            List<string> closed = new List<string>();
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        closed.Add(form.GetType().Name);
                        form.Close();
                    }
                };
                timer.Start();
                action();
            }
            return closed;
        }
    }

    // Keeps the shared database that was there before the tests and puts it back after them.
    public class SharedDatabase : IDisposable
    {
        readonly string backup = Pos.SharedDb + ".before-tests";

        public SharedDatabase()
        {
            if (File.Exists(Pos.SharedDb))
                File.Move(Pos.SharedDb, backup);
        }

        public void Dispose()
        {
            File.Delete(Pos.SharedDb);
            if (File.Exists(backup))
                File.Move(backup, Pos.SharedDb);
        }
    }

    [CollectionDefinition("POS")]
    public class PosCollection : ICollectionFixture<SharedDatabase>
    {
    }
}
