namespace Restaurant
{
    partial class frmstartmdi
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
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSaleView = new System.Windows.Forms.Button();
            this.btnLiveSale = new System.Windows.Forms.Button();
            this.btnBillCancel = new System.Windows.Forms.Button();
            this.btnBillSettlement = new System.Windows.Forms.Button();
            this.btnBillSplit = new System.Windows.Forms.Button();
            this.btnBillGen = new System.Windows.Forms.Button();
            this.btntabletransfer = new System.Windows.Forms.Button();
            this.btnKotSplit = new System.Windows.Forms.Button();
            this.btnBillModify = new System.Windows.Forms.Button();
            this.btnKotCancel = new System.Windows.Forms.Button();
            this.btnKOTMod = new System.Windows.Forms.Button();
            this.btnKOT = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbooutlet = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnltable = new System.Windows.Forms.Panel();
            this.contextitem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolremoveservicecharge = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.contextitem.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSaleView);
            this.panel1.Controls.Add(this.btnLiveSale);
            this.panel1.Controls.Add(this.btnBillCancel);
            this.panel1.Controls.Add(this.btnBillSettlement);
            this.panel1.Controls.Add(this.btnBillSplit);
            this.panel1.Controls.Add(this.btnBillGen);
            this.panel1.Controls.Add(this.btntabletransfer);
            this.panel1.Controls.Add(this.btnKotSplit);
            this.panel1.Controls.Add(this.btnBillModify);
            this.panel1.Controls.Add(this.btnKotCancel);
            this.panel1.Controls.Add(this.btnKOTMod);
            this.panel1.Controls.Add(this.btnKOT);
            this.panel1.Location = new System.Drawing.Point(319, 178);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(383, 274);
            this.panel1.TabIndex = 0;
            // 
            // btnSaleView
            // 
            this.btnSaleView.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaleView.Location = new System.Drawing.Point(257, 205);
            this.btnSaleView.Name = "btnSaleView";
            this.btnSaleView.Size = new System.Drawing.Size(118, 63);
            this.btnSaleView.TabIndex = 11;
            this.btnSaleView.Text = "Table View (Ctrl+T)";
            this.btnSaleView.UseVisualStyleBackColor = true;
            this.btnSaleView.Click += new System.EventHandler(this.btnSaleView_Click);
            this.btnSaleView.Paint += new System.Windows.Forms.PaintEventHandler(this.btnSaleView_Paint);
            // 
            // btnLiveSale
            // 
            this.btnLiveSale.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLiveSale.Location = new System.Drawing.Point(133, 205);
            this.btnLiveSale.Name = "btnLiveSale";
            this.btnLiveSale.Size = new System.Drawing.Size(118, 63);
            this.btnLiveSale.TabIndex = 10;
            this.btnLiveSale.Text = "Live Sale  (Ctrl+L)";
            this.btnLiveSale.UseVisualStyleBackColor = true;
            this.btnLiveSale.Click += new System.EventHandler(this.btnLiveSale_Click);
            this.btnLiveSale.Paint += new System.Windows.Forms.PaintEventHandler(this.btnLiveSale_Paint);
            // 
            // btnBillCancel
            // 
            this.btnBillCancel.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBillCancel.Location = new System.Drawing.Point(9, 205);
            this.btnBillCancel.Name = "btnBillCancel";
            this.btnBillCancel.Size = new System.Drawing.Size(118, 63);
            this.btnBillCancel.TabIndex = 9;
            this.btnBillCancel.Text = "Bill Cancel\r\n(Ctrl+J)";
            this.btnBillCancel.UseVisualStyleBackColor = true;
            this.btnBillCancel.Click += new System.EventHandler(this.btnBillCancel_Click);
            this.btnBillCancel.Paint += new System.Windows.Forms.PaintEventHandler(this.btnBillCancel_Paint);
            // 
            // btnBillSettlement
            // 
            this.btnBillSettlement.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBillSettlement.Location = new System.Drawing.Point(257, 139);
            this.btnBillSettlement.Name = "btnBillSettlement";
            this.btnBillSettlement.Size = new System.Drawing.Size(118, 63);
            this.btnBillSettlement.TabIndex = 8;
            this.btnBillSettlement.Text = "Bill Settlement\r\n(Ctrl+I)";
            this.btnBillSettlement.UseVisualStyleBackColor = true;
            this.btnBillSettlement.Click += new System.EventHandler(this.btnBillSettlement_Click);
            this.btnBillSettlement.Paint += new System.Windows.Forms.PaintEventHandler(this.btnBillSettlement_Paint);
            // 
            // btnBillSplit
            // 
            this.btnBillSplit.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBillSplit.Location = new System.Drawing.Point(133, 139);
            this.btnBillSplit.Name = "btnBillSplit";
            this.btnBillSplit.Size = new System.Drawing.Size(118, 63);
            this.btnBillSplit.TabIndex = 7;
            this.btnBillSplit.Text = "Transfer Item From Bill\r\n(Ctrl+H)";
            this.btnBillSplit.UseVisualStyleBackColor = true;
            this.btnBillSplit.Click += new System.EventHandler(this.btnBillSplit_Click);
            this.btnBillSplit.Paint += new System.Windows.Forms.PaintEventHandler(this.btnBillSplit_Paint);
            // 
            // btnBillGen
            // 
            this.btnBillGen.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBillGen.Location = new System.Drawing.Point(257, 73);
            this.btnBillGen.Name = "btnBillGen";
            this.btnBillGen.Size = new System.Drawing.Size(118, 63);
            this.btnBillGen.TabIndex = 6;
            this.btnBillGen.Text = "Bill Generaion\r\n(Ctrl+F)";
            this.btnBillGen.UseVisualStyleBackColor = true;
            this.btnBillGen.Click += new System.EventHandler(this.btnBillGen_Click);
            this.btnBillGen.Paint += new System.Windows.Forms.PaintEventHandler(this.btnBillGen_Paint);
            // 
            // btntabletransfer
            // 
            this.btntabletransfer.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btntabletransfer.Location = new System.Drawing.Point(133, 73);
            this.btntabletransfer.Name = "btntabletransfer";
            this.btntabletransfer.Size = new System.Drawing.Size(118, 63);
            this.btntabletransfer.TabIndex = 5;
            this.btntabletransfer.Text = "Table Transfer\r\n(Ctrl+E)";
            this.btntabletransfer.UseVisualStyleBackColor = true;
            this.btntabletransfer.Click += new System.EventHandler(this.btntabletransfer_Click);
            this.btntabletransfer.Paint += new System.Windows.Forms.PaintEventHandler(this.btntabletransfer_Paint);
            // 
            // btnKotSplit
            // 
            this.btnKotSplit.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKotSplit.Location = new System.Drawing.Point(9, 73);
            this.btnKotSplit.Name = "btnKotSplit";
            this.btnKotSplit.Size = new System.Drawing.Size(118, 63);
            this.btnKotSplit.TabIndex = 4;
            this.btnKotSplit.Text = "Transfer Item From KOT\r\n(Ctrl+D)";
            this.btnKotSplit.UseVisualStyleBackColor = true;
            this.btnKotSplit.Click += new System.EventHandler(this.btnKotSplit_Click);
            this.btnKotSplit.Paint += new System.Windows.Forms.PaintEventHandler(this.btnKotSplit_Paint);
            // 
            // btnBillModify
            // 
            this.btnBillModify.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBillModify.Location = new System.Drawing.Point(9, 139);
            this.btnBillModify.Name = "btnBillModify";
            this.btnBillModify.Size = new System.Drawing.Size(118, 63);
            this.btnBillModify.TabIndex = 3;
            this.btnBillModify.Text = "Bill Modify\r\n(Ctrl+G)";
            this.btnBillModify.UseVisualStyleBackColor = true;
            this.btnBillModify.Click += new System.EventHandler(this.btnBillModify_Click);
            this.btnBillModify.Paint += new System.Windows.Forms.PaintEventHandler(this.btnBillModify_Paint);
            // 
            // btnKotCancel
            // 
            this.btnKotCancel.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKotCancel.Location = new System.Drawing.Point(257, 7);
            this.btnKotCancel.Name = "btnKotCancel";
            this.btnKotCancel.Size = new System.Drawing.Size(118, 63);
            this.btnKotCancel.TabIndex = 2;
            this.btnKotCancel.Text = "KOT Cancel\r\n(Ctrl+C)";
            this.btnKotCancel.UseVisualStyleBackColor = true;
            this.btnKotCancel.Click += new System.EventHandler(this.btnKotCancel_Click);
            this.btnKotCancel.Paint += new System.Windows.Forms.PaintEventHandler(this.btnKotCancel_Paint);
            // 
            // btnKOTMod
            // 
            this.btnKOTMod.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKOTMod.Location = new System.Drawing.Point(133, 7);
            this.btnKOTMod.Name = "btnKOTMod";
            this.btnKOTMod.Size = new System.Drawing.Size(118, 63);
            this.btnKOTMod.TabIndex = 1;
            this.btnKOTMod.Text = "KOT Modify\r\n(Ctrl+B)";
            this.btnKOTMod.UseVisualStyleBackColor = true;
            this.btnKOTMod.Click += new System.EventHandler(this.btnKOTMod_Click);
            this.btnKOTMod.Paint += new System.Windows.Forms.PaintEventHandler(this.btnKOTMod_Paint);
            // 
            // btnKOT
            // 
            this.btnKOT.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKOT.Location = new System.Drawing.Point(9, 7);
            this.btnKOT.Name = "btnKOT";
            this.btnKOT.Size = new System.Drawing.Size(118, 63);
            this.btnKOT.TabIndex = 0;
            this.btnKOT.Text = "KOT/Bill\r\n(Ctrl+A)\r\n";
            this.btnKOT.UseVisualStyleBackColor = true;
            this.btnKOT.Click += new System.EventHandler(this.btnKOT_Click);
            this.btnKOT.Paint += new System.Windows.Forms.PaintEventHandler(this.btnKOT_Paint);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(244)))));
            this.groupBox1.Controls.Add(this.cbooutlet);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.pnltable);
            this.groupBox1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(6, 37);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1011, 715);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Table Chart";
            this.groupBox1.Visible = false;
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // cbooutlet
            // 
            this.cbooutlet.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cbooutlet.FormattingEnabled = true;
            this.cbooutlet.Location = new System.Drawing.Point(142, 15);
            this.cbooutlet.Name = "cbooutlet";
            this.cbooutlet.Size = new System.Drawing.Size(232, 25);
            this.cbooutlet.TabIndex = 2;
            this.cbooutlet.SelectedIndexChanged += new System.EventHandler(this.cbooutlet_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(84, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "&Outlet";
            // 
            // pnltable
            // 
            this.pnltable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(249)))));
            this.pnltable.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnltable.Location = new System.Drawing.Point(7, 44);
            this.pnltable.Name = "pnltable";
            this.pnltable.Size = new System.Drawing.Size(999, 561);
            this.pnltable.TabIndex = 0;
            this.pnltable.Paint += new System.Windows.Forms.PaintEventHandler(this.pnltable_Paint);
            // 
            // contextitem
            // 
            this.contextitem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolremoveservicecharge});
            this.contextitem.Name = "contextitem";
            this.contextitem.Size = new System.Drawing.Size(199, 26);
            // 
            // toolremoveservicecharge
            // 
            this.toolremoveservicecharge.Name = "toolremoveservicecharge";
            this.toolremoveservicecharge.Size = new System.Drawing.Size(198, 22);
            this.toolremoveservicecharge.Text = "Remove Service Charge";
            // 
            // frmstartmdi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmstartmdi";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.frmstartmdi_Activated);
            this.Load += new System.EventHandler(this.frmstartmdi_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.contextitem.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnBillModify;
        private System.Windows.Forms.Button btnKotCancel;
        private System.Windows.Forms.Button btnKOTMod;
        private System.Windows.Forms.Button btnKOT;
        private System.Windows.Forms.Button btnBillGen;
        private System.Windows.Forms.Button btntabletransfer;
        private System.Windows.Forms.Button btnKotSplit;
        private System.Windows.Forms.Button btnBillSettlement;
        private System.Windows.Forms.Button btnBillSplit;
        private System.Windows.Forms.Button btnBillCancel;
        private System.Windows.Forms.Button btnSaleView;
        private System.Windows.Forms.Button btnLiveSale;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnltable;
        private System.Windows.Forms.ComboBox cbooutlet;
        private System.Windows.Forms.ContextMenuStrip contextitem;
        private System.Windows.Forms.ToolStripMenuItem toolremoveservicecharge;
    }
}
