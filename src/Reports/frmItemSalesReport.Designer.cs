namespace Restaurant.Reports
{
    partial class frmItemSalesReport
    {
        // The control fields and the components container are declared in frmItemSalesReport.cs.

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label4 = new System.Windows.Forms.Label();
            this.cbopos = new System.Windows.Forms.ComboBox();
            this.btnposhelp = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.optItem = new System.Windows.Forms.RadioButton();
            this.optGroup = new System.Windows.Forms.RadioButton();
            this.optCategory = new System.Windows.Forms.RadioButton();
            this.optKitchen = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFrom = new System.Windows.Forms.Label();
            this.txtfrom = new System.Windows.Forms.TextBox();
            this.btnfrom = new System.Windows.Forms.Button();
            this.lblTo = new System.Windows.Forms.Label();
            this.txtto = new System.Windows.Forms.TextBox();
            this.btnto = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.optDetail = new System.Windows.Forms.RadioButton();
            this.optSummary = new System.Windows.Forms.RadioButton();
            this.optticketing = new System.Windows.Forms.RadioButton();
            this.chksummary = new System.Windows.Forms.CheckBox();
            this.chcomboitem = new System.Windows.Forms.CheckBox();
            this.chkexcel = new System.Windows.Forms.CheckBox();
            this.btnok = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(40, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 15);
            this.label4.TabIndex = 20;
            this.label4.Text = "Outlet";
            // 
            // cbopos
            // 
            this.cbopos.FormattingEnabled = true;
            this.cbopos.Location = new System.Drawing.Point(140, 27);
            this.cbopos.Name = "cbopos";
            this.cbopos.Size = new System.Drawing.Size(200, 23);
            this.cbopos.TabIndex = 0;
            // 
            // btnposhelp
            // 
            this.btnposhelp.BackColor = System.Drawing.Color.White;
            this.btnposhelp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnposhelp.ForeColor = System.Drawing.Color.Black;
            this.btnposhelp.Location = new System.Drawing.Point(341, 26);
            this.btnposhelp.Name = "btnposhelp";
            this.btnposhelp.Size = new System.Drawing.Size(32, 25);
            this.btnposhelp.TabIndex = 1;
            this.btnposhelp.Text = "...";
            this.btnposhelp.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(40, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 15);
            this.label1.TabIndex = 21;
            this.label1.Text = "From Date";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(140, 61);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(120, 21);
            this.dateTimePicker1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(40, 94);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 15);
            this.label2.TabIndex = 22;
            this.label2.Text = "To Date";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(140, 91);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(120, 21);
            this.dateTimePicker2.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.optItem);
            this.groupBox1.Controls.Add(this.optGroup);
            this.groupBox1.Controls.Add(this.optCategory);
            this.groupBox1.Controls.Add(this.optKitchen);
            this.groupBox1.Location = new System.Drawing.Point(30, 124);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(394, 74);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Report On";
            // 
            // optItem
            // 
            this.optItem.AutoSize = true;
            this.optItem.Checked = true;
            this.optItem.Location = new System.Drawing.Point(14, 21);
            this.optItem.Name = "optItem";
            this.optItem.Size = new System.Drawing.Size(76, 19);
            this.optItem.TabIndex = 0;
            this.optItem.TabStop = true;
            this.optItem.Text = "Item Wise";
            this.optItem.UseVisualStyleBackColor = true;
            this.optItem.CheckedChanged += new System.EventHandler(this.optItem_CheckedChanged);
            // 
            // optGroup
            // 
            this.optGroup.AutoSize = true;
            this.optGroup.Location = new System.Drawing.Point(200, 21);
            this.optGroup.Name = "optGroup";
            this.optGroup.Size = new System.Drawing.Size(103, 19);
            this.optGroup.TabIndex = 1;
            this.optGroup.Text = "Category Wise";
            this.optGroup.UseVisualStyleBackColor = true;
            this.optGroup.CheckedChanged += new System.EventHandler(this.optGroup_CheckedChanged);
            // 
            // optCategory
            // 
            this.optCategory.AutoSize = true;
            this.optCategory.Location = new System.Drawing.Point(14, 46);
            this.optCategory.Name = "optCategory";
            this.optCategory.Size = new System.Drawing.Size(130, 19);
            this.optCategory.TabIndex = 2;
            this.optCategory.Text = "Sub Category Wise";
            this.optCategory.UseVisualStyleBackColor = true;
            this.optCategory.CheckedChanged += new System.EventHandler(this.optCategory_CheckedChanged);
            // 
            // optKitchen
            // 
            this.optKitchen.AutoSize = true;
            this.optKitchen.Location = new System.Drawing.Point(200, 46);
            this.optKitchen.Name = "optKitchen";
            this.optKitchen.Size = new System.Drawing.Size(96, 19);
            this.optKitchen.TabIndex = 3;
            this.optKitchen.Text = "Kitchen Wise";
            this.optKitchen.UseVisualStyleBackColor = true;
            this.optKitchen.CheckedChanged += new System.EventHandler(this.optKitchen_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.lblFrom);
            this.panel1.Controls.Add(this.txtfrom);
            this.panel1.Controls.Add(this.btnfrom);
            this.panel1.Controls.Add(this.lblTo);
            this.panel1.Controls.Add(this.txtto);
            this.panel1.Controls.Add(this.btnto);
            this.panel1.Location = new System.Drawing.Point(30, 204);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(394, 64);
            this.panel1.TabIndex = 5;
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.ForeColor = System.Drawing.Color.Black;
            this.lblFrom.Location = new System.Drawing.Point(10, 9);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(62, 15);
            this.lblFrom.TabIndex = 4;
            this.lblFrom.Text = "From Item";
            // 
            // txtfrom
            // 
            this.txtfrom.Location = new System.Drawing.Point(150, 6);
            this.txtfrom.Name = "txtfrom";
            this.txtfrom.Size = new System.Drawing.Size(120, 21);
            this.txtfrom.TabIndex = 0;
            // 
            // btnfrom
            // 
            this.btnfrom.BackColor = System.Drawing.Color.White;
            this.btnfrom.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnfrom.ForeColor = System.Drawing.Color.Black;
            this.btnfrom.Location = new System.Drawing.Point(271, 4);
            this.btnfrom.Name = "btnfrom";
            this.btnfrom.Size = new System.Drawing.Size(32, 25);
            this.btnfrom.TabIndex = 1;
            this.btnfrom.Text = "...";
            this.btnfrom.UseVisualStyleBackColor = false;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.ForeColor = System.Drawing.Color.Black;
            this.lblTo.Location = new System.Drawing.Point(10, 38);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(50, 15);
            this.lblTo.TabIndex = 5;
            this.lblTo.Text = "TO Item";
            // 
            // txtto
            // 
            this.txtto.Location = new System.Drawing.Point(150, 35);
            this.txtto.Name = "txtto";
            this.txtto.Size = new System.Drawing.Size(120, 21);
            this.txtto.TabIndex = 2;
            // 
            // btnto
            // 
            this.btnto.BackColor = System.Drawing.Color.White;
            this.btnto.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnto.ForeColor = System.Drawing.Color.Black;
            this.btnto.Location = new System.Drawing.Point(271, 33);
            this.btnto.Name = "btnto";
            this.btnto.Size = new System.Drawing.Size(32, 25);
            this.btnto.TabIndex = 3;
            this.btnto.Text = "...";
            this.btnto.UseVisualStyleBackColor = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.optDetail);
            this.panel2.Controls.Add(this.optSummary);
            this.panel2.Controls.Add(this.optticketing);
            this.panel2.Location = new System.Drawing.Point(30, 274);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(394, 32);
            this.panel2.TabIndex = 6;
            // 
            // optDetail
            // 
            this.optDetail.AutoSize = true;
            this.optDetail.Checked = true;
            this.optDetail.Location = new System.Drawing.Point(14, 6);
            this.optDetail.Name = "optDetail";
            this.optDetail.Size = new System.Drawing.Size(56, 19);
            this.optDetail.TabIndex = 0;
            this.optDetail.TabStop = true;
            this.optDetail.Text = "Detail";
            this.optDetail.UseVisualStyleBackColor = true;
            // 
            // optSummary
            // 
            this.optSummary.AutoSize = true;
            this.optSummary.Location = new System.Drawing.Point(134, 6);
            this.optSummary.Name = "optSummary";
            this.optSummary.Size = new System.Drawing.Size(76, 19);
            this.optSummary.TabIndex = 1;
            this.optSummary.Text = "Summary";
            this.optSummary.UseVisualStyleBackColor = true;
            // 
            // optticketing
            // 
            this.optticketing.AutoSize = true;
            this.optticketing.Location = new System.Drawing.Point(254, 6);
            this.optticketing.Name = "optticketing";
            this.optticketing.Size = new System.Drawing.Size(76, 19);
            this.optticketing.TabIndex = 2;
            this.optticketing.Text = "Ticketing";
            this.optticketing.UseVisualStyleBackColor = true;
            this.optticketing.Visible = false;
            // 
            // chksummary
            // 
            this.chksummary.AutoSize = true;
            this.chksummary.BackColor = System.Drawing.Color.Transparent;
            this.chksummary.Location = new System.Drawing.Point(44, 314);
            this.chksummary.Name = "chksummary";
            this.chksummary.Size = new System.Drawing.Size(200, 19);
            this.chksummary.TabIndex = 7;
            this.chksummary.Text = "Bill, Settlement && Tax Summary";
            this.chksummary.UseVisualStyleBackColor = false;
            this.chksummary.Visible = false;
            // 
            // chcomboitem
            // 
            this.chcomboitem.AutoSize = true;
            this.chcomboitem.BackColor = System.Drawing.Color.Transparent;
            this.chcomboitem.Location = new System.Drawing.Point(284, 314);
            this.chcomboitem.Name = "chcomboitem";
            this.chcomboitem.Size = new System.Drawing.Size(96, 19);
            this.chcomboitem.TabIndex = 8;
            this.chcomboitem.Text = "Combo Item";
            this.chcomboitem.UseVisualStyleBackColor = false;
            this.chcomboitem.Visible = false;
            // 
            // chkexcel
            // 
            this.chkexcel.AutoSize = true;
            this.chkexcel.BackColor = System.Drawing.Color.Transparent;
            this.chkexcel.Location = new System.Drawing.Point(44, 340);
            this.chkexcel.Name = "chkexcel";
            this.chkexcel.Size = new System.Drawing.Size(113, 19);
            this.chkexcel.TabIndex = 9;
            this.chkexcel.Text = "Export to Excel";
            this.chkexcel.UseVisualStyleBackColor = false;
            // 
            // btnok
            // 
            this.btnok.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnok.Location = new System.Drawing.Point(120, 374);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(104, 46);
            this.btnok.TabIndex = 10;
            this.btnok.Text = "&OK";
            this.btnok.UseVisualStyleBackColor = true;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnclose.Location = new System.Drawing.Point(230, 374);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(104, 46);
            this.btnclose.TabIndex = 11;
            this.btnclose.Text = "&Close";
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // frmItemSalesReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 460);
            this.ControlBox = false;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbopos);
            this.Controls.Add(this.btnposhelp);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.chksummary);
            this.Controls.Add(this.chcomboitem);
            this.Controls.Add(this.chkexcel);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this.btnclose);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmItemSalesReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Item Sales Report";
            this.Load += new System.EventHandler(this.frmItemSalesReport_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmItemSalesReport_Paint);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
