using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace POS_Payment_System
{
    partial class Main
    {
        private IContainer components;
        private Label label1;
        private ComboBox combo_technician;
        private Label label2;
        private TextBox text_product;
        private Label label3;
        private TextBox text_price;
        private Button button_add;
        private ListView list_services;
        private ColumnHeader column_product;
        private ColumnHeader column_price;
        private ColumnHeader column_technician;
        private Label label_subtotal;
        private Label label_tax;
        private Label label_total;
        private Label label4;
        private TextBox text_cash;
        private Label label5;
        private TextBox text_credit;
        private Label label6;
        private TextBox text_cash_app;
        private Label label7;
        private TextBox text_gift;
        private Label label8;
        private TextBox text_tender;
        private Label label9;
        private TextBox text_trans_id;
        private Button button_print;
        private Button button_expense;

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
            combo_technician = new ComboBox();
            label2 = new Label();
            text_product = new TextBox();
            label3 = new Label();
            text_price = new TextBox();
            button_add = new Button();
            list_services = new ListView();
            column_product = new ColumnHeader();
            column_price = new ColumnHeader();
            column_technician = new ColumnHeader();
            label_subtotal = new Label();
            label_tax = new Label();
            label_total = new Label();
            label4 = new Label();
            text_cash = new TextBox();
            label5 = new Label();
            text_credit = new TextBox();
            label6 = new Label();
            text_cash_app = new TextBox();
            label7 = new Label();
            text_gift = new TextBox();
            label8 = new Label();
            text_tender = new TextBox();
            label9 = new Label();
            text_trans_id = new TextBox();
            button_print = new Button();
            button_expense = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.Size = new Size(57, 13);
            label1.TabIndex = 0;
            label1.Text = "Technician";
            // 
            // combo_technician
            // 
            combo_technician.DropDownStyle = ComboBoxStyle.DropDownList;
            combo_technician.FormattingEnabled = true;
            combo_technician.Location = new Point(90, 12);
            combo_technician.Name = "combo_technician";
            combo_technician.Size = new Size(180, 21);
            combo_technician.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 45);
            label2.Name = "label2";
            label2.Size = new Size(44, 13);
            label2.TabIndex = 2;
            label2.Text = "Product";
            // 
            // text_product
            // 
            text_product.Location = new Point(90, 42);
            text_product.Name = "text_product";
            text_product.Size = new Size(180, 20);
            text_product.TabIndex = 3;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(12, 75);
            label3.Name = "label3";
            label3.Size = new Size(31, 13);
            label3.TabIndex = 4;
            label3.Text = "Price";
            // 
            // text_price
            // 
            text_price.Location = new Point(90, 72);
            text_price.Name = "text_price";
            text_price.Size = new Size(90, 20);
            text_price.TabIndex = 5;
            // 
            // button_add
            // 
            button_add.ForeColor = Color.Navy;
            button_add.Location = new Point(190, 68);
            button_add.Name = "button_add";
            button_add.Size = new Size(80, 28);
            button_add.TabIndex = 6;
            button_add.Text = "Add";
            button_add.UseVisualStyleBackColor = true;
            button_add.Click += button_add_Click;
            // 
            // list_services
            // 
            list_services.Columns.AddRange(new ColumnHeader[] { column_product, column_price, column_technician });
            list_services.FullRowSelect = true;
            list_services.Location = new Point(12, 105);
            list_services.Name = "list_services";
            list_services.Size = new Size(360, 200);
            list_services.TabIndex = 7;
            list_services.View = View.Details;
            // 
            // column_product
            // 
            column_product.Text = "Product";
            column_product.Width = 170;
            // 
            // column_price
            // 
            column_price.Text = "Price";
            column_price.TextAlign = HorizontalAlignment.Right;
            column_price.Width = 80;
            // 
            // column_technician
            // 
            column_technician.Text = "Technician";
            column_technician.Width = 100;
            // 
            // label_subtotal
            // 
            label_subtotal.Location = new Point(172, 312);
            label_subtotal.Name = "label_subtotal";
            label_subtotal.Size = new Size(200, 20);
            label_subtotal.TabIndex = 8;
            label_subtotal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label_tax
            // 
            label_tax.Location = new Point(172, 334);
            label_tax.Name = "label_tax";
            label_tax.Size = new Size(200, 20);
            label_tax.TabIndex = 9;
            label_tax.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label_total
            // 
            label_total.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label_total.Location = new Point(172, 356);
            label_total.Name = "label_total";
            label_total.Size = new Size(200, 20);
            label_total.TabIndex = 10;
            label_total.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(390, 15);
            label4.Name = "label4";
            label4.Size = new Size(80, 13);
            label4.TabIndex = 11;
            label4.Text = "Cash";
            // 
            // text_cash
            // 
            text_cash.Location = new Point(490, 12);
            text_cash.Name = "text_cash";
            text_cash.Size = new Size(100, 20);
            text_cash.TabIndex = 12;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(390, 45);
            label5.Name = "label5";
            label5.Size = new Size(80, 13);
            label5.TabIndex = 13;
            label5.Text = "Credit";
            // 
            // text_credit
            // 
            text_credit.Location = new Point(490, 42);
            text_credit.Name = "text_credit";
            text_credit.Size = new Size(100, 20);
            text_credit.TabIndex = 14;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(390, 75);
            label6.Name = "label6";
            label6.Size = new Size(80, 13);
            label6.TabIndex = 15;
            label6.Text = "Check/App";
            // 
            // text_cash_app
            // 
            text_cash_app.Location = new Point(490, 72);
            text_cash_app.Name = "text_cash_app";
            text_cash_app.Size = new Size(100, 20);
            text_cash_app.TabIndex = 16;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(390, 105);
            label7.Name = "label7";
            label7.Size = new Size(80, 13);
            label7.TabIndex = 17;
            label7.Text = "Gift Card";
            // 
            // text_gift
            // 
            text_gift.Location = new Point(490, 102);
            text_gift.Name = "text_gift";
            text_gift.Size = new Size(100, 20);
            text_gift.TabIndex = 18;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(390, 135);
            label8.Name = "label8";
            label8.Size = new Size(80, 13);
            label8.TabIndex = 19;
            label8.Text = "Cash Tender";
            // 
            // text_tender
            // 
            text_tender.Location = new Point(490, 132);
            text_tender.Name = "text_tender";
            text_tender.Size = new Size(100, 20);
            text_tender.TabIndex = 20;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(390, 165);
            label9.Name = "label9";
            label9.Size = new Size(80, 13);
            label9.TabIndex = 21;
            label9.Text = "Transaction ID";
            // 
            // text_trans_id
            // 
            text_trans_id.Location = new Point(490, 162);
            text_trans_id.Name = "text_trans_id";
            text_trans_id.Size = new Size(100, 20);
            text_trans_id.TabIndex = 22;
            // 
            // button_print
            // 
            button_print.Font = new Font("Cambria", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button_print.ForeColor = Color.Navy;
            button_print.Location = new Point(390, 200);
            button_print.Name = "button_print";
            button_print.Size = new Size(200, 40);
            button_print.TabIndex = 23;
            button_print.Text = "Print Receipt";
            button_print.UseVisualStyleBackColor = true;
            button_print.Click += button_print_Click;
            // 
            // button_expense
            // 
            button_expense.Font = new Font("Cambria", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button_expense.ForeColor = Color.FromArgb(64, 0, 0);
            button_expense.Location = new Point(390, 250);
            button_expense.Name = "button_expense";
            button_expense.Size = new Size(200, 40);
            button_expense.TabIndex = 24;
            button_expense.Text = "Expense Report";
            button_expense.UseVisualStyleBackColor = true;
            button_expense.Click += button_expense_Click;
            // 
            // Main
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(605, 385);
            Controls.Add(label1);
            Controls.Add(combo_technician);
            Controls.Add(label2);
            Controls.Add(text_product);
            Controls.Add(label3);
            Controls.Add(text_price);
            Controls.Add(button_add);
            Controls.Add(list_services);
            Controls.Add(label_subtotal);
            Controls.Add(label_tax);
            Controls.Add(label_total);
            Controls.Add(label4);
            Controls.Add(text_cash);
            Controls.Add(label5);
            Controls.Add(text_credit);
            Controls.Add(label6);
            Controls.Add(text_cash_app);
            Controls.Add(label7);
            Controls.Add(text_gift);
            Controls.Add(label8);
            Controls.Add(text_tender);
            Controls.Add(label9);
            Controls.Add(text_trans_id);
            Controls.Add(button_print);
            Controls.Add(button_expense);
            Name = "Main";
            Text = "POS Payment System";
            Load += Main_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
