namespace Restaurant.Reports
{
    partial class frmmiscellaneousreport : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.cbopos = new System.Windows.Forms.ComboBox();
            this.cbocomptype = new System.Windows.Forms.ComboBox();
            this.cbogroup = new System.Windows.Forms.ComboBox();
            this.optDetail = new System.Windows.Forms.RadioButton();
            this.optSummary = new System.Windows.Forms.RadioButton();
            this.optitem = new System.Windows.Forms.RadioButton();
            this.chkconsolidatedsummary = new System.Windows.Forms.CheckBox();
            this.chkcostprice = new System.Windows.Forms.CheckBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(40, 24);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(120, 21);
            this.dateTimePicker1.TabIndex = 0;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(200, 24);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(120, 21);
            this.dateTimePicker2.TabIndex = 1;
            // 
            // cbopos
            // 
            this.cbopos.FormattingEnabled = true;
            this.cbopos.Location = new System.Drawing.Point(40, 60);
            this.cbopos.Name = "cbopos";
            this.cbopos.Size = new System.Drawing.Size(280, 23);
            this.cbopos.TabIndex = 2;
            // 
            // cbocomptype
            // 
            this.cbocomptype.FormattingEnabled = true;
            this.cbocomptype.Location = new System.Drawing.Point(40, 96);
            this.cbocomptype.Name = "cbocomptype";
            this.cbocomptype.Size = new System.Drawing.Size(180, 23);
            this.cbocomptype.TabIndex = 3;
            // 
            // cbogroup
            // 
            this.cbogroup.FormattingEnabled = true;
            this.cbogroup.Location = new System.Drawing.Point(234, 96);
            this.cbogroup.Name = "cbogroup";
            this.cbogroup.Size = new System.Drawing.Size(180, 23);
            this.cbogroup.TabIndex = 4;
            // 
            // optDetail
            // 
            this.optDetail.AutoSize = true;
            this.optDetail.Checked = true;
            this.optDetail.Location = new System.Drawing.Point(40, 136);
            this.optDetail.Name = "optDetail";
            this.optDetail.Size = new System.Drawing.Size(56, 19);
            this.optDetail.TabIndex = 5;
            this.optDetail.TabStop = true;
            this.optDetail.Text = "Detail";
            this.optDetail.UseVisualStyleBackColor = true;
            // 
            // optSummary
            // 
            this.optSummary.AutoSize = true;
            this.optSummary.Location = new System.Drawing.Point(150, 136);
            this.optSummary.Name = "optSummary";
            this.optSummary.Size = new System.Drawing.Size(76, 19);
            this.optSummary.TabIndex = 6;
            this.optSummary.Text = "Summary";
            this.optSummary.UseVisualStyleBackColor = true;
            // 
            // optitem
            // 
            this.optitem.AutoSize = true;
            this.optitem.Location = new System.Drawing.Point(270, 136);
            this.optitem.Name = "optitem";
            this.optitem.Size = new System.Drawing.Size(76, 19);
            this.optitem.TabIndex = 7;
            this.optitem.Text = "Item Wise";
            this.optitem.UseVisualStyleBackColor = true;
            // 
            // chkconsolidatedsummary
            // 
            this.chkconsolidatedsummary.AutoSize = true;
            this.chkconsolidatedsummary.Location = new System.Drawing.Point(40, 168);
            this.chkconsolidatedsummary.Name = "chkconsolidatedsummary";
            this.chkconsolidatedsummary.Size = new System.Drawing.Size(150, 19);
            this.chkconsolidatedsummary.TabIndex = 8;
            this.chkconsolidatedsummary.Text = "Consolidated Summary";
            this.chkconsolidatedsummary.UseVisualStyleBackColor = true;
            // 
            // chkcostprice
            // 
            this.chkcostprice.AutoSize = true;
            this.chkcostprice.Location = new System.Drawing.Point(234, 168);
            this.chkcostprice.Name = "chkcostprice";
            this.chkcostprice.Size = new System.Drawing.Size(100, 19);
            this.chkcostprice.TabIndex = 9;
            this.chkcostprice.Text = "On Cost Price";
            this.chkcostprice.UseVisualStyleBackColor = true;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(40, 204);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(374, 18);
            this.progressBar1.TabIndex = 11;
            // 
            // btnok
            // 
            this.btnok.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnok.Location = new System.Drawing.Point(175, 238);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(104, 46);
            this.btnok.TabIndex = 10;
            this.btnok.Text = "&OK";
            this.btnok.UseVisualStyleBackColor = true;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // frmmiscellaneousreport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 300);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.cbopos);
            this.Controls.Add(this.cbocomptype);
            this.Controls.Add(this.cbogroup);
            this.Controls.Add(this.optDetail);
            this.Controls.Add(this.optSummary);
            this.Controls.Add(this.optitem);
            this.Controls.Add(this.chkconsolidatedsummary);
            this.Controls.Add(this.chkcostprice);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnok);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmmiscellaneousreport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Miscellaneous Report";
            this.Load += new System.EventHandler(this.frmmiscellaneousreport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.ComboBox cbopos;
        private System.Windows.Forms.ComboBox cbocomptype;
        private System.Windows.Forms.ComboBox cbogroup;
        private System.Windows.Forms.RadioButton optDetail;
        private System.Windows.Forms.RadioButton optSummary;
        private System.Windows.Forms.RadioButton optitem;
        private System.Windows.Forms.CheckBox chkconsolidatedsummary;
        private System.Windows.Forms.CheckBox chkcostprice;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnok;
    }
}
