namespace Restaurant
{
    partial class BillingForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BillingForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.KOTMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.kotgeneration = new System.Windows.Forms.ToolStripMenuItem();
            this.kotmodification = new System.Windows.Forms.ToolStripMenuItem();
            this.kotcancellation = new System.Windows.Forms.ToolStripMenuItem();
            this.kotsplit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.TableTransfer = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BillMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.Toolbillgenerate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolbillmodification = new System.Windows.Forms.ToolStripMenuItem();
            this.toolbillsplitm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.billsettlement = new System.Windows.Forms.ToolStripMenuItem();
            this.billcancellation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstockinventory = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.menulivesale = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsaleview = new System.Windows.Forms.ToolStripMenuItem();
            this.tooltableview = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolbillReprint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolKitchenReprint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolreport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolReceiptPrinter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolshiftchange = new System.Windows.Forms.ToolStripMenuItem();
            this.toolchangedate = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.Close = new System.Windows.Forms.ToolStripButton();
            this.KOTGen = new System.Windows.Forms.ToolStripButton();
            this.KOTMOD = new System.Windows.Forms.ToolStripButton();
            this.kotCancel = new System.Windows.Forms.ToolStripButton();
            this.toolkotSplit = new System.Windows.Forms.ToolStripButton();
            this.tooltabletransfer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbillgen = new System.Windows.Forms.ToolStripButton();
            this.toolbillmodify = new System.Windows.Forms.ToolStripButton();
            this.toolbillsettlement = new System.Windows.Forms.ToolStripButton();
            this.toolbillcancel = new System.Windows.Forms.ToolStripButton();
            this.toolbillsplit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolivesale = new System.Windows.Forms.ToolStripButton();
            this.toolTabView = new System.Windows.Forms.ToolStripButton();
            this.toolitemmaster = new System.Windows.Forms.ToolStripButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.contentsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.indexToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreviewToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel7 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel8 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel9 = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();

            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.KOTMenu,
            this.BillMenu,
            this.toolstockinventory,
            this.viewMenu,
            this.windowsMenu,
            this.toolreport,
            this.toolsMenu,
            this.helpMenu});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.MdiWindowListItem = this.helpMenu;
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1008, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "MenuStrip";

            this.KOTMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kotgeneration,
            this.kotmodification,
            this.kotcancellation,
            this.kotsplit,
            this.toolStripSeparator4,
            this.TableTransfer,
            this.exitToolStripMenuItem});
            this.KOTMenu.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.KOTMenu.Name = "KOTMenu";
            this.KOTMenu.Size = new System.Drawing.Size(82, 20);
            this.KOTMenu.Text = "&KOT Related";

            this.kotgeneration.Image = ((System.Drawing.Image)(resources.GetObject("kotgeneration.Image")));
            this.kotgeneration.ImageTransparentColor = System.Drawing.Color.Black;
            this.kotgeneration.Name = "kotgeneration";
            this.kotgeneration.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A;
            this.kotgeneration.Size = new System.Drawing.Size(238, 22);
            this.kotgeneration.Text = "KOT/Bill &Generation";
            this.kotgeneration.Click += new System.EventHandler(this.kotgeneration_Click);

            this.kotmodification.Image = ((System.Drawing.Image)(resources.GetObject("kotmodification.Image")));
            this.kotmodification.ImageTransparentColor = System.Drawing.Color.Black;
            this.kotmodification.Name = "kotmodification";
            this.kotmodification.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B;
            this.kotmodification.Size = new System.Drawing.Size(238, 22);
            this.kotmodification.Text = "KOT &Modify";
            this.kotmodification.Click += new System.EventHandler(this.kotmodification_Click);

            this.kotcancellation.Image = ((System.Drawing.Image)(resources.GetObject("kotcancellation.Image")));
            this.kotcancellation.ImageTransparentColor = System.Drawing.Color.Black;
            this.kotcancellation.Name = "kotcancellation";
            this.kotcancellation.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
            this.kotcancellation.Size = new System.Drawing.Size(238, 22);
            this.kotcancellation.Text = "KOT &Cancel";
            this.kotcancellation.Click += new System.EventHandler(this.kotcancellation_Click);

            this.kotsplit.Image = ((System.Drawing.Image)(resources.GetObject("kotsplit.Image")));
            this.kotsplit.Name = "kotsplit";
            this.kotsplit.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D;
            this.kotsplit.Size = new System.Drawing.Size(238, 22);
            this.kotsplit.Text = "Transfer Item from KOT";
            this.kotsplit.Click += new System.EventHandler(this.kotsplit_Click);

            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(235, 6);

            this.TableTransfer.Image = ((System.Drawing.Image)(resources.GetObject("TableTransfer.Image")));
            this.TableTransfer.ImageTransparentColor = System.Drawing.Color.Black;
            this.TableTransfer.Name = "TableTransfer";
            this.TableTransfer.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E;
            this.TableTransfer.Size = new System.Drawing.Size(238, 22);
            this.TableTransfer.Text = "&Table Transfer";
            this.TableTransfer.Click += new System.EventHandler(this.TableTransfer_Click);

            this.exitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitToolStripMenuItem.Image")));
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolsStripMenuItem_Click);

            this.BillMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Toolbillgenerate,
            this.toolbillmodification,
            this.toolbillsplitm,
            this.toolStripSeparator6,
            this.billsettlement,
            this.billcancellation});
            this.BillMenu.Name = "BillMenu";
            this.BillMenu.Size = new System.Drawing.Size(77, 20);
            this.BillMenu.Text = "&Bill Related";

            this.Toolbillgenerate.Image = ((System.Drawing.Image)(resources.GetObject("Toolbillgenerate.Image")));
            this.Toolbillgenerate.ImageTransparentColor = System.Drawing.Color.Black;
            this.Toolbillgenerate.Name = "Toolbillgenerate";
            this.Toolbillgenerate.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F;
            this.Toolbillgenerate.Size = new System.Drawing.Size(236, 22);
            this.Toolbillgenerate.Text = "&Bill Generation";
            this.Toolbillgenerate.Click += new System.EventHandler(this.Toolbillgenerate_Click);

            this.toolbillmodification.Image = ((System.Drawing.Image)(resources.GetObject("toolbillmodification.Image")));
            this.toolbillmodification.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolbillmodification.Name = "toolbillmodification";
            this.toolbillmodification.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G;
            this.toolbillmodification.Size = new System.Drawing.Size(236, 22);
            this.toolbillmodification.Text = "Bill M&odify";
            this.toolbillmodification.Click += new System.EventHandler(this.toolbillmodification_Click);

            this.toolbillsplitm.Image = ((System.Drawing.Image)(resources.GetObject("toolbillsplitm.Image")));
            this.toolbillsplitm.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolbillsplitm.Name = "toolbillsplitm";
            this.toolbillsplitm.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H;
            this.toolbillsplitm.Size = new System.Drawing.Size(236, 22);
            this.toolbillsplitm.Text = "Transfer Item From Bill";
            this.toolbillsplitm.Click += new System.EventHandler(this.toolbillsplitm_Click);

            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(233, 6);

            this.billsettlement.Image = ((System.Drawing.Image)(resources.GetObject("billsettlement.Image")));
            this.billsettlement.ImageTransparentColor = System.Drawing.Color.Black;
            this.billsettlement.Name = "billsettlement";
            this.billsettlement.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I;
            this.billsettlement.Size = new System.Drawing.Size(236, 22);
            this.billsettlement.Text = "&Bill Settlement";
            this.billsettlement.Click += new System.EventHandler(this.billsettlement_Click);

            this.billcancellation.Image = ((System.Drawing.Image)(resources.GetObject("billcancellation.Image")));
            this.billcancellation.ImageTransparentColor = System.Drawing.Color.Black;
            this.billcancellation.Name = "billcancellation";
            this.billcancellation.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.J;
            this.billcancellation.Size = new System.Drawing.Size(236, 22);
            this.billcancellation.Text = "Bill Cancellatio&n";
            this.billcancellation.Click += new System.EventHandler(this.billcancellation_Click);

            this.toolstockinventory.Name = "toolstockinventory";
            this.toolstockinventory.Size = new System.Drawing.Size(101, 20);
            this.toolstockinventory.Text = "Stock Inventory";
            this.toolstockinventory.Click += new System.EventHandler(this.toolstockinventory_Click);

            this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menulivesale,
            this.toolsaleview,
            this.tooltableview});
            this.viewMenu.Name = "viewMenu";
            this.viewMenu.Size = new System.Drawing.Size(44, 20);
            this.viewMenu.Text = "&View";

            this.menulivesale.Image = ((System.Drawing.Image)(resources.GetObject("menulivesale.Image")));
            this.menulivesale.Name = "menulivesale";
            this.menulivesale.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L;
            this.menulivesale.Size = new System.Drawing.Size(171, 22);
            this.menulivesale.Text = "Live Sale";
            this.menulivesale.Click += new System.EventHandler(this.menulivesale_Click);

            this.toolsaleview.Name = "toolsaleview";
            this.toolsaleview.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.toolsaleview.Size = new System.Drawing.Size(171, 22);
            this.toolsaleview.Text = "Sale View";
            this.toolsaleview.Click += new System.EventHandler(this.toolsaleview_Click);

            this.tooltableview.Name = "tooltableview";
            this.tooltableview.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T;
            this.tooltableview.Size = new System.Drawing.Size(171, 22);
            this.tooltableview.Text = "Table View";
            this.tooltableview.Click += new System.EventHandler(this.tooltableview_Click);

            this.windowsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolbillReprint,
            this.toolKitchenReprint});
            this.windowsMenu.Name = "windowsMenu";
            this.windowsMenu.Size = new System.Drawing.Size(57, 20);
            this.windowsMenu.Text = "&Reprint";

            this.toolbillReprint.Name = "toolbillReprint";
            this.toolbillReprint.Size = new System.Drawing.Size(155, 22);
            this.toolbillReprint.Text = "Bill Re&print";
            this.toolbillReprint.Click += new System.EventHandler(this.toolbillReprint_Click);

            this.toolKitchenReprint.Name = "toolKitchenReprint";
            this.toolKitchenReprint.Size = new System.Drawing.Size(155, 22);
            this.toolKitchenReprint.Text = "&Kitchen Reprint";
            this.toolKitchenReprint.Click += new System.EventHandler(this.toolKitchenReprint_Click);

            this.toolreport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolReceiptPrinter});
            this.toolreport.Name = "toolreport";
            this.toolreport.Size = new System.Drawing.Size(54, 20);
            this.toolreport.Text = "Report";

            this.toolReceiptPrinter.Name = "toolReceiptPrinter";
            this.toolReceiptPrinter.Size = new System.Drawing.Size(189, 22);
            this.toolReceiptPrinter.Text = "Receipt Printer Report";
            this.toolReceiptPrinter.Click += new System.EventHandler(this.toolReceiptPrinter_Click);

            this.toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolshiftchange,
            this.toolchangedate});
            this.toolsMenu.Name = "toolsMenu";
            this.toolsMenu.Size = new System.Drawing.Size(100, 20);
            this.toolsMenu.Text = "&Days Operation";

            this.toolshiftchange.Name = "toolshiftchange";
            this.toolshiftchange.Size = new System.Drawing.Size(142, 22);
            this.toolshiftchange.Text = "Shift Change";
            this.toolshiftchange.Click += new System.EventHandler(this.toolshiftchange_Click);

            this.toolchangedate.Name = "toolchangedate";
            this.toolchangedate.Size = new System.Drawing.Size(142, 22);
            this.toolchangedate.Text = "&Change Date";
            this.toolchangedate.Click += new System.EventHandler(this.toolchangedate_Click);

            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(44, 20);
            this.helpMenu.Text = "&Help";

            this.toolStrip.BackColor = System.Drawing.Color.White;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Close,
            this.KOTGen,
            this.KOTMOD,
            this.kotCancel,
            this.toolkotSplit,
            this.tooltabletransfer,
            this.toolStripSeparator1,
            this.toolbillgen,
            this.toolbillmodify,
            this.toolbillsettlement,
            this.toolbillcancel,
            this.toolbillsplit,
            this.toolStripSeparator2,
            this.toolivesale,
            this.toolTabView,
            this.toolitemmaster});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1008, 25);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "ToolStrip";

            this.Close.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Close.Image = ((System.Drawing.Image)(resources.GetObject("Close.Image")));
            this.Close.ImageTransparentColor = System.Drawing.Color.Black;
            this.Close.Name = "Close";
            this.Close.Size = new System.Drawing.Size(23, 22);
            this.Close.Text = "Exit";
            this.Close.Click += new System.EventHandler(this.Close_Click);

            this.KOTGen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.KOTGen.Image = ((System.Drawing.Image)(resources.GetObject("KOTGen.Image")));
            this.KOTGen.ImageTransparentColor = System.Drawing.Color.Black;
            this.KOTGen.Name = "KOTGen";
            this.KOTGen.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.KOTGen.Size = new System.Drawing.Size(50, 22);
            this.KOTGen.Text = "KOT Generate";
            this.KOTGen.Click += new System.EventHandler(this.KOTGen_Click);

            this.KOTMOD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.KOTMOD.Image = ((System.Drawing.Image)(resources.GetObject("KOTMOD.Image")));
            this.KOTMOD.ImageTransparentColor = System.Drawing.Color.Black;
            this.KOTMOD.Name = "KOTMOD";
            this.KOTMOD.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.KOTMOD.Size = new System.Drawing.Size(30, 22);
            this.KOTMOD.Text = "KOT Modify";
            this.KOTMOD.Click += new System.EventHandler(this.KOTMOD_Click);

            this.kotCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.kotCancel.Image = ((System.Drawing.Image)(resources.GetObject("kotCancel.Image")));
            this.kotCancel.ImageTransparentColor = System.Drawing.Color.Black;
            this.kotCancel.Name = "kotCancel";
            this.kotCancel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.kotCancel.Size = new System.Drawing.Size(30, 22);
            this.kotCancel.Text = "KOT Cancel";
            this.kotCancel.Click += new System.EventHandler(this.kotCancel_Click);

            this.toolkotSplit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolkotSplit.Image = ((System.Drawing.Image)(resources.GetObject("toolkotSplit.Image")));
            this.toolkotSplit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolkotSplit.Name = "toolkotSplit";
            this.toolkotSplit.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.toolkotSplit.Size = new System.Drawing.Size(30, 22);
            this.toolkotSplit.Text = "KOT Split";
            this.toolkotSplit.Click += new System.EventHandler(this.toolkotSplit_Click);

            this.tooltabletransfer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tooltabletransfer.Image = ((System.Drawing.Image)(resources.GetObject("tooltabletransfer.Image")));
            this.tooltabletransfer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tooltabletransfer.Name = "tooltabletransfer";
            this.tooltabletransfer.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.tooltabletransfer.Size = new System.Drawing.Size(30, 22);
            this.tooltabletransfer.Text = "Table Transfer";
            this.tooltabletransfer.Click += new System.EventHandler(this.tooltabletransfer_Click);

            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Padding = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);

            this.toolbillgen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbillgen.Image = ((System.Drawing.Image)(resources.GetObject("toolbillgen.Image")));
            this.toolbillgen.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolbillgen.Name = "toolbillgen";
            this.toolbillgen.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.toolbillgen.Size = new System.Drawing.Size(30, 22);
            this.toolbillgen.Text = "Bill Generation";
            this.toolbillgen.Click += new System.EventHandler(this.toolbillgen_Click);

            this.toolbillmodify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbillmodify.Image = ((System.Drawing.Image)(resources.GetObject("toolbillmodify.Image")));
            this.toolbillmodify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbillmodify.Name = "toolbillmodify";
            this.toolbillmodify.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.toolbillmodify.Size = new System.Drawing.Size(30, 22);
            this.toolbillmodify.Text = "Bill Modify";
            this.toolbillmodify.Click += new System.EventHandler(this.toolbillmodify_Click);

            this.toolbillsettlement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbillsettlement.Image = ((System.Drawing.Image)(resources.GetObject("toolbillsettlement.Image")));
            this.toolbillsettlement.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbillsettlement.Name = "toolbillsettlement";
            this.toolbillsettlement.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.toolbillsettlement.Size = new System.Drawing.Size(30, 22);
            this.toolbillsettlement.Text = "Bill Settlement";
            this.toolbillsettlement.Click += new System.EventHandler(this.toolbillsettlement_Click);

            this.toolbillcancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbillcancel.Image = ((System.Drawing.Image)(resources.GetObject("toolbillcancel.Image")));
            this.toolbillcancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbillcancel.Name = "toolbillcancel";
            this.toolbillcancel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.toolbillcancel.Size = new System.Drawing.Size(30, 22);
            this.toolbillcancel.Text = "Bill Cancel";
            this.toolbillcancel.Click += new System.EventHandler(this.toolbillcancel_Click);

            this.toolbillsplit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbillsplit.Image = ((System.Drawing.Image)(resources.GetObject("toolbillsplit.Image")));
            this.toolbillsplit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbillsplit.Name = "toolbillsplit";
            this.toolbillsplit.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.toolbillsplit.Size = new System.Drawing.Size(30, 22);
            this.toolbillsplit.Text = "Bill Split";
            this.toolbillsplit.Click += new System.EventHandler(this.toolbillsplit_Click);

            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Padding = new System.Windows.Forms.Padding(40, 0, 40, 0);
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);

            this.toolivesale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolivesale.Image = ((System.Drawing.Image)(resources.GetObject("toolivesale.Image")));
            this.toolivesale.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolivesale.Name = "toolivesale";
            this.toolivesale.Size = new System.Drawing.Size(23, 22);
            this.toolivesale.Text = "Live Sale";
            this.toolivesale.Click += new System.EventHandler(this.toolivesale_Click);

            this.toolTabView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolTabView.Image = ((System.Drawing.Image)(resources.GetObject("toolTabView.Image")));
            this.toolTabView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolTabView.Name = "toolTabView";
            this.toolTabView.Size = new System.Drawing.Size(23, 22);
            this.toolTabView.Text = "Table View";
            this.toolTabView.Click += new System.EventHandler(this.toolTabView_Click);

            this.toolitemmaster.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolitemmaster.Image = ((System.Drawing.Image)(resources.GetObject("toolitemmaster.Image")));
            this.toolitemmaster.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolitemmaster.Margin = new System.Windows.Forms.Padding(30, 1, 0, 2);
            this.toolitemmaster.Name = "toolitemmaster";
            this.toolitemmaster.Size = new System.Drawing.Size(23, 22);
            this.toolitemmaster.Text = "Item Master";
            this.toolitemmaster.Click += new System.EventHandler(this.toolitemmaster_Click);

            this.contentsToolStripMenuItem1.Name = "contentsToolStripMenuItem1";
            this.contentsToolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
            this.contentsToolStripMenuItem1.Text = "&Contents";

            this.indexToolStripMenuItem1.Name = "indexToolStripMenuItem1";
            this.indexToolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
            this.indexToolStripMenuItem1.Text = "&Index";

            this.searchToolStripMenuItem1.Name = "searchToolStripMenuItem1";
            this.searchToolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
            this.searchToolStripMenuItem1.Text = "&Search";

            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 6);

            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
            this.aboutToolStripMenuItem1.Text = "&About...";

            this.customizeToolStripMenuItem.Name = "customizeToolStripMenuItem";
            this.customizeToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            this.customizeToolStripMenuItem.Text = "&Customize";

            this.optionsToolStripMenuItem1.Name = "optionsToolStripMenuItem1";
            this.optionsToolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
            this.optionsToolStripMenuItem1.Text = "&Options";

            this.undoToolStripMenuItem1.Name = "undoToolStripMenuItem1";
            this.undoToolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
            this.undoToolStripMenuItem1.Text = "&Undo";

            this.redoToolStripMenuItem1.Name = "redoToolStripMenuItem1";
            this.redoToolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
            this.redoToolStripMenuItem1.Text = "&Redo";

            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 6);

            this.cutToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("cutToolStripMenuItem1.Image")));
            this.cutToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cutToolStripMenuItem1.Name = "cutToolStripMenuItem1";
            this.cutToolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
            this.cutToolStripMenuItem1.Text = "Cu&t";

            this.copyToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripMenuItem1.Image")));
            this.copyToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolStripMenuItem1.Name = "copyToolStripMenuItem1";
            this.copyToolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
            this.copyToolStripMenuItem1.Text = "&Copy";

            this.pasteToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("pasteToolStripMenuItem1.Image")));
            this.pasteToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pasteToolStripMenuItem1.Name = "pasteToolStripMenuItem1";
            this.pasteToolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
            this.pasteToolStripMenuItem1.Text = "&Paste";

            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 6);

            this.selectAllToolStripMenuItem1.Name = "selectAllToolStripMenuItem1";
            this.selectAllToolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
            this.selectAllToolStripMenuItem1.Text = "Select &All";

            this.newToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripMenuItem1.Image")));
            this.newToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newToolStripMenuItem1.Name = "newToolStripMenuItem1";
            this.newToolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
            this.newToolStripMenuItem1.Text = "&New";

            this.openToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripMenuItem1.Image")));
            this.openToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolStripMenuItem1.Name = "openToolStripMenuItem1";
            this.openToolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
            this.openToolStripMenuItem1.Text = "&Open";

            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 6);

            this.saveToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem1.Image")));
            this.saveToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripMenuItem1.Name = "saveToolStripMenuItem1";
            this.saveToolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
            this.saveToolStripMenuItem1.Text = "&Save";

            this.saveAsToolStripMenuItem1.Name = "saveAsToolStripMenuItem1";
            this.saveAsToolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
            this.saveAsToolStripMenuItem1.Text = "Save &As";

            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 6);

            this.printToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripMenuItem1.Image")));
            this.printToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripMenuItem1.Name = "printToolStripMenuItem1";
            this.printToolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
            this.printToolStripMenuItem1.Text = "&Print";

            this.printPreviewToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("printPreviewToolStripMenuItem1.Image")));
            this.printPreviewToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printPreviewToolStripMenuItem1.Name = "printPreviewToolStripMenuItem1";
            this.printPreviewToolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
            this.printPreviewToolStripMenuItem1.Text = "Print Pre&view";

            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 6);

            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
            this.exitToolStripMenuItem1.Text = "E&xit";

            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F1;
            this.contentsToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.contentsToolStripMenuItem.Text = "&Contents";

            this.indexToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("indexToolStripMenuItem.Image")));
            this.indexToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.indexToolStripMenuItem.Name = "indexToolStripMenuItem";
            this.indexToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.indexToolStripMenuItem.Text = "&Index";

            this.searchToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("searchToolStripMenuItem.Image")));
            this.searchToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.searchToolStripMenuItem.Text = "&Search";

            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(165, 6);

            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.aboutToolStripMenuItem.Text = "&About ... ...";

            this.statusStrip1.BackColor = System.Drawing.Color.LemonChiffon;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel5,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel6,
            this.toolStripStatusLabel7,
            this.toolStripStatusLabel8,
            this.toolStripStatusLabel9});
            this.statusStrip1.Location = new System.Drawing.Point(0, 707);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1008, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";

            this.toolStripStatusLabel5.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel5.ForeColor = System.Drawing.Color.Black;
            this.toolStripStatusLabel5.Margin = new System.Windows.Forms.Padding(0, 3, 20, 2);
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(0, 17);
            this.toolStripStatusLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.toolStripStatusLabel1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.Black;
            this.toolStripStatusLabel1.Margin = new System.Windows.Forms.Padding(0, 3, 2, 2);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);

            this.toolStripStatusLabel2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel2.ForeColor = System.Drawing.Color.Black;
            this.toolStripStatusLabel2.Margin = new System.Windows.Forms.Padding(3, 3, 2, 2);
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(0, 17);

            this.toolStripStatusLabel4.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel4.ForeColor = System.Drawing.Color.Black;
            this.toolStripStatusLabel4.Margin = new System.Windows.Forms.Padding(15, 3, 20, 2);
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(0, 17);

            this.toolStripStatusLabel3.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel3.ForeColor = System.Drawing.Color.Black;
            this.toolStripStatusLabel3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 2);
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(0, 17);

            this.toolStripStatusLabel6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel6.Margin = new System.Windows.Forms.Padding(1, 3, 2, 2);
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            this.toolStripStatusLabel6.Size = new System.Drawing.Size(0, 17);

            this.toolStripStatusLabel7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel7.Margin = new System.Windows.Forms.Padding(1, 3, 1, 2);
            this.toolStripStatusLabel7.Name = "toolStripStatusLabel7";
            this.toolStripStatusLabel7.Size = new System.Drawing.Size(0, 17);

            this.toolStripStatusLabel8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel8.Name = "toolStripStatusLabel8";
            this.toolStripStatusLabel8.Size = new System.Drawing.Size(0, 17);

            this.toolStripStatusLabel9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabel9.Image")));
            this.toolStripStatusLabel9.Name = "toolStripStatusLabel9";
            this.toolStripStatusLabel9.Size = new System.Drawing.Size(16, 17);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "BillingForm";
            this.Text = "Billing Form";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BillingForm_FormClosed);
            this.Load += new System.EventHandler(this.BillingForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.BillingForm_Paint);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BillingForm_KeyPress);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem KOTMenu;
        private System.Windows.Forms.ToolStripMenuItem kotgeneration;
        private System.Windows.Forms.ToolStripMenuItem kotmodification;
        private System.Windows.Forms.ToolStripMenuItem kotcancellation;
        private System.Windows.Forms.ToolStripMenuItem kotsplit;
        private System.Windows.Forms.ToolStripMenuItem TableTransfer;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem BillMenu;
        private System.Windows.Forms.ToolStripMenuItem Toolbillgenerate;
        private System.Windows.Forms.ToolStripMenuItem toolbillmodification;
        private System.Windows.Forms.ToolStripMenuItem toolbillsplitm;
        private System.Windows.Forms.ToolStripMenuItem billsettlement;
        private System.Windows.Forms.ToolStripMenuItem billcancellation;
        private System.Windows.Forms.ToolStripMenuItem viewMenu;
        private System.Windows.Forms.ToolStripMenuItem toolsMenu;
        private System.Windows.Forms.ToolStripMenuItem toolchangedate;
        private System.Windows.Forms.ToolStripMenuItem windowsMenu;
        private System.Windows.Forms.ToolStripButton Close;
        private System.Windows.Forms.ToolStripButton KOTGen;
        private System.Windows.Forms.ToolStripButton KOTMOD;
        private System.Windows.Forms.ToolStripButton kotCancel;
        private System.Windows.Forms.ToolStripButton toolbillgen;
        private System.Windows.Forms.ToolStripButton toolivesale;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem indexToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem customizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem printPreviewToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem indexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolkotSplit;
        private System.Windows.Forms.ToolStripButton tooltabletransfer;
        private System.Windows.Forms.ToolStripButton toolbillmodify;
        private System.Windows.Forms.ToolStripButton toolbillsettlement;
        private System.Windows.Forms.ToolStripButton toolbillcancel;
        private System.Windows.Forms.ToolStripButton toolbillsplit;
        private System.Windows.Forms.ToolStripMenuItem menulivesale;
        private System.Windows.Forms.ToolStripMenuItem toolsaleview;
        private System.Windows.Forms.ToolStripMenuItem toolbillReprint;
        private System.Windows.Forms.ToolStripMenuItem toolKitchenReprint;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel7;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel8;
        private System.Windows.Forms.ToolStripMenuItem toolshiftchange;
        private System.Windows.Forms.ToolStripMenuItem tooltableview;
        private System.Windows.Forms.ToolStripMenuItem toolstockinventory;
        private System.Windows.Forms.ToolStripButton toolitemmaster;
        private System.Windows.Forms.ToolStripMenuItem toolreport;
        private System.Windows.Forms.ToolStripMenuItem toolReceiptPrinter;
        private System.Windows.Forms.ToolStripButton toolTabView;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel9;
    }
}
