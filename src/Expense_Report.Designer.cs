using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace POS_Payment_System
{
    partial class Expense_Report
    {
        private IContainer components;
        private ListView list_expenses;
        private ColumnHeader column_date;
        private ColumnHeader column_description;
        private ColumnHeader column_amount;
        private Label label_total;
        private DateTimePicker date_expense;
        private TextBox text_description;
        private TextBox text_amount;
        private Button button_add;
        private Label label1;
        private Label label2;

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
            list_expenses = new ListView();
            column_date = new ColumnHeader();
            column_description = new ColumnHeader();
            column_amount = new ColumnHeader();
            label_total = new Label();
            date_expense = new DateTimePicker();
            text_description = new TextBox();
            text_amount = new TextBox();
            button_add = new Button();
            label1 = new Label();
            label2 = new Label();
            SuspendLayout();
            // 
            // list_expenses
            // 
            list_expenses.Columns.AddRange(new ColumnHeader[] { column_date, column_description, column_amount });
            list_expenses.FullRowSelect = true;
            list_expenses.Location = new Point(12, 12);
            list_expenses.Name = "list_expenses";
            list_expenses.Size = new Size(460, 250);
            list_expenses.TabIndex = 0;
            list_expenses.View = View.Details;
            // 
            // column_date
            // 
            column_date.Text = "Date";
            column_date.Width = 100;
            // 
            // column_description
            // 
            column_description.Text = "Description";
            column_description.Width = 260;
            // 
            // column_amount
            // 
            column_amount.Text = "Amount";
            column_amount.TextAlign = HorizontalAlignment.Right;
            column_amount.Width = 90;
            // 
            // label_total
            // 
            label_total.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label_total.Location = new Point(272, 268);
            label_total.Name = "label_total";
            label_total.Size = new Size(200, 24);
            label_total.TabIndex = 1;
            label_total.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(140, 302);
            label1.Name = "label1";
            label1.Size = new Size(60, 13);
            label1.TabIndex = 2;
            label1.Text = "Description";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(310, 302);
            label2.Name = "label2";
            label2.Size = new Size(43, 13);
            label2.TabIndex = 3;
            label2.Text = "Amount";
            // 
            // date_expense
            // 
            date_expense.Format = DateTimePickerFormat.Short;
            date_expense.Location = new Point(12, 320);
            date_expense.Name = "date_expense";
            date_expense.Size = new Size(120, 20);
            date_expense.TabIndex = 4;
            // 
            // text_description
            // 
            text_description.Location = new Point(140, 320);
            text_description.Name = "text_description";
            text_description.Size = new Size(162, 20);
            text_description.TabIndex = 5;
            // 
            // text_amount
            // 
            text_amount.Location = new Point(310, 320);
            text_amount.Name = "text_amount";
            text_amount.Size = new Size(72, 20);
            text_amount.TabIndex = 6;
            // 
            // button_add
            // 
            button_add.ForeColor = Color.Navy;
            button_add.Location = new Point(392, 316);
            button_add.Name = "button_add";
            button_add.Size = new Size(80, 28);
            button_add.TabIndex = 7;
            button_add.Text = "Add";
            button_add.UseVisualStyleBackColor = true;
            button_add.Click += button_add_Click;
            // 
            // Expense_Report
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(484, 356);
            Controls.Add(list_expenses);
            Controls.Add(label_total);
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(date_expense);
            Controls.Add(text_description);
            Controls.Add(text_amount);
            Controls.Add(button_add);
            Name = "Expense_Report";
            Text = "Expense Report";
            Load += Expense_Report_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
