/*
 * Integration tests against the shared Access database. One checks that setup copies the starter
 * file, points the connection string at the copy, and that the technician combo lists only active
 * rows sorted by name. The other checks that setup fails when the starter file is absent. Both sit
 * in the "POS" collection, so xUnit does not run them in parallel with other tests in that
 * collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS_Payment_System.Tests
{
    [Collection("POS")]
    public class DatabaseTests
    {
        [Fact]
        public void Setup_copies_the_starter_database_and_lists_only_active_technicians_by_name()
        {
            Pos.FreshDatabase();
            Assert.Equal(Pos.SharedDb, Program.DbPath);
            Assert.True(File.Exists(Pos.SharedDb));
            Assert.Contains("Data Source=" + Pos.SharedDb + ";", Program.ConnStr);

            // Bob is inactive, so only Ann and Zoe should be listed.
            Pos.Sql("INSERT INTO Technician (ID, Name, Active) VALUES (7, 'Zoe', 1), (8, 'Bob', 0), (9, 'Ann', 1)");
            // A later start keeps the shared copy as it is.
            Pos.Setup();
            ComboBox combo = new ComboBox();
            Common.LoadActiveTechnicians(combo);

            MyComboboxItem[] items = combo.Items.Cast<MyComboboxItem>().ToArray();
            // The order is by name, not by ID. Values are the IDs as strings, and nothing is
            // preselected.
            Assert.Equal(new[] { "Ann", "Zoe" }, items.Select(i => i.Text));
            Assert.Equal(new object[] { "9", "7" }, items.Select(i => i.Value));
            Assert.Equal(-1, combo.SelectedIndex);
        }

        [Fact]
        public void Setup_throws_when_the_starter_database_is_missing()
        {
            string starter = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "POS_Dadabase.accdb");
            // The file is moved back in finally so later tests still find it.
            File.Move(starter, starter + ".away");
            try
            {
                Assert.Throws<FileNotFoundException>(() => Pos.FreshDatabase());
            }
            finally
            {
                File.Move(starter + ".away", starter);
            }
        }
    }
}
