/*
 * Runs a whole checkout through the main form: seeded technicians and tax rate, rejected bad
 * entries and underpayment, a two-line ticket, payment, and the receipt PDF that printing
 * produced. Printed turns each new PDF in the user's PDF folder into text with the external
 * pdftotext tool, and the test polls it because the receipt may appear after the click returns.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace POS_Payment_System.Tests
{
    [Collection("POS")]
    public class MainTests
    {
        static readonly string PdfFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");

        // The receipts that the printer stand-in wrote since the given time, as text.
        static string[] Printed(DateTime since)
        {
            if (!Directory.Exists(PdfFolder))
                return new string[0];
            return new DirectoryInfo(PdfFolder).GetFiles("*.pdf").Where(f => f.LastWriteTimeUtc >= since).Select(f =>
            {
                // The quoted path allows spaces, the trailing - sends the text to standard output,
                // and reading it all before WaitForExit keeps a full output pipe from stalling the
                // child process.
                Process pdftotext = Process.Start(new ProcessStartInfo("pdftotext", "\"" + f.FullName + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
                string text = pdftotext.StandardOutput.ReadToEnd();
                pdftotext.WaitForExit();
                // Collapsing every run of whitespace to one space lets callers match a receipt
                // line such as "Haircut 25.00 Ann" whatever the layout's spacing and line breaks.
                return Regex.Replace(text, @"\s+", " ");
            }).ToArray();
        }

        static void Add(Main main, string technician, string product, string price)
        {
            ComboBox combo = Pos.Find<ComboBox>(main, "combo_technician");
            // FindStringExact returns -1 for an unknown name, which leaves no technician selected.
            combo.SelectedIndex = combo.FindStringExact(technician);
            Pos.Find<TextBox>(main, "text_product").Text = product;
            Pos.Find<TextBox>(main, "text_price").Text = price;
            Pos.Find<Button>(main, "button_add").PerformClick();
        }

        [Fact]
        public void Checkout_totals_the_ticket_and_prints_it_once_paid()
        {
            Pos.FreshDatabase();
            Pos.Sql("INSERT INTO Technician (Name, Active) VALUES ('Zoe', 1), ('Ann', 1); UPDATE Admin_User SET Tax_Rate = 8.25");
            // UTC to match LastWriteTimeUtc in Printed, taken a second early so a receipt stamped
            // within the same second still counts.
            DateTime start = DateTime.UtcNow.AddSeconds(-1);
            using (Main main = new Main())
            {
                main.Show();
                ListView list = Pos.Find<ListView>(main, "list_services");
                Button print = Pos.Find<Button>(main, "button_print");
                Assert.Equal(new[] { "MessageBoxForm" }, Pos.Dialogs(() => print.PerformClick()));
                Assert.Equal(new[] { "MessageBoxForm" }, Pos.Dialogs(() => Add(main, "Ann", "", "5")));
                Assert.Equal(new[] { "MessageBoxForm" }, Pos.Dialogs(() => Add(main, "Ann", "Nails", "five")));
                Assert.Empty(list.Items);

                Add(main, "Ann", "Haircut", "25.00");
                Add(main, "Zoe", "Shave", "10.50");
                Assert.Equal(new[] { "Shave", "10.50", "Zoe" }, list.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                Assert.Equal("SubTotal: $35.50", Pos.Find<Label>(main, "label_subtotal").Text);
                // Tax is 35.50 × 8.25% = 2.92875, shown rounded to 2.93, giving a total of 35.50 +
                // 2.93 = 38.43.
                Assert.Equal("Tax: $2.93", Pos.Find<Label>(main, "label_tax").Text);
                Assert.Equal("Total: $38.43", Pos.Find<Label>(main, "label_total").Text);

                Pos.Find<TextBox>(main, "text_cash").Text = "20";
                Pos.Find<TextBox>(main, "text_gift").Text = "18.42";
                // Cash 20 plus gift card 18.42 comes to 38.42, one cent short of 38.43, so
                // printing is refused and the ticket stays.
                Assert.Equal(new[] { "MessageBoxForm" }, Pos.Dialogs(() => print.PerformClick()));
                Assert.Equal(2, list.Items.Count);

                Pos.Find<TextBox>(main, "text_gift").Text = "18.43";
                Pos.Find<TextBox>(main, "text_tender").Text = "50";
                Pos.Find<TextBox>(main, "text_trans_id").Text = "T123";
                // Now 20 + 18.43 matches the total exactly; a successful print raises no dialog
                // and empties the ticket.
                Assert.Empty(Pos.Dialogs(() => print.PerformClick()));
                Assert.Empty(list.Items);
                Assert.Equal("Total: $0.00", Pos.Find<Label>(main, "label_total").Text);
            }

            string[] printed = Printed(start);
            // Polls for up to 60 × 500 ms = 30 seconds until some receipt text contains ***; after
            // that exactly one receipt must have been written since start.
            for (int i = 0; i < 60 && !printed.Any(t => t.Contains("***")); i++)
            {
                Thread.Sleep(500);
                printed = Printed(start);
            }
            string receipt = Assert.Single(printed);
            foreach (string line in new[] { "My Business", "Haircut 25.00 Ann", "Shave 10.50 Zoe", "SubTotal: $35.50",
                "Tax: $2.93", "Total: $38.43", "Cash: $20.00", "Gift Card: $18.43", "Cash Tender: $50.00", "Tran ID: T123" })
            {
                Assert.Contains(line, receipt);
            }
        }
    }
}
