namespace ExportZD
{
	partial class frmMain
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		private System.Windows.Forms.ToolStripMenuItem mnData;
		private System.Windows.Forms.ToolStrip myToolStrip2;
		private System.Windows.Forms.ToolStripMenuItem mnKontrahent;
		private System.Windows.Forms.ToolStripMenuItem mnNumer;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private Sirius.GridView myResultGrid;
		
		private System.Windows.Forms.Label lWait;
		

		private System.Windows.Forms.ToolStripMenuItem mnZestawienie;
		private System.Windows.Forms.ToolStripMenuItem mnWidok;

		private System.Windows.Forms.ToolStripMenuItem mnEksport;
		private System.Windows.Forms.ToolStripMenuItem mnZakoncz;
		private System.Windows.Forms.ToolStripMenuItem mnUporzadkuj;
		private System.Windows.Forms.ToolStripMenuItem mnRosnaco;
		private System.Windows.Forms.ToolStripMenuItem mnMalejaco;
		private System.Windows.Forms.ToolStripMenuItem mnOdswiez;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.MenuStrip myMainMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton toolStripButton4;
		private System.Windows.Forms.ToolStripMenuItem mnParametry;
		private System.Windows.Forms.ImageList myImageListEksport;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripComboBox tcmbOkres;
		private System.Windows.Forms.ToolStripLabel lOkres;
		private System.Windows.Forms.ToolStripMenuItem mnWartosc;
		private System.Windows.Forms.ToolStripMenuItem mnWyeksportowane;
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.myMainMenu = new System.Windows.Forms.MenuStrip();
			this.mnZestawienie = new System.Windows.Forms.ToolStripMenuItem();
			this.mnEksport = new System.Windows.Forms.ToolStripMenuItem();
			this.mnParametry = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnZakoncz = new System.Windows.Forms.ToolStripMenuItem();
			this.mnWidok = new System.Windows.Forms.ToolStripMenuItem();
			this.mnUporzadkuj = new System.Windows.Forms.ToolStripMenuItem();
			this.mnData = new System.Windows.Forms.ToolStripMenuItem();
			this.mnNumer = new System.Windows.Forms.ToolStripMenuItem();
			this.mnKontrahent = new System.Windows.Forms.ToolStripMenuItem();
			this.mnWartosc = new System.Windows.Forms.ToolStripMenuItem();
			this.mnWyeksportowane = new System.Windows.Forms.ToolStripMenuItem();
			this.mnRosnaco = new System.Windows.Forms.ToolStripMenuItem();
			this.mnMalejaco = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnOdswiez = new System.Windows.Forms.ToolStripMenuItem();
			this.lWait = new System.Windows.Forms.Label();
			this.myResultGrid = new Sirius.GridView();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.myToolStrip2 = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.tcmbOkres = new System.Windows.Forms.ToolStripComboBox();
			this.lOkres = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
			this.myImageListEksport = new System.Windows.Forms.ImageList(this.components);
			this.myMainMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).BeginInit();
			this.myToolStrip2.SuspendLayout();
			this.SuspendLayout();
			// 
			// myMainMenu
			// 
			this.myMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.mnZestawienie,
									this.mnWidok});
			this.myMainMenu.Location = new System.Drawing.Point(0, 0);
			this.myMainMenu.Name = "myMainMenu";
			this.myMainMenu.Size = new System.Drawing.Size(772, 24);
			this.myMainMenu.TabIndex = 0;
			this.myMainMenu.Text = "menuStrip1";
			// 
			// mnZestawienie
			// 
			this.mnZestawienie.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.mnEksport,
									this.mnParametry,
									this.toolStripMenuItem1,
									this.mnZakoncz});
			this.mnZestawienie.Name = "mnZestawienie";
			this.mnZestawienie.Size = new System.Drawing.Size(81, 20);
			this.mnZestawienie.Text = "&Zestawienie";
			// 
			// mnEksport
			// 
			this.mnEksport.Image = ((System.Drawing.Image)(resources.GetObject("mnEksport.Image")));
			this.mnEksport.Name = "mnEksport";
			this.mnEksport.Size = new System.Drawing.Size(160, 22);
			this.mnEksport.Text = "&Eksport";
			this.mnEksport.Click += new System.EventHandler(this.mnEksport_Click);
			// 
			// mnParametry
			// 
			this.mnParametry.Name = "mnParametry";
			this.mnParametry.Size = new System.Drawing.Size(160, 22);
			this.mnParametry.Text = "&Parametry";
			this.mnParametry.Click += new System.EventHandler(this.mnParametry_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(157, 6);
			// 
			// mnZakoncz
			// 
			this.mnZakoncz.Name = "mnZakoncz";
			this.mnZakoncz.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
			this.mnZakoncz.Size = new System.Drawing.Size(160, 22);
			this.mnZakoncz.Text = "&Zakończ";
			this.mnZakoncz.Click += new System.EventHandler(this.MnZakonczClick);
			// 
			// mnWidok
			// 
			this.mnWidok.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.mnUporzadkuj,
									this.mnRosnaco,
									this.mnMalejaco,
									this.toolStripMenuItem3,
									this.mnOdswiez});
			this.mnWidok.Name = "mnWidok";
			this.mnWidok.Size = new System.Drawing.Size(53, 20);
			this.mnWidok.Text = "&Widok";
			// 
			// mnUporzadkuj
			// 
			this.mnUporzadkuj.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.mnData,
									this.mnNumer,
									this.mnKontrahent,
									this.mnWartosc,
									this.mnWyeksportowane});
			this.mnUporzadkuj.Name = "mnUporzadkuj";
			this.mnUporzadkuj.Size = new System.Drawing.Size(180, 22);
			this.mnUporzadkuj.Text = "&Uporządkuj wg";
			// 
			// mnData
			// 
			this.mnData.Name = "mnData";
			this.mnData.Size = new System.Drawing.Size(180, 22);
			this.mnData.Tag = "dok_DataWyst";
			this.mnData.Text = "&1 Data sprzedaży";
			this.mnData.Click += new System.EventHandler(this.SortList);
			// 
			// mnNumer
			// 
			this.mnNumer.Name = "mnNumer";
			this.mnNumer.Size = new System.Drawing.Size(180, 22);
			this.mnNumer.Tag = "dok_NrPelny";
			this.mnNumer.Text = "&2 Numer";
			this.mnNumer.Click += new System.EventHandler(this.SortList);
			// 
			// mnKontrahent
			// 
			this.mnKontrahent.Name = "mnKontrahent";
			this.mnKontrahent.Size = new System.Drawing.Size(180, 22);
			this.mnKontrahent.Tag = "adrh_Nazwa";
			this.mnKontrahent.Text = "&3 Kontrahent";
			this.mnKontrahent.Click += new System.EventHandler(this.SortList);
			// 
			// mnWartosc
			// 
			this.mnWartosc.Name = "mnWartosc";
			this.mnWartosc.Size = new System.Drawing.Size(180, 22);
			this.mnWartosc.Tag = "dok_WartBrutto";
			this.mnWartosc.Text = "&4 Wartość";
			this.mnWartosc.Click += new System.EventHandler(this.SortList);
			// 
			// mnWyeksportowane
			// 
			this.mnWyeksportowane.Name = "mnWyeksportowane";
			this.mnWyeksportowane.Size = new System.Drawing.Size(180, 22);
			this.mnWyeksportowane.Tag = "w_Export";
			this.mnWyeksportowane.Text = "&5 Eksport";
			this.mnWyeksportowane.Click += new System.EventHandler(this.SortList);
			// 
			// mnRosnaco
			// 
			this.mnRosnaco.Checked = true;
			this.mnRosnaco.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnRosnaco.Name = "mnRosnaco";
			this.mnRosnaco.Size = new System.Drawing.Size(180, 22);
			this.mnRosnaco.Text = "&Rosnąco";
			this.mnRosnaco.Click += new System.EventHandler(this.SortList);
			// 
			// mnMalejaco
			// 
			this.mnMalejaco.Name = "mnMalejaco";
			this.mnMalejaco.Size = new System.Drawing.Size(180, 22);
			this.mnMalejaco.Text = "&Malejąco";
			this.mnMalejaco.Click += new System.EventHandler(this.SortList);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(177, 6);
			// 
			// mnOdswiez
			// 
			this.mnOdswiez.Name = "mnOdswiez";
			this.mnOdswiez.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.mnOdswiez.Size = new System.Drawing.Size(180, 22);
			this.mnOdswiez.Text = "&Odśwież";
			this.mnOdswiez.Click += new System.EventHandler(this.MnOdswiezClick);
			// 
			// lWait
			// 
			this.lWait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lWait.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.lWait.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lWait.Location = new System.Drawing.Point(303, 147);
			this.lWait.Name = "lWait";
			this.lWait.Size = new System.Drawing.Size(166, 33);
			this.lWait.TabIndex = 0;
			this.lWait.Text = "Proszę czekać ...";
			this.lWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lWait.Visible = false;
			// 
			// myResultGrid
			// 
			this.myResultGrid.AllowSorting = false;
			this.myResultGrid.AlternatingBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(248)))));
			this.myResultGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.myResultGrid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.myResultGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.myResultGrid.CaptionVisible = false;
			this.myResultGrid.DataMember = "";
			this.myResultGrid.DisableSearch = false;
			this.myResultGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.myResultGrid.FlatMode = true;
			this.myResultGrid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.myResultGrid.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(234)))));
			this.myResultGrid.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(194)))));
			this.myResultGrid.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.myResultGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.myResultGrid.Location = new System.Drawing.Point(0, 49);
			this.myResultGrid.Multiselect = false;
			this.myResultGrid.Name = "myResultGrid";
			this.myResultGrid.ReadOnly = true;
			this.myResultGrid.RowFilter = null;
			this.myResultGrid.RowHeadersVisible = false;
			this.myResultGrid.SelectedRowsId = ((System.Collections.Generic.List<int>)(resources.GetObject("myResultGrid.SelectedRowsId")));
			this.myResultGrid.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(180)))), ((int)(((byte)(191)))));
			this.myResultGrid.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.myResultGrid.Size = new System.Drawing.Size(772, 277);
			this.myResultGrid.SortByZeroColumn = false;
			this.myResultGrid.TabIndex = 0;
			this.myResultGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
									this.dataGridTableStyle1});
			this.myResultGrid.TabStop = false;
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.AllowSorting = false;
			this.dataGridTableStyle1.AlternatingBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.dataGridTableStyle1.BackColor = System.Drawing.Color.White;
			this.dataGridTableStyle1.DataGrid = this.myResultGrid;
			this.dataGridTableStyle1.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(234)))));
			this.dataGridTableStyle1.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(194)))));
			this.dataGridTableStyle1.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dataGridTableStyle1.ReadOnly = true;
			this.dataGridTableStyle1.RowHeadersVisible = false;
			this.dataGridTableStyle1.RowHeaderWidth = 0;
			this.dataGridTableStyle1.SelectionBackColor = System.Drawing.Color.MediumOrchid;
			this.dataGridTableStyle1.SelectionForeColor = System.Drawing.Color.Yellow;
			// 
			// myToolStrip2
			// 
			this.myToolStrip2.CanOverflow = false;
			this.myToolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.myToolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.toolStripLabel1,
									this.tcmbOkres,
									this.lOkres,
									this.toolStripSeparator2,
									this.toolStripButton4});
			this.myToolStrip2.Location = new System.Drawing.Point(0, 24);
			this.myToolStrip2.Name = "myToolStrip2";
			this.myToolStrip2.Size = new System.Drawing.Size(772, 25);
			this.myToolStrip2.TabIndex = 3;
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(40, 22);
			this.toolStripLabel1.Text = "Okres:";
			// 
			// tcmbOkres
			// 
			this.tcmbOkres.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tcmbOkres.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.tcmbOkres.Items.AddRange(new object[] {
									"bieżący dzień",
									"bieżący tydzień",
									"bieżący miesiąc",
									"bieżący kwartał",
									"bieżący rok",
									"ostatnie 7 dni",
									"ostatnie 30 dni",
									"dowolny miesiąc",
									"dowolny okres"});
			this.tcmbOkres.MaxDropDownItems = 10;
			this.tcmbOkres.Name = "tcmbOkres";
			this.tcmbOkres.Size = new System.Drawing.Size(121, 25);
			this.tcmbOkres.ToolTipText = "Wybierz okres";
			this.tcmbOkres.SelectedIndexChanged += new System.EventHandler(this.tcmbOkres_SelectedIndexChanged);
			// 
			// lOkres
			// 
			this.lOkres.Name = "lOkres";
			this.lOkres.Size = new System.Drawing.Size(0, 22);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton4
			// 
			this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
			this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton4.Name = "toolStripButton4";
			this.toolStripButton4.Size = new System.Drawing.Size(66, 22);
			this.toolStripButton4.Text = "Eksport";
			this.toolStripButton4.Click += new System.EventHandler(this.mnEksport_Click);
			// 
			// myImageListEksport
			// 
			this.myImageListEksport.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("myImageListEksport.ImageStream")));
			this.myImageListEksport.TransparentColor = System.Drawing.Color.Transparent;
			this.myImageListEksport.Images.SetKeyName(0, "empty.ico");
			this.myImageListEksport.Images.SetKeyName(1, "2.ico");
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(772, 326);
			this.Controls.Add(this.lWait);
			this.Controls.Add(this.myResultGrid);
			this.Controls.Add(this.myToolStrip2);
			this.Controls.Add(this.myMainMenu);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.myMainMenu;
			this.MinimumSize = new System.Drawing.Size(_startWidth, _startHeight);
			this.Name = "frmMain";
			this.Text = "Eksport produktów z zamówień do dostawców";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMainFormClosed);
			this.Load += new System.EventHandler(this.FrmMainLoad);
			this.ResizeEnd += new System.EventHandler(this.FrmMainResizeEnd);
			this.myMainMenu.ResumeLayout(false);
			this.myMainMenu.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).EndInit();
			this.myToolStrip2.ResumeLayout(false);
			this.myToolStrip2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
