namespace Restaurant
{
    partial class frmOrderCancellationTouch
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrderCancellationTouch));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlTable = new System.Windows.Forms.Panel();
            this.btncatdown = new System.Windows.Forms.Button();
            this.btncatup = new System.Windows.Forms.Button();
            this.pnlOrder = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.txtReason = new System.Windows.Forms.TextBox();
            this.grd = new System.Windows.Forms.DataGridView();
            this.SN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Item_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BatchNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UOM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxStru = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ActRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Disc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InCExtra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Delete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.DiscCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SUB_ITEM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grdsubtotal = new System.Windows.Forms.DataGridView();
            this.Header = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblReason = new System.Windows.Forms.Label();
            this.btnRClose = new System.Windows.Forms.Button();
            this.btnRClear = new System.Windows.Forms.Button();
            this.btnFinish = new System.Windows.Forms.Button();
            this.btnRRemark = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTable = new System.Windows.Forms.Label();
            this.lblCovers = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblServer = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblOrderNumber = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnnckot = new System.Windows.Forms.Button();
            this.chknctokot = new System.Windows.Forms.CheckBox();
            this.pnlTable.SuspendLayout();
            this.pnlOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdsubtotal)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTable
            // 
            this.pnlTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlTable.Controls.Add(this.btncatdown);
            this.pnlTable.Controls.Add(this.btncatup);
            this.pnlTable.Location = new System.Drawing.Point(2, 4);
            this.pnlTable.Name = "pnlTable";
            this.pnlTable.Size = new System.Drawing.Size(992, 158);
            this.pnlTable.TabIndex = 110;
            // 
            // btncatdown
            // 
            this.btncatdown.BackColor = System.Drawing.Color.Black;
            this.btncatdown.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btncatdown.Image = ((System.Drawing.Image)(resources.GetObject("btncatdown.Image")));
            this.btncatdown.Location = new System.Drawing.Point(908, 77);
            this.btncatdown.Name = "btncatdown";
            this.btncatdown.Size = new System.Drawing.Size(79, 75);
            this.btncatdown.TabIndex = 12;
            this.btncatdown.UseVisualStyleBackColor = false;
            // 
            // btncatup
            // 
            this.btncatup.BackColor = System.Drawing.Color.Black;
            this.btncatup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btncatup.Image = ((System.Drawing.Image)(resources.GetObject("btncatup.Image")));
            this.btncatup.Location = new System.Drawing.Point(908, 0);
            this.btncatup.Name = "btncatup";
            this.btncatup.Size = new System.Drawing.Size(79, 75);
            this.btncatup.TabIndex = 11;
            this.btncatup.UseVisualStyleBackColor = false;
            // 
            // pnlOrder
            // 
            this.pnlOrder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlOrder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlOrder.Controls.Add(this.button1);
            this.pnlOrder.Controls.Add(this.button2);
            this.pnlOrder.Location = new System.Drawing.Point(2, 166);
            this.pnlOrder.Name = "pnlOrder";
            this.pnlOrder.Size = new System.Drawing.Size(992, 158);
            this.pnlOrder.TabIndex = 112;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Black;
            this.button1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(908, 77);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(79, 75);
            this.button1.TabIndex = 14;
            this.button1.UseVisualStyleBackColor = false;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Black;
            this.button2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
            this.button2.Location = new System.Drawing.Point(908, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(79, 75);
            this.button2.TabIndex = 13;
            this.button2.UseVisualStyleBackColor = false;
            // 
            // txtReason
            // 
            this.txtReason.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReason.Location = new System.Drawing.Point(604, 384);
            this.txtReason.MaxLength = 50;
            this.txtReason.Name = "txtReason";
            this.txtReason.Size = new System.Drawing.Size(389, 25);
            this.txtReason.TabIndex = 114;
            this.txtReason.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtReason.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReason_KeyPress);
            // 
            // grd
            // 
            this.grd.AllowUserToAddRows = false;
            this.grd.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.grd.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.grd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SN,
            this.OrderNo,
            this.Code,
            this.Item_Name,
            this.BatchNo,
            this.UOM,
            this.Rate,
            this.Qty,
            this.Amount,
            this.TaxStru,
            this.Remark,
            this.ActRate,
            this.Disc,
            this.DiscAmt,
            this.InCExtra,
            this.Delete,
            this.DiscCode,
            this.SUB_ITEM});
            this.grd.Location = new System.Drawing.Point(2, 352);
            this.grd.Name = "grd";
            this.grd.RowHeadersVisible = false;
            this.grd.RowHeadersWidth = 20;
            this.grd.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Blue;
            this.grd.RowTemplate.Height = 27;
            this.grd.RowTemplate.ReadOnly = true;
            this.grd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grd.Size = new System.Drawing.Size(596, 345);
            this.grd.TabIndex = 115;
            this.grd.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grd_CellPainting);
            // 
            // SN
            // 
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SN.DefaultCellStyle = dataGridViewCellStyle1;
            this.SN.HeaderText = "SNo.";
            this.SN.Name = "SN";
            this.SN.ReadOnly = true;
            this.SN.Width = 40;
            // 
            // OrderNo
            // 
            this.OrderNo.HeaderText = "KOT No.";
            this.OrderNo.Name = "OrderNo";
            // 
            // Code
            // 
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Code.DefaultCellStyle = dataGridViewCellStyle2;
            this.Code.HeaderText = "Code";
            this.Code.Name = "Code";
            this.Code.ReadOnly = true;
            this.Code.Visible = false;
            this.Code.Width = 90;
            // 
            // Item_Name
            // 
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Item_Name.DefaultCellStyle = dataGridViewCellStyle3;
            this.Item_Name.HeaderText = "Name";
            this.Item_Name.Name = "Item_Name";
            this.Item_Name.ReadOnly = true;
            this.Item_Name.Width = 250;
            // 
            // BatchNo
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BatchNo.DefaultCellStyle = dataGridViewCellStyle4;
            this.BatchNo.HeaderText = "Batch No";
            this.BatchNo.Name = "BatchNo";
            this.BatchNo.ReadOnly = true;
            this.BatchNo.Visible = false;
            // 
            // UOM
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UOM.DefaultCellStyle = dataGridViewCellStyle5;
            this.UOM.HeaderText = "UOM";
            this.UOM.Name = "UOM";
            this.UOM.ReadOnly = true;
            this.UOM.Visible = false;
            this.UOM.Width = 50;
            // 
            // Rate
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Rate.DefaultCellStyle = dataGridViewCellStyle6;
            this.Rate.HeaderText = "Rate";
            this.Rate.Name = "Rate";
            this.Rate.ReadOnly = true;
            this.Rate.Width = 70;
            // 
            // Qty
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.SeaShell;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.DarkRed;
            this.Qty.DefaultCellStyle = dataGridViewCellStyle7;
            this.Qty.HeaderText = "Qty";
            this.Qty.Name = "Qty";
            this.Qty.ReadOnly = true;
            this.Qty.Width = 40;
            // 
            // Amount
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Amount.DefaultCellStyle = dataGridViewCellStyle8;
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            this.Amount.Width = 60;
            // 
            // TaxStru
            // 
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TaxStru.DefaultCellStyle = dataGridViewCellStyle9;
            this.TaxStru.HeaderText = "TaxStru";
            this.TaxStru.Name = "TaxStru";
            this.TaxStru.ReadOnly = true;
            this.TaxStru.Visible = false;
            // 
            // Remark
            // 
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Remark.DefaultCellStyle = dataGridViewCellStyle10;
            this.Remark.HeaderText = "Remark";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            this.Remark.Visible = false;
            this.Remark.Width = 160;
            // 
            // ActRate
            // 
            this.ActRate.HeaderText = "ActRate";
            this.ActRate.Name = "ActRate";
            this.ActRate.ReadOnly = true;
            this.ActRate.Visible = false;
            // 
            // Disc
            // 
            this.Disc.HeaderText = "Disc";
            this.Disc.Name = "Disc";
            this.Disc.ReadOnly = true;
            this.Disc.Visible = false;
            // 
            // DiscAmt
            // 
            this.DiscAmt.HeaderText = "Discount Amount";
            this.DiscAmt.Name = "DiscAmt";
            this.DiscAmt.ReadOnly = true;
            this.DiscAmt.Visible = false;
            // 
            // InCExtra
            // 
            this.InCExtra.HeaderText = "INCEXTRA";
            this.InCExtra.Name = "InCExtra";
            this.InCExtra.ReadOnly = true;
            this.InCExtra.Visible = false;
            // 
            // Delete
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Red;
            this.Delete.DefaultCellStyle = dataGridViewCellStyle11;
            this.Delete.HeaderText = "Delete";
            this.Delete.Name = "Delete";
            this.Delete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Delete.Text = "Delete";
            this.Delete.Visible = false;
            this.Delete.Width = 70;
            // 
            // DiscCode
            // 
            this.DiscCode.HeaderText = "DiscCode";
            this.DiscCode.Name = "DiscCode";
            this.DiscCode.Visible = false;
            // 
            // SUB_ITEM
            // 
            this.SUB_ITEM.HeaderText = "SUB_ITEM";
            this.SUB_ITEM.Name = "SUB_ITEM";
            this.SUB_ITEM.Visible = false;
            // 
            // grdsubtotal
            // 
            this.grdsubtotal.AllowUserToAddRows = false;
            this.grdsubtotal.BackgroundColor = System.Drawing.Color.White;
            this.grdsubtotal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdsubtotal.ColumnHeadersVisible = false;
            this.grdsubtotal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Header,
            this.Value});
            this.grdsubtotal.GridColor = System.Drawing.Color.Brown;
            this.grdsubtotal.Location = new System.Drawing.Point(604, 448);
            this.grdsubtotal.MultiSelect = false;
            this.grdsubtotal.Name = "grdsubtotal";
            this.grdsubtotal.RowHeadersWidth = 5;
            this.grdsubtotal.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
            this.grdsubtotal.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Blue;
            this.grdsubtotal.RowTemplate.Height = 28;
            this.grdsubtotal.RowTemplate.ReadOnly = true;
            this.grdsubtotal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdsubtotal.Size = new System.Drawing.Size(205, 249);
            this.grdsubtotal.TabIndex = 116;
            this.grdsubtotal.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grdsubtotal_CellPainting);
            // 
            // Header
            // 
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.RoyalBlue;
            this.Header.DefaultCellStyle = dataGridViewCellStyle12;
            this.Header.HeaderText = "Header";
            this.Header.Name = "Header";
            // 
            // Value
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.RoyalBlue;
            this.Value.DefaultCellStyle = dataGridViewCellStyle13;
            this.Value.HeaderText = "Value";
            this.Value.Name = "Value";
            this.Value.Width = 80;
            // 
            // lblReason
            // 
            this.lblReason.BackColor = System.Drawing.Color.Transparent;
            this.lblReason.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblReason.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReason.ForeColor = System.Drawing.Color.Black;
            this.lblReason.Location = new System.Drawing.Point(604, 356);
            this.lblReason.Name = "lblReason";
            this.lblReason.Size = new System.Drawing.Size(389, 24);
            this.lblReason.TabIndex = 117;
            this.lblReason.Text = "Reason";
            this.lblReason.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRClose
            // 
            this.btnRClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(83)))), ((int)(((byte)(21)))));
            this.btnRClose.FlatAppearance.BorderSize = 3;
            this.btnRClose.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRClose.ForeColor = System.Drawing.Color.Black;
            this.btnRClose.Image = ((System.Drawing.Image)(resources.GetObject("btnRClose.Image")));
            this.btnRClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRClose.Location = new System.Drawing.Point(812, 648);
            this.btnRClose.Name = "btnRClose";
            this.btnRClose.Size = new System.Drawing.Size(183, 48);
            this.btnRClose.TabIndex = 121;
            this.btnRClose.Text = "Close";
            this.btnRClose.UseVisualStyleBackColor = false;
            this.btnRClose.Click += new System.EventHandler(this.btnRClose_Click);
            this.btnRClose.Paint += new System.Windows.Forms.PaintEventHandler(this.btnRClose_Paint);
            // 
            // btnRClear
            // 
            this.btnRClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(83)))), ((int)(((byte)(21)))));
            this.btnRClear.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnRClear.FlatAppearance.BorderSize = 3;
            this.btnRClear.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRClear.ForeColor = System.Drawing.Color.Black;
            this.btnRClear.Image = ((System.Drawing.Image)(resources.GetObject("btnRClear.Image")));
            this.btnRClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRClear.Location = new System.Drawing.Point(812, 598);
            this.btnRClear.Name = "btnRClear";
            this.btnRClear.Size = new System.Drawing.Size(183, 48);
            this.btnRClear.TabIndex = 120;
            this.btnRClear.Text = "Clear";
            this.btnRClear.UseVisualStyleBackColor = false;
            this.btnRClear.Click += new System.EventHandler(this.btnRClear_Click);
            this.btnRClear.Paint += new System.Windows.Forms.PaintEventHandler(this.btnRClear_Paint);
            // 
            // btnFinish
            // 
            this.btnFinish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(83)))), ((int)(((byte)(21)))));
            this.btnFinish.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnFinish.FlatAppearance.BorderSize = 3;
            this.btnFinish.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFinish.ForeColor = System.Drawing.Color.Black;
            this.btnFinish.Image = ((System.Drawing.Image)(resources.GetObject("btnFinish.Image")));
            this.btnFinish.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFinish.Location = new System.Drawing.Point(812, 498);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(183, 48);
            this.btnFinish.TabIndex = 119;
            this.btnFinish.Text = "Save";
            this.btnFinish.UseVisualStyleBackColor = false;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            this.btnFinish.Paint += new System.Windows.Forms.PaintEventHandler(this.btnFinish_Paint);
            // 
            // btnRRemark
            // 
            this.btnRRemark.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(83)))), ((int)(((byte)(21)))));
            this.btnRRemark.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnRRemark.FlatAppearance.BorderSize = 3;
            this.btnRRemark.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRRemark.ForeColor = System.Drawing.Color.Black;
            this.btnRRemark.Image = ((System.Drawing.Image)(resources.GetObject("btnRRemark.Image")));
            this.btnRRemark.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRRemark.Location = new System.Drawing.Point(812, 448);
            this.btnRRemark.Name = "btnRRemark";
            this.btnRRemark.Size = new System.Drawing.Size(183, 48);
            this.btnRRemark.TabIndex = 118;
            this.btnRRemark.Text = "Reason";
            this.btnRRemark.UseVisualStyleBackColor = false;
            this.btnRRemark.Click += new System.EventHandler(this.btnRRemark_Click);
            this.btnRRemark.Paint += new System.Windows.Forms.PaintEventHandler(this.btnRRemark_Paint);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(-1, 329);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 16);
            this.label1.TabIndex = 124;
            this.label1.Text = "Table";
            // 
            // lblTable
            // 
            this.lblTable.BackColor = System.Drawing.Color.Transparent;
            this.lblTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTable.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTable.ForeColor = System.Drawing.Color.Black;
            this.lblTable.Location = new System.Drawing.Point(44, 328);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new System.Drawing.Size(116, 21);
            this.lblTable.TabIndex = 125;
            // 
            // lblCovers
            // 
            this.lblCovers.BackColor = System.Drawing.Color.Transparent;
            this.lblCovers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCovers.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCovers.ForeColor = System.Drawing.Color.Black;
            this.lblCovers.Location = new System.Drawing.Point(452, 328);
            this.lblCovers.Name = "lblCovers";
            this.lblCovers.Size = new System.Drawing.Size(41, 21);
            this.lblCovers.TabIndex = 127;
            this.lblCovers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(400, 329);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 16);
            this.label3.TabIndex = 126;
            this.label3.Text = "Covers";
            // 
            // lblServer
            // 
            this.lblServer.BackColor = System.Drawing.Color.Transparent;
            this.lblServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblServer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServer.ForeColor = System.Drawing.Color.Black;
            this.lblServer.Location = new System.Drawing.Point(572, 328);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(157, 21);
            this.lblServer.TabIndex = 129;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(521, 329);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 16);
            this.label5.TabIndex = 128;
            this.label5.Text = "Server";
            // 
            // lblOrderNumber
            // 
            this.lblOrderNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOrderNumber.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrderNumber.ForeColor = System.Drawing.Color.Black;
            this.lblOrderNumber.Location = new System.Drawing.Point(265, 328);
            this.lblOrderNumber.Name = "lblOrderNumber";
            this.lblOrderNumber.Size = new System.Drawing.Size(124, 21);
            this.lblOrderNumber.TabIndex = 131;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(167, 329);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 16);
            this.label7.TabIndex = 130;
            this.label7.Text = "KOT Number";
            // 
            // btnnckot
            // 
            this.btnnckot.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(83)))), ((int)(((byte)(21)))));
            this.btnnckot.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnnckot.FlatAppearance.BorderSize = 3;
            this.btnnckot.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnnckot.ForeColor = System.Drawing.Color.Black;
            this.btnnckot.Image = ((System.Drawing.Image)(resources.GetObject("btnnckot.Image")));
            this.btnnckot.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnnckot.Location = new System.Drawing.Point(812, 548);
            this.btnnckot.Name = "btnnckot";
            this.btnnckot.Size = new System.Drawing.Size(183, 48);
            this.btnnckot.TabIndex = 132;
            this.btnnckot.Text = "NC KOT";
            this.btnnckot.UseVisualStyleBackColor = false;
            this.btnnckot.Click += new System.EventHandler(this.btnnckot_Click);
            this.btnnckot.Paint += new System.Windows.Forms.PaintEventHandler(this.btnnckot_Paint);
            // 
            // chknctokot
            // 
            this.chknctokot.AutoSize = true;
            this.chknctokot.BackColor = System.Drawing.Color.Transparent;
            this.chknctokot.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chknctokot.Location = new System.Drawing.Point(607, 416);
            this.chknctokot.Name = "chknctokot";
            this.chknctokot.Size = new System.Drawing.Size(108, 25);
            this.chknctokot.TabIndex = 133;
            this.chknctokot.Text = "NC To KOT";
            this.chknctokot.UseVisualStyleBackColor = false;
            this.chknctokot.CheckedChanged += new System.EventHandler(this.chknctokot_CheckedChanged);
            // 
            // frmOrderCancellationTouch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(999, 702);
            this.ControlBox = false;
            this.Controls.Add(this.chknctokot);
            this.Controls.Add(this.btnnckot);
            this.Controls.Add(this.lblOrderNumber);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblServer);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblCovers);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblTable);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnRClose);
            this.Controls.Add(this.btnRClear);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.btnRRemark);
            this.Controls.Add(this.lblReason);
            this.Controls.Add(this.grdsubtotal);
            this.Controls.Add(this.grd);
            this.Controls.Add(this.txtReason);
            this.Controls.Add(this.pnlOrder);
            this.Controls.Add(this.pnlTable);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmOrderCancellationTouch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "KOT Void";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmOrderCancellationTouch_FormClosed);
            this.Load += new System.EventHandler(this.frmOrderCancellationTouch_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmOrderCancellationTouch_Paint);
            this.pnlTable.ResumeLayout(false);
            this.pnlOrder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdsubtotal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel pnlTable;
        private System.Windows.Forms.Panel pnlOrder;
        private System.Windows.Forms.TextBox txtReason;
        private System.Windows.Forms.DataGridView grd;
        private System.Windows.Forms.DataGridView grdsubtotal;
        private System.Windows.Forms.Label lblReason;
        private System.Windows.Forms.Button btnRClose;
        private System.Windows.Forms.Button btnRClear;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.Button btnRRemark;
        private System.Windows.Forms.Button btncatdown;
        private System.Windows.Forms.Button btncatup;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTable;
        private System.Windows.Forms.Label lblCovers;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblOrderNumber;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DataGridViewTextBoxColumn SN;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Item_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn BatchNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn UOM;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaxStru;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn ActRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disc;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiscAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn InCExtra;
        private System.Windows.Forms.DataGridViewButtonColumn Delete;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiscCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn SUB_ITEM;
        private System.Windows.Forms.Button btnnckot;
        private System.Windows.Forms.CheckBox chknctokot;
        private System.Windows.Forms.DataGridViewTextBoxColumn Header;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
    }
}
