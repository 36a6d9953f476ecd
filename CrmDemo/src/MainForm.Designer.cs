namespace CrmDemo
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Panel pnDirect;
		private System.Windows.Forms.LinkLabel linkAbout;
		protected System.Windows.Forms.Label lbDirect;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.Panel pnLeft;
		private System.Windows.Forms.Panel pnEntityList;
		private System.Windows.Forms.ListView lvEntityList;
		private System.Windows.Forms.ImageList images;
		private System.Windows.Forms.Panel pnPage;
		private System.Windows.Forms.Splitter splitter;
		private System.Windows.Forms.ToolStrip tsConnection;
		private System.Windows.Forms.ToolStripButton tbConnect;
		private System.Windows.Forms.ToolStripButton tbDisconnect;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.WebBrowser webBrowser;
		private Devart.Data.PostgreSql.PgSqlConnection connection;
		private Devart.Data.PostgreSql.PgSqlScript scriptBase;
		private Devart.Data.PostgreSql.PgSqlScript scriptTables;
		internal CrmDemoDataSet crmDemoDataSet;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Contact", 0);
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Company", 0);
			System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("Order", 0);
			System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("Product", 0);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.pnDirect = new System.Windows.Forms.Panel();
			this.linkAbout = new System.Windows.Forms.LinkLabel();
			this.lbDirect = new System.Windows.Forms.Label();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.pnLeft = new System.Windows.Forms.Panel();
			this.pnEntityList = new System.Windows.Forms.Panel();
			this.lvEntityList = new System.Windows.Forms.ListView();
			this.images = new System.Windows.Forms.ImageList(this.components);
			this.tsConnection = new System.Windows.Forms.ToolStrip();
			this.tbConnect = new System.Windows.Forms.ToolStripButton();
			this.tbDisconnect = new System.Windows.Forms.ToolStripButton();
			this.pnPage = new System.Windows.Forms.Panel();
			this.splitter = new System.Windows.Forms.Splitter();
			this.webBrowser = new System.Windows.Forms.WebBrowser();
			this.connection = new Devart.Data.PostgreSql.PgSqlConnection();
			this.scriptBase = new Devart.Data.PostgreSql.PgSqlScript();
			this.scriptTables = new Devart.Data.PostgreSql.PgSqlScript();
			this.crmDemoDataSet = new CrmDemoDataSet();
			this.pnDirect.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.pnLeft.SuspendLayout();
			this.pnEntityList.SuspendLayout();
			this.tsConnection.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.crmDemoDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.crmDemoDataSet.Company)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.crmDemoDataSet.Order_Details)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.crmDemoDataSet.Orders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.crmDemoDataSet.Person_Contact)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.crmDemoDataSet.Product_Categories)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.crmDemoDataSet.Products)).BeginInit();
			this.SuspendLayout();
			// 
			// pnDirect
			// 
			this.pnDirect.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
			this.pnDirect.Controls.Add(this.linkAbout);
			this.pnDirect.Controls.Add(this.lbDirect);
			this.pnDirect.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnDirect.Location = new System.Drawing.Point(0, 0);
			this.pnDirect.Name = "pnDirect";
			this.pnDirect.Size = new System.Drawing.Size(648, 48);
			this.pnDirect.TabIndex = 11;
			// 
			// linkAbout
			// 
			this.linkAbout.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.linkAbout.AutoSize = true;
			this.linkAbout.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.linkAbout.LinkColor = System.Drawing.Color.White;
			this.linkAbout.Location = new System.Drawing.Point(593, 14);
			this.linkAbout.Name = "linkAbout";
			this.linkAbout.Size = new System.Drawing.Size(45, 17);
			this.linkAbout.TabIndex = 3;
			this.linkAbout.TabStop = true;
			this.linkAbout.Text = "About";
			this.linkAbout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAbout_LinkClicked);
			// 
			// lbDirect
			// 
			this.lbDirect.AutoSize = true;
			this.lbDirect.Font = new System.Drawing.Font("Verdana", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbDirect.ForeColor = System.Drawing.Color.White;
			this.lbDirect.Location = new System.Drawing.Point(0, 2);
			this.lbDirect.Name = "lbDirect";
			this.lbDirect.Size = new System.Drawing.Size(592, 36);
			this.lbDirect.TabIndex = 0;
			this.lbDirect.Text = SampleName;
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripStatusLabel1,
				this.toolStripStatusLabel2});
			this.statusStrip.Location = new System.Drawing.Point(0, 400);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(648, 22);
			this.statusStrip.TabIndex = 12;
			this.statusStrip.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(316, 17);
			this.toolStripStatusLabel1.Spring = true;
			this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolStripStatusLabel1.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(316, 17);
			this.toolStripStatusLabel2.Spring = true;
			this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnLeft
			// 
			this.pnLeft.AutoScroll = true;
			this.pnLeft.Controls.Add(this.pnEntityList);
			this.pnLeft.Controls.Add(this.tsConnection);
			this.pnLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnLeft.Location = new System.Drawing.Point(0, 48);
			this.pnLeft.Name = "pnLeft";
			this.pnLeft.Size = new System.Drawing.Size(150, 352);
			this.pnLeft.TabIndex = 13;
			// 
			// pnEntityList
			// 
			this.pnEntityList.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pnEntityList.Controls.Add(this.lvEntityList);
			this.pnEntityList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnEntityList.Location = new System.Drawing.Point(0, 25);
			this.pnEntityList.Name = "pnEntityList";
			this.pnEntityList.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
			this.pnEntityList.Size = new System.Drawing.Size(136, 327);
			this.pnEntityList.TabIndex = 9;
			// 
			// lvEntityList
			// 
			this.lvEntityList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lvEntityList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvEntityList.HideSelection = false;
			this.lvEntityList.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
				listViewItem1,
				listViewItem2,
				listViewItem3,
				listViewItem4});
			this.lvEntityList.LargeImageList = this.images;
			this.lvEntityList.Location = new System.Drawing.Point(1, 1);
			this.lvEntityList.MultiSelect = false;
			this.lvEntityList.Name = "lvEntityList";
			this.lvEntityList.Scrollable = false;
			this.lvEntityList.Size = new System.Drawing.Size(134, 326);
			this.lvEntityList.SmallImageList = this.images;
			this.lvEntityList.TabIndex = 2;
			this.lvEntityList.TileSize = new System.Drawing.Size(168, 24);
			this.lvEntityList.UseCompatibleStateImageBehavior = false;
			this.lvEntityList.View = System.Windows.Forms.View.Tile;
			this.lvEntityList.SelectedIndexChanged += new System.EventHandler(this.lvEntityList_SelectedIndexChanged);
			// 
			// images
			// 
			this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
			this.images.TransparentColor = System.Drawing.Color.Magenta;
			this.images.Images.SetKeyName(0, "Demo.bmp");
			// 
			// tsConnection
			// 
			this.tsConnection.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsConnection.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tbConnect,
				this.tbDisconnect});
			this.tsConnection.Location = new System.Drawing.Point(0, 0);
			this.tsConnection.Name = "tsConnection";
			this.tsConnection.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.tsConnection.Size = new System.Drawing.Size(136, 25);
			this.tsConnection.TabIndex = 1;
			this.tsConnection.Text = "Connection";
			// 
			// tbConnect
			// 
			this.tbConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.tbConnect.Image = ((System.Drawing.Image)(resources.GetObject("tbConnect.Image")));
			this.tbConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbConnect.Name = "tbConnect";
			this.tbConnect.Size = new System.Drawing.Size(67, 22);
			this.tbConnect.Text = "&Connect";
			this.tbConnect.Click += new System.EventHandler(this.tbConnect_Click);
			// 
			// tbDisconnect
			// 
			this.tbDisconnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.tbDisconnect.Enabled = false;
			this.tbDisconnect.Image = ((System.Drawing.Image)(resources.GetObject("tbDisconnect.Image")));
			this.tbDisconnect.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbDisconnect.Name = "tbDisconnect";
			this.tbDisconnect.Size = new System.Drawing.Size(23, 22);
			this.tbDisconnect.Text = "Disconnect";
			this.tbDisconnect.ToolTipText = "Disconnect (Alt+D)";
			this.tbDisconnect.Click += new System.EventHandler(this.tbDisconnect_Click);
			// 
			// pnPage
			// 
			this.pnPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnPage.Location = new System.Drawing.Point(139, 48);
			this.pnPage.Name = "pnPage";
			this.pnPage.Size = new System.Drawing.Size(509, 352);
			this.pnPage.TabIndex = 14;
			// 
			// splitter
			// 
			this.splitter.Location = new System.Drawing.Point(136, 48);
			this.splitter.MinExtra = 130;
			this.splitter.MinSize = 130;
			this.splitter.Name = "splitter";
			this.splitter.Size = new System.Drawing.Size(3, 352);
			this.splitter.TabIndex = 15;
			this.splitter.TabStop = false;
			// 
			// webBrowser
			// 
			this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser.Location = new System.Drawing.Point(139, 48);
			this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.Size = new System.Drawing.Size(509, 352);
			this.webBrowser.TabIndex = 16;
			this.webBrowser.Visible = false;
			this.webBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
			// 
			// connection
			// 
			this.connection.Name = "connection";
			this.connection.StateChange += new System.Data.StateChangeEventHandler(this.connection_StateChange);
			this.connection.Owner = this;
			// 
			// scriptBase
			// 
			this.scriptBase.Connection = this.connection;
			this.scriptBase.Name = "scriptBase";
			this.scriptBase.ScriptText = "CREATE DATABASE testdb;";
			// 
			// scriptTables
			// 
			this.scriptTables.Connection = this.connection;
			this.scriptTables.Name = "scriptTables";
			this.scriptTables.ScriptText = resources.GetString("scriptTables.ScriptText");
			// 
			// crmDemoDataSet
			// 
			this.crmDemoDataSet.Company.CachedUpdates = false;
			this.crmDemoDataSet.Company.FetchAll = true;
			this.crmDemoDataSet.Company.Owner = this;
			this.crmDemoDataSet.Connection = this.connection;
			this.crmDemoDataSet.DataSetName = "CrmDemoDataSet";
			this.crmDemoDataSet.Name = "crmDemoDataSet";
			this.crmDemoDataSet.Order_Details.CachedUpdates = false;
			this.crmDemoDataSet.Order_Details.FetchAll = true;
			this.crmDemoDataSet.Order_Details.Owner = this;
			this.crmDemoDataSet.Orders.CachedUpdates = false;
			this.crmDemoDataSet.Orders.FetchAll = true;
			this.crmDemoDataSet.Orders.Owner = this;
			this.crmDemoDataSet.Person_Contact.CachedUpdates = false;
			this.crmDemoDataSet.Person_Contact.FetchAll = true;
			this.crmDemoDataSet.Person_Contact.Owner = this;
			this.crmDemoDataSet.Product_Categories.CachedUpdates = false;
			this.crmDemoDataSet.Product_Categories.FetchAll = true;
			this.crmDemoDataSet.Product_Categories.Owner = this;
			this.crmDemoDataSet.Products.CachedUpdates = false;
			this.crmDemoDataSet.Products.FetchAll = true;
			this.crmDemoDataSet.Products.Owner = this;
			this.crmDemoDataSet.Owner = this;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(648, 422);
			this.Controls.Add(this.webBrowser);
			this.Controls.Add(this.pnPage);
			this.Controls.Add(this.splitter);
			this.Controls.Add(this.pnLeft);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.pnDirect);
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(760, 470);
			this.Name = "MainForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.pnDirect.ResumeLayout(false);
			this.pnDirect.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.pnLeft.ResumeLayout(false);
			this.pnLeft.PerformLayout();
			this.pnEntityList.ResumeLayout(false);
			this.tsConnection.ResumeLayout(false);
			this.tsConnection.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.crmDemoDataSet.Company)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.crmDemoDataSet.Order_Details)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.crmDemoDataSet.Orders)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.crmDemoDataSet.Person_Contact)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.crmDemoDataSet.Product_Categories)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.crmDemoDataSet.Products)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.crmDemoDataSet)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
