namespace Restaurant.Reports
{
    partial class frmTaxCollectionReport
    {
        // The control fields and the components container are declared in frmTaxCollectionReport.cs.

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.optDetail = new System.Windows.Forms.RadioButton();
            this.optSummary = new System.Windows.Forms.RadioButton();
            this.optSummaryWithNew = new System.Windows.Forms.RadioButton();
            this.optsummarypayment = new System.Windows.Forms.RadioButton();
            this.optwscharge = new System.Windows.Forms.RadioButton();
            this.optcategory = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.catdetail = new System.Windows.Forms.RadioButton();
            this.optcatsummary = new System.Windows.Forms.RadioButton();
            this.optcatwithsc = new System.Windows.Forms.RadioButton();
            this.chkexcel = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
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
            this.btnposhelp.Click += new System.EventHandler(this.btnposhelp_Click);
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
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.optDetail);
            this.panel1.Controls.Add(this.optSummary);
            this.panel1.Controls.Add(this.optSummaryWithNew);
            this.panel1.Controls.Add(this.optsummarypayment);
            this.panel1.Controls.Add(this.optwscharge);
            this.panel1.Controls.Add(this.optcategory);
            this.panel1.Location = new System.Drawing.Point(30, 126);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(394, 84);
            this.panel1.TabIndex = 4;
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
            this.optSummary.Location = new System.Drawing.Point(200, 6);
            this.optSummary.Name = "optSummary";
            this.optSummary.Size = new System.Drawing.Size(76, 19);
            this.optSummary.TabIndex = 1;
            this.optSummary.Text = "Summary";
            this.optSummary.UseVisualStyleBackColor = true;
            // 
            // optSummaryWithNew
            // 
            this.optSummaryWithNew.AutoSize = true;
            this.optSummaryWithNew.Location = new System.Drawing.Point(14, 31);
            this.optSummaryWithNew.Name = "optSummaryWithNew";
            this.optSummaryWithNew.Size = new System.Drawing.Size(113, 19);
            this.optSummaryWithNew.TabIndex = 2;
            this.optSummaryWithNew.Text = "Summary (New)";
            this.optSummaryWithNew.UseVisualStyleBackColor = true;
            // 
            // optsummarypayment
            // 
            this.optsummarypayment.AutoSize = true;
            this.optsummarypayment.Location = new System.Drawing.Point(200, 31);
            this.optsummarypayment.Name = "optsummarypayment";
            this.optsummarypayment.Size = new System.Drawing.Size(157, 19);
            this.optsummarypayment.TabIndex = 3;
            this.optsummarypayment.Text = "Summary with Payment";
            this.optsummarypayment.UseVisualStyleBackColor = true;
            // 
            // optwscharge
            // 
            this.optwscharge.AutoSize = true;
            this.optwscharge.Location = new System.Drawing.Point(14, 56);
            this.optwscharge.Name = "optwscharge";
            this.optwscharge.Size = new System.Drawing.Size(141, 19);
            this.optwscharge.TabIndex = 4;
            this.optwscharge.Text = "With Service Charge";
            this.optwscharge.UseVisualStyleBackColor = true;
            // 
            // optcategory
            // 
            this.optcategory.AutoSize = true;
            this.optcategory.Location = new System.Drawing.Point(200, 56);
            this.optcategory.Name = "optcategory";
            this.optcategory.Size = new System.Drawing.Size(103, 19);
            this.optcategory.TabIndex = 5;
            this.optcategory.Text = "Category Wise";
            this.optcategory.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.catdetail);
            this.panel2.Controls.Add(this.optcatsummary);
            this.panel2.Controls.Add(this.optcatwithsc);
            this.panel2.Location = new System.Drawing.Point(30, 216);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(394, 58);
            this.panel2.TabIndex = 5;
            // 
            // catdetail
            // 
            this.catdetail.AutoSize = true;
            this.catdetail.Checked = true;
            this.catdetail.Location = new System.Drawing.Point(14, 6);
            this.catdetail.Name = "catdetail";
            this.catdetail.Size = new System.Drawing.Size(110, 19);
            this.catdetail.TabIndex = 0;
            this.catdetail.TabStop = true;
            this.catdetail.Text = "Category Detail";
            this.catdetail.UseVisualStyleBackColor = true;
            // 
            // optcatsummary
            // 
            this.optcatsummary.AutoSize = true;
            this.optcatsummary.Location = new System.Drawing.Point(200, 6);
            this.optcatsummary.Name = "optcatsummary";
            this.optcatsummary.Size = new System.Drawing.Size(130, 19);
            this.optcatsummary.TabIndex = 1;
            this.optcatsummary.Text = "Category Summary";
            this.optcatsummary.UseVisualStyleBackColor = true;
            // 
            // optcatwithsc
            // 
            this.optcatwithsc.AutoSize = true;
            this.optcatwithsc.Location = new System.Drawing.Point(14, 31);
            this.optcatwithsc.Name = "optcatwithsc";
            this.optcatwithsc.Size = new System.Drawing.Size(200, 19);
            this.optcatwithsc.TabIndex = 2;
            this.optcatwithsc.Text = "Category with Service Charge";
            this.optcatwithsc.UseVisualStyleBackColor = true;
            // 
            // chkexcel
            // 
            this.chkexcel.AutoSize = true;
            this.chkexcel.BackColor = System.Drawing.Color.Transparent;
            this.chkexcel.Location = new System.Drawing.Point(44, 284);
            this.chkexcel.Name = "chkexcel";
            this.chkexcel.Size = new System.Drawing.Size(113, 19);
            this.chkexcel.TabIndex = 6;
            this.chkexcel.Text = "Export to Excel";
            this.chkexcel.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(120, 330);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(104, 46);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(230, 330);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(104, 46);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmTaxCollectionReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 420);
            this.ControlBox = false;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbopos);
            this.Controls.Add(this.btnposhelp);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.chkexcel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmTaxCollectionReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tax Collection Report";
            this.Load += new System.EventHandler(this.frmTaxCollectionReport_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmTaxCollectionReport_Paint);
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
