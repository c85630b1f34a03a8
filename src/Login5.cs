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
            ActiveControl = text_password;
            text_password.Focus();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button_login_Click(object sender, EventArgs e)
        {
            Expense_Report exprt = new Expense_Report();
            string pass = text_password.Text;
            if (pass == "")
            {
                return;
            }

            OleDbConnection conn = new OleDbConnection(Program.ConnStr);
            conn.Open();
            OleDbCommand cmd = new OleDbCommand("Select Password FROM Admin_User", conn);
            OleDbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                string password = reader["Password"].ToString();
                if (pass == password)
                {
                    text_password.Text = "";
                    Hide();
                    exprt.ShowDialog();
                }
                else
                {
                    text_password.Text = "";
                    MessageBox.Show("Invalid password ! ");
                    text_password.Text = "";
                }
            }
            reader.Dispose();
            conn.Close();
        }

        private void text_password_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                button_login.PerformClick();
            }
        }
    }
}
