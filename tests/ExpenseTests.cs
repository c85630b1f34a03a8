/*
 * Drives the expense report and login forms through their named controls against a freshly reset
 * database. It then checks what the list, the total label and the Expense table hold afterwards,
 * using Pos for the reset, raw SQL, control lookup and capturing the forms a click opens.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS_Payment_System.Tests
{
    /// <summary>
    /// Sharing the POS collection makes xUnit run these tests one after another with the other
    /// classes in it, so their database resets never overlap.
    /// </summary>
    [Collection("POS")]
    public class ExpenseTests
    {
        [Fact]
        public void An_added_expense_is_listed_newest_first_and_counted_and_a_bad_one_stores_nothing()
        {
            Pos.FreshDatabase();
            // One older row is seeded so that the added expense, dated later, must sort above it:
            // the list should read Supplies then Rent, and the total 300 + 12.40 = 312.40.
            Pos.Sql("INSERT INTO Expense (Expense_Date, Description, Amount) VALUES ('2026-01-05 00:00:00', 'Rent', 300)");
            using (Expense_Report report = new Expense_Report())
            {
                report.Show();
                TextBox description = Pos.Find<TextBox>(report, "text_description");
                TextBox amount = Pos.Find<TextBox>(report, "text_amount");
                Button add = Pos.Find<Button>(report, "button_add");
                Pos.Find<DateTimePicker>(report, "date_expense").Value = new DateTime(2026, 2, 1);
                description.Text = "Supplies";
                amount.Text = "12.40";
                add.PerformClick();

                ListView list = Pos.Find<ListView>(report, "list_expenses");
                Assert.Equal(new[] { "Supplies", "Rent" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                Assert.Equal("12.40", list.Items[0].SubItems[2].Text);
                Assert.Equal("Total: $312.40", Pos.Find<Label>(report, "label_total").Text);

                // Two refused attempts follow, one changing only the amount and one with a
                // non-numeric amount; each must raise one message box, and the count below proves
                // neither stored a row.
                amount.Text = "5";
                Assert.Equal(new[] { "MessageBoxForm" }, Pos.Dialogs(() => add.PerformClick()));
                description.Text = "Paper";
                amount.Text = "five";
                Assert.Equal(new[] { "MessageBoxForm" }, Pos.Dialogs(() => add.PerformClick()));
                Assert.Equal(2L, Pos.Sql("SELECT COUNT(*) FROM Expense"));
            }
        }

        [Fact]
        public void Login_ignores_an_empty_password_refuses_a_wrong_one_and_opens_the_report_with_the_starter_one()
        {
            Pos.FreshDatabase();
            using (Login5 login = new Login5())
            {
                login.Show();
                TextBox password = Pos.Find<TextBox>(login, "text_password");
                Button button = Pos.Find<Button>(login, "button_login");
                // An empty password is expected to do nothing at all, not even show a message.
                Assert.Empty(Pos.Dialogs(() => button.PerformClick()));

                password.Text = "wrong";
                Assert.Equal(new[] { "MessageBoxForm" }, Pos.Dialogs(() => button.PerformClick()));
                Assert.True(login.Visible);

                password.Text = "admin";
                // The starter password of a fresh database opens the expense report and hides the
                // login form.
                Assert.Equal(new[] { "Expense_Report" }, Pos.Dialogs(() => button.PerformClick()));
                Assert.False(login.Visible);
            }
        }
    }
}
