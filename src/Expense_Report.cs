/*
 * Expense ledger window. On load, and after every insert, it rereads all Expense rows into the
 * list and recomputes the total, so the list and the total always come from one query. Adding
 * checks the inputs, inserts one row, clears the inputs and reloads.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace POS_Payment_System
{
    public partial class Expense_Report : Form
    {
        public Expense_Report()
        {
            InitializeComponent();
        }

        private void Expense_Report_Load(object sender, EventArgs e)
        {
            LoadExpenses();
        }

        private void LoadExpenses()
        {
            list_expenses.Items.Clear();
            decimal total = 0;
            using (OleDbConnection conn = new OleDbConnection(Program.ConnStr))
            {
                conn.Open();
                // Newest dates come first, and ID DESC puts the latest entry first among rows that
                // share a date.
                using (OleDbCommand cmd = new OleDbCommand("SELECT Expense_Date, Description, Amount FROM Expense ORDER BY Expense_Date DESC, ID DESC", conn))
                using (OleDbDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The total adds up the same decimals that are shown, each shown rounded
                        // to cents.
                        decimal amount = Convert.ToDecimal(reader["Amount"]);
                        total += amount;
                        list_expenses.Items.Add(new ListViewItem(new string[]
                        {
                            Convert.ToDateTime(reader["Expense_Date"]).ToShortDateString(),
                            reader["Description"].ToString(),
                            amount.ToString("0.00")
                        }));
                    }
                }
            }
            label_total.Text = "Total: $" + total.ToString("0.00");
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            decimal amount;
            if (text_description.Text.Trim() == "")
            {
                MessageBox.Show("Please enter a description.");
                return;
            }
            // TryParse uses the current culture and accepts any decimal, including zero or a
            // negative amount.
            if (!decimal.TryParse(text_amount.Text, out amount))
            {
                MessageBox.Show("Please enter a valid amount.");
                return;
            }

            using (OleDbConnection conn = new OleDbConnection(Program.ConnStr))
            {
                conn.Open();
                using (OleDbCommand cmd = new OleDbCommand("INSERT INTO Expense (Expense_Date, Description, Amount) VALUES (@date, @description, @amount)", conn))
                {
                    // OleDb binds parameters by position, not by name, so they must be added in
                    // the same order as the placeholders in the INSERT. Value.Date drops the time
                    // of day.
                    cmd.Parameters.AddWithValue("@date", date_expense.Value.Date);
                    cmd.Parameters.AddWithValue("@description", text_description.Text.Trim());
                    cmd.Parameters.AddWithValue("@amount", amount);
                    cmd.ExecuteNonQuery();
                }
            }

            text_description.Text = "";
            text_amount.Text = "";
            // Reloading instead of appending keeps the new row's position and the total consistent
            // with the query's order.
            LoadExpenses();
        }
    }
}
