namespace Restaurant.Reports
{
    partial class frmReceiptPrinterReport
    {
        // The control fields, the components container and Dispose(bool) are declared in
        // frmReceiptPrinterReport.cs and frmReceiptPrinterReport.2.cs; this part only builds the
        // controls.

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblfromDate = new System.Windows.Forms.Label();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.label2 = new System.Windows.Forms.Label();
            this.lblToDate = new System.Windows.Forms.Label();
            this.monthCalendar2 = new System.Windows.Forms.MonthCalendar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.optDetail = new System.Windows.Forms.RadioButton();
            this.optsummary = new System.Windows.Forms.RadioButton();
            this.pnlterminal = new System.Windows.Forms.Panel();
            this.optsale = new System.Windows.Forms.RadioButton();
            this.optcoll = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.lstpos = new System.Windows.Forms.CheckedListBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.optterminal = new System.Windows.Forms.RadioButton();
            this.optsalereport = new System.Windows.Forms.RadioButton();
            this.optcollection = new System.Windows.Forms.RadioButton();
            this.optuserwisecollection = new System.Windows.Forms.RadioButton();
            this.optsalesum = new System.Windows.Forms.RadioButton();
            this.optpossalesummary = new System.Windows.Forms.RadioButton();
            this.optproductmix = new System.Windows.Forms.RadioButton();
            this.optgroupwise = new System.Windows.Forms.RadioButton();
            this.optcategorywise = new System.Windows.Forms.RadioButton();
            this.optkitchen = new System.Windows.Forms.RadioButton();
            this.optpayoutreport = new System.Windows.Forms.RadioButton();
            this.optstockreport = new System.Windows.Forms.RadioButton();
            this.chkselect = new System.Windows.Forms.CheckBox();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.panelshift = new System.Windows.Forms.Panel();
            this.checkedListBox2 = new System.Windows.Forms.CheckedListBox();
            this.btnshow = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.panel2.SuspendLayout();
            this.pnlterminal.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelshift.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(14, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 15);
            this.label1.TabIndex = 20;
            this.label1.Text = "From Date";
            // 
            // lblfromDate
            // 
            this.lblfromDate.AutoSize = true;
            this.lblfromDate.BackColor = System.Drawing.Color.Transparent;
            this.lblfromDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblfromDate.ForeColor = System.Drawing.Color.Black;
            this.lblfromDate.Location = new System.Drawing.Point(100, 14);
            this.lblfromDate.Name = "lblfromDate";
            this.lblfromDate.Size = new System.Drawing.Size(0, 15);
            this.lblfromDate.TabIndex = 21;
            this.lblfromDate.Click += new System.EventHandler(this.lblfromDate_Click);
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Location = new System.Drawing.Point(14, 36);
            this.monthCalendar1.MaxSelectionCount = 1;
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 0;
            this.monthCalendar1.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(14, 212);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 15);
            this.label2.TabIndex = 22;
            this.label2.Text = "To Date";
            // 
            // lblToDate
            // 
            this.lblToDate.AutoSize = true;
            this.lblToDate.BackColor = System.Drawing.Color.Transparent;
            this.lblToDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToDate.ForeColor = System.Drawing.Color.Black;
            this.lblToDate.Location = new System.Drawing.Point(100, 212);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(0, 15);
            this.lblToDate.TabIndex = 23;
            // 
            // monthCalendar2
            // 
            this.monthCalendar2.Location = new System.Drawing.Point(14, 234);
            this.monthCalendar2.MaxSelectionCount = 1;
            this.monthCalendar2.Name = "monthCalendar2";
            this.monthCalendar2.TabIndex = 1;
            this.monthCalendar2.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar2_DateChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.optDetail);
            this.panel2.Controls.Add(this.optsummary);
            this.panel2.Location = new System.Drawing.Point(14, 412);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(230, 30);
            this.panel2.TabIndex = 2;
            // 
            // optDetail
            // 
            this.optDetail.AutoSize = true;
            this.optDetail.BackColor = System.Drawing.Color.Transparent;
            this.optDetail.Checked = true;
            this.optDetail.Location = new System.Drawing.Point(8, 5);
            this.optDetail.Name = "optDetail";
            this.optDetail.Size = new System.Drawing.Size(56, 19);
            this.optDetail.TabIndex = 0;
            this.optDetail.TabStop = true;
            this.optDetail.Text = "Detail";
            this.optDetail.UseVisualStyleBackColor = false;
            // 
            // optsummary
            // 
            this.optsummary.AutoSize = true;
            this.optsummary.BackColor = System.Drawing.Color.Transparent;
            this.optsummary.Location = new System.Drawing.Point(118, 5);
            this.optsummary.Name = "optsummary";
            this.optsummary.Size = new System.Drawing.Size(76, 19);
            this.optsummary.TabIndex = 1;
            this.optsummary.Text = "Summary";
            this.optsummary.UseVisualStyleBackColor = false;
            // 
            // pnlterminal
            // 
            this.pnlterminal.BackColor = System.Drawing.Color.Transparent;
            this.pnlterminal.Controls.Add(this.optsale);
            this.pnlterminal.Controls.Add(this.optcoll);
            this.pnlterminal.Location = new System.Drawing.Point(14, 448);
            this.pnlterminal.Name = "pnlterminal";
            this.pnlterminal.Size = new System.Drawing.Size(230, 30);
            this.pnlterminal.TabIndex = 3;
            this.pnlterminal.Visible = false;
            // 
            // optsale
            // 
            this.optsale.AutoSize = true;
            this.optsale.BackColor = System.Drawing.Color.Transparent;
            this.optsale.Checked = true;
            this.optsale.Location = new System.Drawing.Point(8, 5);
            this.optsale.Name = "optsale";
            this.optsale.Size = new System.Drawing.Size(48, 19);
            this.optsale.TabIndex = 0;
            this.optsale.TabStop = true;
            this.optsale.Text = "Sale";
            this.optsale.UseVisualStyleBackColor = false;
            this.optsale.CheckedChanged += new System.EventHandler(this.optsale_CheckedChanged);
            // 
            // optcoll
            // 
            this.optcoll.AutoSize = true;
            this.optcoll.BackColor = System.Drawing.Color.Transparent;
            this.optcoll.Location = new System.Drawing.Point(118, 5);
            this.optcoll.Name = "optcoll";
            this.optcoll.Size = new System.Drawing.Size(80, 19);
            this.optcoll.TabIndex = 1;
            this.optcoll.Text = "Collection";
            this.optcoll.UseVisualStyleBackColor = false;
            this.optcoll.CheckedChanged += new System.EventHandler(this.optcoll_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(258, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 15);
            this.label3.TabIndex = 24;
            this.label3.Text = "Outlet";
            // 
            // lstpos
            // 
            this.lstpos.CheckOnClick = true;
            this.lstpos.FormattingEnabled = true;
            this.lstpos.Location = new System.Drawing.Point(258, 36);
            this.lstpos.Name = "lstpos";
            this.lstpos.Size = new System.Drawing.Size(220, 148);
            this.lstpos.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(258, 194);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 15);
            this.label5.TabIndex = 25;
            this.label5.Text = "Report";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.optterminal);
            this.panel1.Controls.Add(this.optsalereport);
            this.panel1.Controls.Add(this.optcollection);
            this.panel1.Controls.Add(this.optuserwisecollection);
            this.panel1.Controls.Add(this.optsalesum);
            this.panel1.Controls.Add(this.optpossalesummary);
            this.panel1.Controls.Add(this.optproductmix);
            this.panel1.Controls.Add(this.optgroupwise);
            this.panel1.Controls.Add(this.optcategorywise);
            this.panel1.Controls.Add(this.optkitchen);
            this.panel1.Controls.Add(this.optpayoutreport);
            this.panel1.Controls.Add(this.optstockreport);
            this.panel1.Location = new System.Drawing.Point(258, 214);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(220, 296);
            this.panel1.TabIndex = 5;
            // 
            // optterminal
            // 
            this.optterminal.AutoSize = true;
            this.optterminal.BackColor = System.Drawing.Color.Transparent;
            this.optterminal.Location = new System.Drawing.Point(8, 6);
            this.optterminal.Name = "optterminal";
            this.optterminal.Size = new System.Drawing.Size(150, 19);
            this.optterminal.TabIndex = 0;
            this.optterminal.Text = "Terminal Report";
            this.optterminal.UseVisualStyleBackColor = false;
            this.optterminal.CheckedChanged += new System.EventHandler(this.optterminal_CheckedChanged);
            // 
            // optsalereport
            // 
            this.optsalereport.AutoSize = true;
            this.optsalereport.BackColor = System.Drawing.Color.Transparent;
            this.optsalereport.Checked = true;
            this.optsalereport.Location = new System.Drawing.Point(8, 30);
            this.optsalereport.Name = "optsalereport";
            this.optsalereport.Size = new System.Drawing.Size(150, 19);
            this.optsalereport.TabIndex = 1;
            this.optsalereport.TabStop = true;
            this.optsalereport.Text = "Sale Report";
            this.optsalereport.UseVisualStyleBackColor = false;
            this.optsalereport.CheckedChanged += new System.EventHandler(this.optsalereport_CheckedChanged);
            // 
            // optcollection
            // 
            this.optcollection.AutoSize = true;
            this.optcollection.BackColor = System.Drawing.Color.Transparent;
            this.optcollection.Location = new System.Drawing.Point(8, 54);
            this.optcollection.Name = "optcollection";
            this.optcollection.Size = new System.Drawing.Size(150, 19);
            this.optcollection.TabIndex = 2;
            this.optcollection.Text = "Collection Report";
            this.optcollection.UseVisualStyleBackColor = false;
            this.optcollection.CheckedChanged += new System.EventHandler(this.optcollection_CheckedChanged);
            // 
            // optuserwisecollection
            // 
            this.optuserwisecollection.AutoSize = true;
            this.optuserwisecollection.BackColor = System.Drawing.Color.Transparent;
            this.optuserwisecollection.Location = new System.Drawing.Point(8, 78);
            this.optuserwisecollection.Name = "optuserwisecollection";
            this.optuserwisecollection.Size = new System.Drawing.Size(150, 19);
            this.optuserwisecollection.TabIndex = 3;
            this.optuserwisecollection.Text = "User Wise Collection";
            this.optuserwisecollection.UseVisualStyleBackColor = false;
            this.optuserwisecollection.CheckedChanged += new System.EventHandler(this.optuserwisecollection_CheckedChanged);
            // 
            // optsalesum
            // 
            this.optsalesum.AutoSize = true;
            this.optsalesum.BackColor = System.Drawing.Color.Transparent;
            this.optsalesum.Location = new System.Drawing.Point(8, 102);
            this.optsalesum.Name = "optsalesum";
            this.optsalesum.Size = new System.Drawing.Size(150, 19);
            this.optsalesum.TabIndex = 4;
            this.optsalesum.Text = "Sale Summary";
            this.optsalesum.UseVisualStyleBackColor = false;
            this.optsalesum.CheckedChanged += new System.EventHandler(this.optsalesum_CheckedChanged);
            // 
            // optpossalesummary
            // 
            this.optpossalesummary.AutoSize = true;
            this.optpossalesummary.BackColor = System.Drawing.Color.Transparent;
            this.optpossalesummary.Location = new System.Drawing.Point(8, 126);
            this.optpossalesummary.Name = "optpossalesummary";
            this.optpossalesummary.Size = new System.Drawing.Size(150, 19);
            this.optpossalesummary.TabIndex = 5;
            this.optpossalesummary.Text = "POS Sale Summary";
            this.optpossalesummary.UseVisualStyleBackColor = false;
            this.optpossalesummary.CheckedChanged += new System.EventHandler(this.optpossalesummary_CheckedChanged);
            // 
            // optproductmix
            // 
            this.optproductmix.AutoSize = true;
            this.optproductmix.BackColor = System.Drawing.Color.Transparent;
            this.optproductmix.Location = new System.Drawing.Point(8, 150);
            this.optproductmix.Name = "optproductmix";
            this.optproductmix.Size = new System.Drawing.Size(150, 19);
            this.optproductmix.TabIndex = 6;
            this.optproductmix.Text = "Product Mix";
            this.optproductmix.UseVisualStyleBackColor = false;
            this.optproductmix.CheckedChanged += new System.EventHandler(this.optproductmix_CheckedChanged);
            // 
            // optgroupwise
            // 
            this.optgroupwise.AutoSize = true;
            this.optgroupwise.BackColor = System.Drawing.Color.Transparent;
            this.optgroupwise.Location = new System.Drawing.Point(8, 174);
            this.optgroupwise.Name = "optgroupwise";
            this.optgroupwise.Size = new System.Drawing.Size(150, 19);
            this.optgroupwise.TabIndex = 7;
            this.optgroupwise.Text = "Category Wise";
            this.optgroupwise.UseVisualStyleBackColor = false;
            this.optgroupwise.CheckedChanged += new System.EventHandler(this.optgroupwise_CheckedChanged);
            // 
            // optcategorywise
            // 
            this.optcategorywise.AutoSize = true;
            this.optcategorywise.BackColor = System.Drawing.Color.Transparent;
            this.optcategorywise.Location = new System.Drawing.Point(8, 198);
            this.optcategorywise.Name = "optcategorywise";
            this.optcategorywise.Size = new System.Drawing.Size(150, 19);
            this.optcategorywise.TabIndex = 8;
            this.optcategorywise.Text = "Sub Category Wise";
            this.optcategorywise.UseVisualStyleBackColor = false;
            this.optcategorywise.CheckedChanged += new System.EventHandler(this.optcategorywise_CheckedChanged);
            // 
            // optkitchen
            // 
            this.optkitchen.AutoSize = true;
            this.optkitchen.BackColor = System.Drawing.Color.Transparent;
            this.optkitchen.Location = new System.Drawing.Point(8, 222);
            this.optkitchen.Name = "optkitchen";
            this.optkitchen.Size = new System.Drawing.Size(150, 19);
            this.optkitchen.TabIndex = 9;
            this.optkitchen.Text = "Kitchen Wise";
            this.optkitchen.UseVisualStyleBackColor = false;
            this.optkitchen.CheckedChanged += new System.EventHandler(this.optkitchen_CheckedChanged);
            // 
            // optpayoutreport
            // 
            this.optpayoutreport.AutoSize = true;
            this.optpayoutreport.BackColor = System.Drawing.Color.Transparent;
            this.optpayoutreport.Location = new System.Drawing.Point(8, 246);
            this.optpayoutreport.Name = "optpayoutreport";
            this.optpayoutreport.Size = new System.Drawing.Size(150, 19);
            this.optpayoutreport.TabIndex = 10;
            this.optpayoutreport.Text = "Payout/Receipt Report";
            this.optpayoutreport.UseVisualStyleBackColor = false;
            this.optpayoutreport.Visible = false;
            this.optpayoutreport.CheckedChanged += new System.EventHandler(this.optpayoutreport_CheckedChanged);
            // 
            // optstockreport
            // 
            this.optstockreport.AutoSize = true;
            this.optstockreport.BackColor = System.Drawing.Color.Transparent;
            this.optstockreport.Location = new System.Drawing.Point(8, 270);
            this.optstockreport.Name = "optstockreport";
            this.optstockreport.Size = new System.Drawing.Size(150, 19);
            this.optstockreport.TabIndex = 11;
            this.optstockreport.Text = "Stock Report";
            this.optstockreport.UseVisualStyleBackColor = false;
            this.optstockreport.Visible = false;
            this.optstockreport.CheckedChanged += new System.EventHandler(this.optstockreport_CheckedChanged);
            // 
            // chkselect
            // 
            this.chkselect.AutoSize = true;
            this.chkselect.BackColor = System.Drawing.Color.Transparent;
            this.chkselect.Location = new System.Drawing.Point(492, 13);
            this.chkselect.Name = "chkselect";
            this.chkselect.Size = new System.Drawing.Size(130, 19);
            this.chkselect.TabIndex = 6;
            this.chkselect.Text = "Select / Clear All";
            this.chkselect.UseVisualStyleBackColor = false;
            this.chkselect.CheckedChanged += new System.EventHandler(this.chkselect_CheckedChanged);
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(492, 36);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(220, 260);
            this.checkedListBox1.TabIndex = 7;
            this.checkedListBox1.Visible = false;
            // 
            // panelshift
            // 
            this.panelshift.BackColor = System.Drawing.Color.Transparent;
            this.panelshift.Controls.Add(this.checkedListBox2);
            this.panelshift.Location = new System.Drawing.Point(492, 304);
            this.panelshift.Name = "panelshift";
            this.panelshift.Size = new System.Drawing.Size(220, 120);
            this.panelshift.TabIndex = 8;
            this.panelshift.Visible = false;
            // 
            // checkedListBox2
            // 
            this.checkedListBox2.CheckOnClick = true;
            this.checkedListBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBox2.FormattingEnabled = true;
            this.checkedListBox2.Location = new System.Drawing.Point(0, 0);
            this.checkedListBox2.Name = "checkedListBox2";
            this.checkedListBox2.Size = new System.Drawing.Size(220, 120);
            this.checkedListBox2.TabIndex = 0;
            // 
            // btnshow
            // 
            this.btnshow.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnshow.Location = new System.Drawing.Point(382, 520);
            this.btnshow.Name = "btnshow";
            this.btnshow.Size = new System.Drawing.Size(104, 46);
            this.btnshow.TabIndex = 9;
            this.btnshow.Text = "&Show";
            this.btnshow.UseVisualStyleBackColor = true;
            this.btnshow.Click += new System.EventHandler(this.btnshow_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Location = new System.Drawing.Point(492, 520);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(104, 46);
            this.btnPrint.TabIndex = 10;
            this.btnPrint.Text = "&Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnclose.Location = new System.Drawing.Point(602, 520);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(104, 46);
            this.btnclose.TabIndex = 11;
            this.btnclose.Text = "&Close";
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(726, 14);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(320, 552);
            this.richTextBox1.TabIndex = 12;
            this.richTextBox1.Text = "";
            this.richTextBox1.WordWrap = false;
            // 
            // frmReceiptPrinterReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1060, 610);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblfromDate);
            this.Controls.Add(this.monthCalendar1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblToDate);
            this.Controls.Add(this.monthCalendar2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlterminal);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lstpos);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.chkselect);
            this.Controls.Add(this.checkedListBox1);
            this.Controls.Add(this.panelshift);
            this.Controls.Add(this.btnshow);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.richTextBox1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmReceiptPrinterReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Receipt Printer Report";
            this.Load += new System.EventHandler(this.frmReceiptPrinterReport_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmReceiptPrinterReport_Paint);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlterminal.ResumeLayout(false);
            this.pnlterminal.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelshift.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
