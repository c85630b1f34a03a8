/*
 * Activation dialog that shows this machine's ID and when the trial ended, then takes a license
 * key. The activation is recorded only after LicenseManager.Activate accepts the key, and success
 * reaches the caller as DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace POS_Payment_System
{
    public partial class ActivateForm : Form
    {
        public ActivateForm()
        {
            InitializeComponent();
            text_machine_id.Text = LicenseManager.GetMachineGuid();
            label_expire.Text = "Trial ended: " + LicenseManager.LoadTrialExpire().ToString("yyyy-MM-dd HH:mm");
            ActiveControl = text_key;
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button_activate_Click(object sender, EventArgs e)
        {
            // Spaces picked up when pasting are dropped before both checks.
            string key = text_key.Text.Trim();
            if (key == "")
            {
                MessageBox.Show("Please enter the license key.");
                return;
            }

            if (!LicenseManager.Activate(key))
            {
                MessageBox.Show("Invalid license key !");
                return;
            }

            LicenseManager.MarkAsActivated();
            // Set before Close so a caller of ShowDialog sees OK; Cancel closes without setting
            // it.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
