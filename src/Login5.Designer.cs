using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace POS_Payment_System
{
    partial class Login5
    {
        private IContainer components;
        private Panel panel1;
        private Button button_cancel;
        private TextBox text_password;
        private Button button_login;
        private Label label1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Login5));
            panel1 = new Panel();
            button_cancel = new Button();
            text_password = new TextBox();
            button_login = new Button();
            label1 = new Label();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(button_cancel);
            panel1.Controls.Add(text_password);
            panel1.Controls.Add(button_login);
            panel1.Controls.Add(label1);
            panel1.ForeColor = SystemColors.ControlDarkDark;
            panel1.Location = new Point(18, 10);
            panel1.Name = "panel1";
            panel1.Size = new Size(258, 147);
            panel1.TabIndex = 3;
            // 
            // button_cancel
            // 
            button_cancel.Font = new Font("Cambria", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button_cancel.ForeColor = Color.FromArgb(192, 0, 0);
            button_cancel.Location = new Point(151, 94);
            button_cancel.Name = "button_cancel";
            button_cancel.Size = new Size(90, 34);
            button_cancel.TabIndex = 11;
            button_cancel.Text = "Cancel";
            button_cancel.UseVisualStyleBackColor = true;
            button_cancel.Click += button_cancel_Click;
            // 
            // text_password
            // 
            text_password.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            text_password.Location = new Point(19, 54);
            text_password.Name = "text_password";
            text_password.PasswordChar = '*';
            text_password.Size = new Size(122, 29);
            text_password.TabIndex = 10;
            text_password.KeyDown += text_password_KeyDown;
            // 
            // button_login
            // 
            button_login.Font = new Font("Cambria", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button_login.ForeColor = Color.Navy;
            button_login.Location = new Point(151, 51);
            button_login.Name = "button_login";
            button_login.Size = new Size(90, 34);
            button_login.TabIndex = 9;
            button_login.Text = "Login";
            button_login.UseVisualStyleBackColor = true;
            button_login.Click += button_login_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.FromArgb(64, 0, 0);
            label1.Location = new Point(15, 17);
            label1.Name = "label1";
            label1.Size = new Size(164, 20);
            label1.TabIndex = 8;
            label1.Text = "Enter Login Password";
            // 
            // Login5
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(292, 167);
            Controls.Add(panel1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "Login5";
            Text = "Expense Report Login";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
