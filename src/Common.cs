/*
 * Loads active technicians from the database into a ComboBox, sorted by name, wrapping each as a
 * MyComboboxItem with the ID as value and the name as text.
 */
using System.Data.OleDb;
using System.Windows.Forms;

namespace POS_Payment_System
{
    internal class Common
    {
        public static void LoadActiveTechnicians(ComboBox comboBox, bool addBlankItem = true)
        { 
            // Clearing first makes repeated calls replace the list instead of appending
            // duplicates.
            comboBox.Items.Clear();
            using (OleDbConnection conn = new OleDbConnection(Program.ConnStr))
            {
                conn.Open();
                using (OleDbCommand cmd = new OleDbCommand("SELECT ID, Name FROM Technician WHERE Active = Yes ORDER BY Name", conn))
                using (OleDbDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        comboBox.Items.Add(new MyComboboxItem(reader["ID"].ToString(), reader["Name"].ToString()));
                    }
                }
            }
            // Leaves nothing selected and the text empty, so the user must pick a technician.
            comboBox.SelectedIndex = -1;
            comboBox.Text = "";
        }


    }
}
