/*
 * Holds the sale data a receipt shows and draws the receipt page with GDI+. Service is one line
 * item; Receipt carries the line items, money totals, payment splits and identifiers, and computes
 * none of them. Its print handler reads the business name through Program.ConnStr, so database
 * setup must have run first. It then lays out lines from top to bottom, advancing a vertical
 * offset after each one.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;

namespace POS_Payment_System
{
    public class Service
    {
        public string Product { get; set; }
        /// <summary>
        /// The price is a decimal and is printed with two decimals.
        /// </summary>
        public decimal Price { get; set; }
        public string Technician { get; set; }
    }

    public class Receipt
    {
        // ---------------------------
        // Properties
        // ---------------------------
        public List<Service> serviceList { get; set; }
        /// <summary>
        /// Totals and payment amounts are doubles set from outside and printed as given; nothing
        /// here checks that they add up.
        /// </summary>
        public double total { get; set; }
        public double tax { get; set; }
        public double subtotal { get; set; }
        /// <summary>
        /// This is printed on every receipt, unlike the payment lines, which appear only when
        /// positive.
        /// </summary>
        public double tender { get; set; }
        public double cash { get; set; }
        public double credit { get; set; }
        public double cash_app { get; set; }
        public double gift { get; set; }

        /// <summary>
        /// A null invoice prints only the "Ticket No:" label, because concatenating null gives an
        /// empty string.
        /// </summary>
        public string invoice { get; set; }
        public string trans_id { get; set; }

        // ---------------------------
        // Print Method
        // ---------------------------
        public void pdoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The method matches the PrintPage event signature. HasMorePages is never set, so it
            // stays false and printing stops after this one page.
            Graphics g = e.Graphics;

            // The fonts are disposed at the end of the method; the black brush is a shared system
            // brush and is not disposed.
            Font headerFont = new Font("Cambria", 15, FontStyle.Bold);
            Font bodyFont = new Font("Courier New", 10);
            Brush brush = Brushes.Black;

            // left and top are fixed margins. Each line is drawn at top + yPos, and yPos then
            // advances by that line's spacing.
            int left = 15;
            int top = 10;
            int yPos = 0;

            // Get business name from DB
            string businessName = "";

            // A connection is opened every time a page prints. Only the first Admin_User row is
            // read, and with no rows the header shows just the trailing marker.
            using (OleDbConnection conn = new OleDbConnection(Program.ConnStr))
            {
                conn.Open();
                using (OleDbCommand cmd = new OleDbCommand("SELECT Business_Name FROM Admin_User", conn))
                using (OleDbDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                        businessName = reader["Business_Name"].ToString();
                }
            }

            // Header
            g.DrawString(businessName + "   *", headerFont, brush, left, top + yPos);
            // The 40-unit step leaves room for the larger 15-point bold header.
            yPos += 40;

            g.DrawString("Ticket No: " + invoice, bodyFont, brush, left, top + yPos);
            yPos += 20;

            // The date is taken when the receipt is printed, not stored with the sale.
            g.DrawString("Date: " + DateTime.Now.ToShortDateString(), bodyFont, brush, left, top + yPos);
            yPos += 20;

            g.DrawString("-----------------------------", bodyFont, brush, left, top + yPos);
            yPos += 15;

            // Column Header
            g.DrawString(
                string.Format("{0,-14}{1,6}{2,8}", "Product", "Price", "Tech"),
                bodyFont, brush, left, top + yPos
            );
            yPos += 15;

            g.DrawString("-----------------------------", bodyFont, brush, left, top + yPos);
            yPos += 20;

            // Items
            foreach (Service svc in serviceList)
            {
                // This uses the same layout as the column header in the monospaced font: product
                // left-aligned in 14 characters, price right-aligned in 6, technician
                // right-aligned in 8. For example, Haircut, 25 and T1 give Haircut plus 7 spaces,
                // then " 25.00", then 6 spaces and T1. Longer values are not cut and push the
                // later columns right.
                g.DrawString(
                    string.Format("{0,-14}{1,6}{2,8}",
                        svc.Product,
                        svc.Price.ToString("0.00"),
                        svc.Technician),
                    bodyFont, brush, left, top + yPos
                );
                yPos += 20;
            }

            g.DrawString("-----------------------------", bodyFont, brush, left, top + yPos);
            yPos += 20;

            // Totals
            g.DrawString("SubTotal: $" + subtotal.ToString("0.00"), bodyFont, brush, left, top + yPos);
            yPos += 20;

            g.DrawString("Tax:      $" + tax.ToString("0.00"), bodyFont, brush, left, top + yPos);
            yPos += 20;

            g.DrawString("Total:    $" + total.ToString("0.00"), bodyFont, brush, left, top + yPos);
            yPos += 20;

            g.DrawString("-----------------------------", bodyFont, brush, left, top + yPos);
            yPos += 20;

            // Payment info
            if (cash > 0)
            {
                // Each payment line is drawn only for a positive amount, so zero or negative
                // splits take no space and the lines below move up.
                g.DrawString("Cash: $" + cash.ToString("0.00"), bodyFont, brush, left, top + yPos);
                yPos += 20;
            }

            if (credit > 0)
            {
                g.DrawString("Credit: $" + credit.ToString("0.00"), bodyFont, brush, left, top + yPos);
                yPos += 20;
            }

            if (gift > 0)
            {
                g.DrawString("Gift Card: $" + gift.ToString("0.00"), bodyFont, brush, left, top + yPos);
                yPos += 20;
            }

            if (cash_app > 0)
            {
                // The cash_app amount is shown under the Check/App label.
                g.DrawString("Check/App: $" + cash_app.ToString("0.00"), bodyFont, brush, left, top + yPos);
                yPos += 20;
            }

            g.DrawString("Cash Tender: $" + tender.ToString("0.00"), bodyFont, brush, left, top + yPos);
            yPos += 20;

            // Transaction ID (Digital Payments)
            if (!string.IsNullOrEmpty(trans_id))
            {
                // The transaction ID line appears only when trans_id is neither null nor empty.
                g.DrawString("Tran ID: " + trans_id, bodyFont, brush, left, top + yPos);
                yPos += 20;
            }

            // This adds an extra gap before the closing lines.
            yPos += 20;

            Font thankFont = new Font("Courier New", 18, FontStyle.Bold);
            g.DrawString("Thank You!", thankFont, brush, left, top + yPos);
            // The step is 30 rather than 20 to fit the 18-point font.
            yPos += 30;

            g.DrawString("***", bodyFont, brush, left, top + yPos);

            headerFont.Dispose();
            bodyFont.Dispose();
            thankFont.Dispose();
        }
    }
}
