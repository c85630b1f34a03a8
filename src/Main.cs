/*
 * Point-of-sale screen. Services the user adds collect in an in-memory list, and UpdateTotals
 * recomputes the subtotal, tax and total from that list after every change. Printing checks the
 * payment against the total, hands a snapshot to Receipt for the print job, then resets the screen
 * for the next customer. The tax rate is read from the database only once, on load.
 * button_print_Click reads the decimal fields, so UpdateTotals must run after every change to
 * services.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace POS_Payment_System
{
    public partial class Main : Form
    {
        List<Service> services = new List<Service>();
        /// <summary>
        /// Percent read from Admin_User on load; it stays 0 when that table has no row.
        /// </summary>
        decimal taxRate;
        decimal subtotal;
        decimal tax;
        decimal total;

        public Main()
        {
            InitializeComponent();
        }

        private void Main_Load(object sender, EventArgs e)
        {
            Common.LoadActiveTechnicians(combo_technician);
            using (OleDbConnection conn = new OleDbConnection(Program.ConnStr))
            {
                conn.Open();
                using (OleDbCommand cmd = new OleDbCommand("SELECT Tax_Rate FROM Admin_User", conn))
                using (OleDbDataReader reader = cmd.ExecuteReader())
                {
                    // Only the first row is used.
                    if (reader.Read())
                        taxRate = Convert.ToDecimal(reader["Tax_Rate"]);
                }
            }
            // Shows zeros on the empty list before any service is added.
            UpdateTotals();
        }

        private void UpdateTotals()
        {
            // Tax_Rate is a percent; the tax is rounded to cents.
            subtotal = services.Sum(s => s.Price);
            // Example: a subtotal of 19.99 at 8.25 gives 1.649175, which rounds to 1.65, for a
            // total of 21.64; an exact half cent such as 0.125 becomes 0.13.
            tax = Math.Round(subtotal * taxRate / 100, 2, MidpointRounding.AwayFromZero);
            total = subtotal + tax;
            label_subtotal.Text = "SubTotal: $" + subtotal.ToString("0.00");
            label_tax.Text = "Tax: $" + tax.ToString("0.00");
            label_total.Text = "Total: $" + total.ToString("0.00");
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            decimal price;
            if (text_product.Text.Trim() == "")
            {
                MessageBox.Show("Please enter a product.");
                return;
            }
            if (!decimal.TryParse(text_price.Text, out price))
            {
                MessageBox.Show("Please enter a valid price.");
                return;
            }

            // Technician is the combo's display text, empty when none is chosen.
            Service svc = new Service { Product = text_product.Text.Trim(), Price = price, Technician = combo_technician.Text };
            services.Add(svc);
            list_services.Items.Add(new ListViewItem(new string[] { svc.Product, svc.Price.ToString("0.00"), svc.Technician }));
            text_product.Text = "";
            text_price.Text = "";
            // Keeps the fields that printing reads in step with the list.
            UpdateTotals();
        }

        private void button_print_Click(object sender, EventArgs e)
        {
            // A blank or unreadable amount counts as 0.
            decimal cash, credit, cash_app, gift, tender;
            decimal.TryParse(text_cash.Text, out cash);
            decimal.TryParse(text_credit.Text, out credit);
            decimal.TryParse(text_cash_app.Text, out cash_app);
            decimal.TryParse(text_gift.Text, out gift);
            decimal.TryParse(text_tender.Text, out tender);

            if (services.Count == 0)
            {
                MessageBox.Show("Please add a service first.");
                return;
            }
            // Cash tender is left out of this sum. Example: a total of 21.64 with cash 20 and
            // credit 1.64 passes, while cash 20 alone is refused.
            if (cash + credit + cash_app + gift < total)
            {
                MessageBox.Show("The payment is less than the total.");
                return;
            }

            // The decimal amounts are converted to double for Receipt, and the invoice number is
            // the current time down to the second.
            Receipt receipt = new Receipt
            {
                serviceList = services,
                subtotal = (double)subtotal,
                tax = (double)tax,
                total = (double)total,
                cash = (double)cash,
                credit = (double)credit,
                cash_app = (double)cash_app,
                gift = (double)gift,
                tender = (double)tender,
                trans_id = text_trans_id.Text.Trim(),
                invoice = DateTime.Now.ToString("yyyyMMddHHmmss")
            };
            PrintDocument pdoc = new PrintDocument();
            // Print raises PrintPage, and Receipt's handler draws the page from the values set
            // above.
            pdoc.PrintPage += receipt.pdoc_PrintPage;
            pdoc.Print();

            // Next customer: the receipt keeps the printed list.
            services = new List<Service>();
            list_services.Items.Clear();
            text_cash.Text = "";
            text_credit.Text = "";
            text_cash_app.Text = "";
            text_gift.Text = "";
            text_tender.Text = "";
            text_trans_id.Text = "";
            // Brings the labels and total fields back to zero for the empty list.
            UpdateTotals();
        }

        private void button_expense_Click(object sender, EventArgs e)
        {
            // Not modal: Login5 hides itself behind the report it opens, and Main stays usable after it.
            new Login5().Show();
        }
    }
}
