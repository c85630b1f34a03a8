/*
 * Opens the expense report only after the typed password matches a row in Admin_User. Login, by
 * click or Enter, reads every stored password over an OleDb connection from Program.ConnStr and
 * compares each with the input; a match hides this form, shows Expense_Report modally, then closes
 * this form.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace POS_Payment_System
{
    public partial class Login5 : Form
    {
        public Login5()
        {
            InitializeComponent();
            // Makes the password box the focused control once the form shows, so typing starts
            // there.
            ActiveControl = text_password;
            text_password.Focus();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button_login_Click(object sender, EventArgs e)
        {
            string pass = text_password.Text;
            // Empty input returns early: no query and no message.
            if (pass == "")
            {
                return;
            }

            using (OleDbConnection conn = new OleDbConnection(Program.ConnStr))
            {
                conn.Open();
                OleDbCommand cmd = new OleDbCommand("Select Password FROM Admin_User", conn);
                using (OleDbDataReader reader = cmd.ExecuteReader())
                {
                    bool found = false;
                    // Comparison is exact and case-sensitive; the loop stops at the first matching
                    // row.
                    while (!found && reader.Read())
                    {
                        string password = reader["Password"].ToString();
                        if (pass == password)
                        {
                            found = true;
                            text_password.Text = "";
                            // Hidden, not closed, while the modal report runs; Close follows once
                            // it is dismissed.
                            Hide();
                            using (Expense_Report exprt = new Expense_Report())
                            {
                                exprt.ShowDialog();
                            }
                            Close();
                        }
                    }
                    if (!found)
                    {
                        text_password.Text = "";
                        MessageBox.Show("Invalid password ! ");
                    }
                }
            }
        }

        private void text_password_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter reuses the Login click handler, so both paths share one check.
                button_login.PerformClick();
            }
        }
    }
}
