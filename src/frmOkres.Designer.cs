namespace ExportZD
{
	partial class frmOkres
	{
		private System.Windows.Forms.Label lOd;
		private System.Windows.Forms.DateTimePicker dtpOd;
		private System.Windows.Forms.Label lDo;
		private System.Windows.Forms.DateTimePicker dtpDo;
		private System.Windows.Forms.Button bOk;
		private System.Windows.Forms.Button bAnuluj;

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.lOd = new System.Windows.Forms.Label();
			this.dtpOd = new System.Windows.Forms.DateTimePicker();
			this.lDo = new System.Windows.Forms.Label();
			this.dtpDo = new System.Windows.Forms.DateTimePicker();
			this.bOk = new System.Windows.Forms.Button();
			this.bAnuluj = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lOd
			// 
			this.lOd.Location = new System.Drawing.Point(12, 15);
			this.lOd.Name = "lOd";
			this.lOd.Size = new System.Drawing.Size(60, 20);
			this.lOd.TabIndex = 0;
			this.lOd.Text = "Od:";
			// 
			// dtpOd
			// 
			this.dtpOd.CustomFormat = "yyyy-MM-dd";
			this.dtpOd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpOd.Location = new System.Drawing.Point(78, 12);
			this.dtpOd.Name = "dtpOd";
			this.dtpOd.Size = new System.Drawing.Size(150, 20);
			this.dtpOd.TabIndex = 1;
			// 
			// lDo
			// 
			this.lDo.Location = new System.Drawing.Point(12, 41);
			this.lDo.Name = "lDo";
			this.lDo.Size = new System.Drawing.Size(60, 20);
			this.lDo.TabIndex = 2;
			this.lDo.Text = "Do:";
			// 
			// dtpDo
			// 
			this.dtpDo.CustomFormat = "yyyy-MM-dd";
			this.dtpDo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpDo.Location = new System.Drawing.Point(78, 38);
			this.dtpDo.Name = "dtpDo";
			this.dtpDo.Size = new System.Drawing.Size(150, 20);
			this.dtpDo.TabIndex = 3;
			// 
			// bOk
			// 
			this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bOk.Location = new System.Drawing.Point(72, 72);
			this.bOk.Name = "bOk";
			this.bOk.Size = new System.Drawing.Size(75, 23);
			this.bOk.TabIndex = 4;
			this.bOk.Text = "OK";
			// 
			// bAnuluj
			// 
			this.bAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bAnuluj.Location = new System.Drawing.Point(153, 72);
			this.bAnuluj.Name = "bAnuluj";
			this.bAnuluj.Size = new System.Drawing.Size(75, 23);
			this.bAnuluj.TabIndex = 5;
			this.bAnuluj.Text = "Anuluj";
			// 
			// frmOkres
			// 
			this.AcceptButton = this.bOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bAnuluj;
			this.ClientSize = new System.Drawing.Size(240, 107);
			this.Controls.Add(this.lOd);
			this.Controls.Add(this.dtpOd);
			this.Controls.Add(this.lDo);
			this.Controls.Add(this.dtpDo);
			this.Controls.Add(this.bOk);
			this.Controls.Add(this.bAnuluj);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOkres";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Dowolny okres";
			this.ResumeLayout(false);
		}
	}
}
