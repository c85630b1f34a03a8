using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace POS_Payment_System
{
    partial class ActivateForm
    {
        private IContainer components;
        private Label label1;
        private TextBox text_machine_id;
        private Label label_expire;
        private Label label2;
        private TextBox text_key;
        private Button button_activate;
        private Button button_cancel;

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
            label1 = new Label();
            text_machine_id = new TextBox();
            label_expire = new Label();
            label2 = new Label();
            text_key = new TextBox();
            button_activate = new Button();
            button_cancel = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(15, 15);
            label1.Name = "label1";
            label1.Size = new Size(330, 13);
            label1.TabIndex = 0;
            label1.Text = "Machine ID (send it to your vendor for a license key):";
            // 
            // text_machine_id
            // 
            text_machine_id.Location = new Point(18, 34);
            text_machine_id.Name = "text_machine_id";
            text_machine_id.ReadOnly = true;
            text_machine_id.Size = new Size(330, 20);
            text_machine_id.TabIndex = 1;
            // 
            // label_expire
            // 
            label_expire.AutoSize = true;
            label_expire.ForeColor = Color.FromArgb(192, 0, 0);
            label_expire.Location = new Point(15, 64);
            label_expire.Name = "label_expire";
            label_expire.Size = new Size(200, 13);
            label_expire.TabIndex = 2;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(15, 94);
            label2.Name = "label2";
            label2.Size = new Size(70, 13);
            label2.TabIndex = 3;
            label2.Text = "License Key:";
            // 
            // text_key
            // 
            text_key.Location = new Point(18, 113);
            text_key.Name = "text_key";
            text_key.Size = new Size(330, 20);
            text_key.TabIndex = 4;
            // 
            // button_activate
            // 
            button_activate.ForeColor = Color.Navy;
            button_activate.Location = new Point(162, 146);
            button_activate.Name = "button_activate";
            button_activate.Size = new Size(90, 30);
            button_activate.TabIndex = 5;
            button_activate.Text = "Activate";
            button_activate.UseVisualStyleBackColor = true;
            button_activate.Click += button_activate_Click;
            // 
            // button_cancel
            // 
            button_cancel.ForeColor = Color.FromArgb(192, 0, 0);
            button_cancel.Location = new Point(258, 146);
            button_cancel.Name = "button_cancel";
            button_cancel.Size = new Size(90, 30);
            button_cancel.TabIndex = 6;
            button_cancel.Text = "Cancel";
            button_cancel.UseVisualStyleBackColor = true;
            button_cancel.Click += button_cancel_Click;
            // 
            // ActivateForm
            // 
            AcceptButton = button_activate;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(366, 190);
            Controls.Add(label1);
            Controls.Add(text_machine_id);
            Controls.Add(label_expire);
            Controls.Add(label2);
            Controls.Add(text_key);
            Controls.Add(button_activate);
            Controls.Add(button_cancel);
            Name = "ActivateForm";
            Text = "Activate POS Payment System";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
