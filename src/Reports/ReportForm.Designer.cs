namespace Restaurant.Reports
{
    partial class ReportForm
    {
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
            this.btnok = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(60, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "Outlet";
            // 
            // cbopos
            // 
            this.cbopos.FormattingEnabled = true;
            this.cbopos.Location = new System.Drawing.Point(150, 26);
            this.cbopos.Name = "cbopos";
            this.cbopos.Size = new System.Drawing.Size(180, 23);
            this.cbopos.TabIndex = 1;
            // 
            // btnposhelp
            // 
            this.btnposhelp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnposhelp.Location = new System.Drawing.Point(332, 25);
            this.btnposhelp.Name = "btnposhelp";
            this.btnposhelp.Size = new System.Drawing.Size(32, 25);
            this.btnposhelp.TabIndex = 2;
            this.btnposhelp.Text = "...";
            this.btnposhelp.Click += new System.EventHandler(this.btnposhelp_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(60, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "From Date";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(150, 64);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(110, 21);
            this.dateTimePicker1.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(60, 102);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 15);
            this.label2.TabIndex = 5;
            this.label2.Text = "To Date";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(150, 99);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(110, 21);
            this.dateTimePicker2.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.optDetail);
            this.panel1.Controls.Add(this.optSummary);
            this.panel1.Location = new System.Drawing.Point(20, 135);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(380, 35);
            this.panel1.TabIndex = 7;
            this.panel1.Visible = false;
            // 
            // optDetail
            // 
            this.optDetail.AutoSize = true;
            this.optDetail.Checked = true;
            this.optDetail.Location = new System.Drawing.Point(60, 8);
            this.optDetail.Name = "optDetail";
            this.optDetail.Size = new System.Drawing.Size(57, 19);
            this.optDetail.TabIndex = 0;
            this.optDetail.TabStop = true;
            this.optDetail.Text = "Detail";
            this.optDetail.UseVisualStyleBackColor = true;
            // 
            // optSummary
            // 
            this.optSummary.AutoSize = true;
            this.optSummary.Location = new System.Drawing.Point(230, 8);
            this.optSummary.Name = "optSummary";
            this.optSummary.Size = new System.Drawing.Size(76, 19);
            this.optSummary.TabIndex = 1;
            this.optSummary.Text = "Summary";
            this.optSummary.UseVisualStyleBackColor = true;
            // 
            // btnok
            // 
            this.btnok.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnok.Location = new System.Drawing.Point(105, 185);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(104, 46);
            this.btnok.TabIndex = 9;
            this.btnok.Text = "&OK";
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnclose.Location = new System.Drawing.Point(215, 185);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(104, 46);
            this.btnclose.TabIndex = 10;
            this.btnclose.Text = "&Close";
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // ReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 250);
            this.ControlBox = false;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbopos);
            this.Controls.Add(this.btnposhelp);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this.btnclose);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ReportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ReportForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected internal System.Windows.Forms.Label label4;
        protected internal System.Windows.Forms.ComboBox cbopos;
        protected internal System.Windows.Forms.Button btnposhelp;
        protected internal System.Windows.Forms.Label label1;
        protected internal System.Windows.Forms.DateTimePicker dateTimePicker1;
        protected internal System.Windows.Forms.Label label2;
        protected internal System.Windows.Forms.DateTimePicker dateTimePicker2;
        protected internal System.Windows.Forms.Panel panel1;
        protected internal System.Windows.Forms.RadioButton optDetail;
        protected internal System.Windows.Forms.RadioButton optSummary;
        protected internal System.Windows.Forms.Button btnok;
        protected internal System.Windows.Forms.Button btnclose;
    }
}
