namespace ExportZD
{
	partial class frmParametry
	{
		private System.Windows.Forms.Label lKatalog;
		private System.Windows.Forms.TextBox tbKatalog;
		private System.Windows.Forms.Button bWybierz;
		private System.Windows.Forms.Button bOk;
		private System.Windows.Forms.Button bAnuluj;

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.lKatalog = new System.Windows.Forms.Label();
			this.tbKatalog = new System.Windows.Forms.TextBox();
			this.bWybierz = new System.Windows.Forms.Button();
			this.bOk = new System.Windows.Forms.Button();
			this.bAnuluj = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lKatalog
			// 
			this.lKatalog.Location = new System.Drawing.Point(12, 15);
			this.lKatalog.Name = "lKatalog";
			this.lKatalog.Size = new System.Drawing.Size(120, 20);
			this.lKatalog.TabIndex = 0;
			this.lKatalog.Text = "Katalog eksportu:";
			// 
			// tbKatalog
			// 
			this.tbKatalog.Location = new System.Drawing.Point(12, 38);
			this.tbKatalog.Name = "tbKatalog";
			this.tbKatalog.Size = new System.Drawing.Size(330, 20);
			this.tbKatalog.TabIndex = 1;
			// 
			// bWybierz
			// 
			this.bWybierz.Location = new System.Drawing.Point(348, 36);
			this.bWybierz.Name = "bWybierz";
			this.bWybierz.Size = new System.Drawing.Size(30, 23);
			this.bWybierz.TabIndex = 2;
			this.bWybierz.Text = "...";
			this.bWybierz.Click += new System.EventHandler(this.BWybierzClick);
			// 
			// bOk
			// 
			this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bOk.Location = new System.Drawing.Point(222, 72);
			this.bOk.Name = "bOk";
			this.bOk.Size = new System.Drawing.Size(75, 23);
			this.bOk.TabIndex = 3;
			this.bOk.Text = "OK";
			this.bOk.Click += new System.EventHandler(this.BOkClick);
			// 
			// bAnuluj
			// 
			this.bAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bAnuluj.Location = new System.Drawing.Point(303, 72);
			this.bAnuluj.Name = "bAnuluj";
			this.bAnuluj.Size = new System.Drawing.Size(75, 23);
			this.bAnuluj.TabIndex = 4;
			this.bAnuluj.Text = "Anuluj";
			// 
			// frmParametry
			// 
			this.AcceptButton = this.bOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bAnuluj;
			this.ClientSize = new System.Drawing.Size(390, 107);
			this.Controls.Add(this.lKatalog);
			this.Controls.Add(this.tbKatalog);
			this.Controls.Add(this.bWybierz);
			this.Controls.Add(this.bOk);
			this.Controls.Add(this.bAnuluj);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmParametry";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Parametry";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
