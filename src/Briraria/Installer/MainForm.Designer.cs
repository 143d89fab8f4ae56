namespace Briraria.Installer {
	partial class MainForm {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
			this.pictureEdit = new System.Windows.Forms.PictureBox();
			this.labelTitle = new System.Windows.Forms.Label();
			this.labelFooter1 = new System.Windows.Forms.Label();
			this.labelFooter2 = new System.Windows.Forms.Label();
			this.pictureBoxFooter = new System.Windows.Forms.PictureBox();
			this.panelStatus = new System.Windows.Forms.Panel();
			this.labelStatus = new System.Windows.Forms.Label();
			this.textBoxPutanja = new System.Windows.Forms.TextBox();
			this.buttonSelectFolder = new System.Windows.Forms.Button();
			this.labelPutanja = new System.Windows.Forms.Label();
			this.labelServerNaziv = new System.Windows.Forms.Label();
			this.textBoxServerNaziv = new System.Windows.Forms.TextBox();
			this.textBoxServerAdresa = new System.Windows.Forms.TextBox();
			this.labelServerAdresa = new System.Windows.Forms.Label();
			this.textBoxMasterLozinka = new System.Windows.Forms.TextBox();
			this.labelMasterLozinka = new System.Windows.Forms.Label();
			this.checkBoxOptimizacija = new System.Windows.Forms.CheckBox();
			this.buttonStart = new System.Windows.Forms.Button();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.marqueeProgressBar = new System.Windows.Forms.ProgressBar();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFooter)).BeginInit();
			this.panelStatus.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureEdit
			// 
			this.pictureEdit.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureEdit.Location = new System.Drawing.Point(0, 58);
			this.pictureEdit.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.pictureEdit.Name = "pictureEdit";
			this.pictureEdit.Size = new System.Drawing.Size(1282, 510);
			this.pictureEdit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureEdit.TabIndex = 16;
			this.pictureEdit.TabStop = false;
			// 
			// labelTitle
			// 
			this.labelTitle.AutoSize = true;
			this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelTitle.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
			this.labelTitle.Location = new System.Drawing.Point(0, 0);
			this.labelTitle.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Padding = new System.Windows.Forms.Padding(8, 8, 8, 8);
			this.labelTitle.Size = new System.Drawing.Size(596, 58);
			this.labelTitle.TabIndex = 17;
			this.labelTitle.Text = "BRIRARIA - Instalacija / Nadogradnja";
			// 
			// labelFooter1
			// 
			this.labelFooter1.AutoSize = true;
			this.labelFooter1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.labelFooter1.Location = new System.Drawing.Point(24, 834);
			this.labelFooter1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.labelFooter1.Name = "labelFooter1";
			this.labelFooter1.Size = new System.Drawing.Size(413, 27);
			this.labelFooter1.TabIndex = 18;
			this.labelFooter1.Text = "BRIRARIA - Evidencija osnovnih sredstava";
			// 
			// labelFooter2
			// 
			this.labelFooter2.AutoSize = true;
			this.labelFooter2.Font = new System.Drawing.Font("Tahoma", 6.75F);
			this.labelFooter2.Location = new System.Drawing.Point(1000, 866);
			this.labelFooter2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.labelFooter2.Name = "labelFooter2";
			this.labelFooter2.Size = new System.Drawing.Size(192, 22);
			this.labelFooter2.TabIndex = 19;
			this.labelFooter2.Text = "www.vendor.example";
			// 
			// pictureBoxFooter
			// 
			this.pictureBoxFooter.Image = global::Briraria.Installer.Properties.Resources.briraria;
			this.pictureBoxFooter.Location = new System.Drawing.Point(1004, 798);
			this.pictureBoxFooter.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.pictureBoxFooter.Name = "pictureBoxFooter";
			this.pictureBoxFooter.Size = new System.Drawing.Size(200, 62);
			this.pictureBoxFooter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxFooter.TabIndex = 20;
			this.pictureBoxFooter.TabStop = false;
			// 
			// panelStatus
			// 
			this.panelStatus.BackColor = System.Drawing.SystemColors.ControlLight;
			this.panelStatus.Controls.Add(this.labelStatus);
			this.panelStatus.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelStatus.Location = new System.Drawing.Point(0, 568);
			this.panelStatus.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.panelStatus.Name = "panelStatus";
			this.panelStatus.Size = new System.Drawing.Size(1282, 52);
			this.panelStatus.TabIndex = 0;
			// 
			// labelStatus
			// 
			this.labelStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.labelStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.labelStatus.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelStatus.Location = new System.Drawing.Point(0, 14);
			this.labelStatus.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(1282, 38);
			this.labelStatus.TabIndex = 0;
			this.labelStatus.Text = " Podešavanja";
			// 
			// textBoxPutanja
			// 
			this.textBoxPutanja.Location = new System.Drawing.Point(296, 12);
			this.textBoxPutanja.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.textBoxPutanja.Name = "textBoxPutanja";
			this.textBoxPutanja.ReadOnly = true;
			this.textBoxPutanja.Size = new System.Drawing.Size(904, 34);
			this.textBoxPutanja.TabIndex = 21;
			// 
			// buttonSelectFolder
			// 
			this.buttonSelectFolder.Location = new System.Drawing.Point(1204, 10);
			this.buttonSelectFolder.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.buttonSelectFolder.Name = "buttonSelectFolder";
			this.buttonSelectFolder.Size = new System.Drawing.Size(66, 46);
			this.buttonSelectFolder.TabIndex = 22;
			this.buttonSelectFolder.Text = "···";
			this.buttonSelectFolder.UseVisualStyleBackColor = true;
			this.buttonSelectFolder.Click += new System.EventHandler(this.buttonSelectFolder_Click);
			// 
			// labelPutanja
			// 
			this.labelPutanja.AutoSize = true;
			this.labelPutanja.Location = new System.Drawing.Point(6, 20);
			this.labelPutanja.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.labelPutanja.Name = "labelPutanja";
			this.labelPutanja.Size = new System.Drawing.Size(225, 27);
			this.labelPutanja.TabIndex = 24;
			this.labelPutanja.Text = "Putanja za instalaciju:";
			// 
			// labelServerNaziv
			// 
			this.labelServerNaziv.AutoSize = true;
			this.labelServerNaziv.Location = new System.Drawing.Point(52, 72);
			this.labelServerNaziv.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.labelServerNaziv.Name = "labelServerNaziv";
			this.labelServerNaziv.Size = new System.Drawing.Size(153, 27);
			this.labelServerNaziv.TabIndex = 25;
			this.labelServerNaziv.Text = "Naziv servera:";
			// 
			// textBoxServerNaziv
			// 
			this.textBoxServerNaziv.Location = new System.Drawing.Point(296, 64);
			this.textBoxServerNaziv.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.textBoxServerNaziv.Name = "textBoxServerNaziv";
			this.textBoxServerNaziv.Size = new System.Drawing.Size(266, 34);
			this.textBoxServerNaziv.TabIndex = 26;
			this.textBoxServerNaziv.TextChanged += new System.EventHandler(this.textBoxServerNaziv_TextChanged);
			// 
			// textBoxServerAdresa
			// 
			this.textBoxServerAdresa.Location = new System.Drawing.Point(296, 120);
			this.textBoxServerAdresa.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.textBoxServerAdresa.Name = "textBoxServerAdresa";
			this.textBoxServerAdresa.Size = new System.Drawing.Size(266, 34);
			this.textBoxServerAdresa.TabIndex = 28;
			this.textBoxServerAdresa.TextChanged += new System.EventHandler(this.NazivAdresaLozinka_TextChanged);
			// 
			// labelServerAdresa
			// 
			this.labelServerAdresa.AutoSize = true;
			this.labelServerAdresa.Location = new System.Drawing.Point(52, 126);
			this.labelServerAdresa.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.labelServerAdresa.Name = "labelServerAdresa";
			this.labelServerAdresa.Size = new System.Drawing.Size(167, 27);
			this.labelServerAdresa.TabIndex = 27;
			this.labelServerAdresa.Text = "Adresa servera:";
			// 
			// textBoxMasterLozinka
			// 
			this.textBoxMasterLozinka.Location = new System.Drawing.Point(712, 66);
			this.textBoxMasterLozinka.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.textBoxMasterLozinka.Name = "textBoxMasterLozinka";
			this.textBoxMasterLozinka.Size = new System.Drawing.Size(266, 34);
			this.textBoxMasterLozinka.TabIndex = 30;
			this.textBoxMasterLozinka.UseSystemPasswordChar = true;
			this.textBoxMasterLozinka.TextChanged += new System.EventHandler(this.NazivAdresaLozinka_TextChanged);
			// 
			// labelMasterLozinka
			// 
			this.labelMasterLozinka.AutoSize = true;
			this.labelMasterLozinka.Location = new System.Drawing.Point(578, 72);
			this.labelMasterLozinka.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.labelMasterLozinka.Name = "labelMasterLozinka";
			this.labelMasterLozinka.Size = new System.Drawing.Size(93, 27);
			this.labelMasterLozinka.TabIndex = 29;
			this.labelMasterLozinka.Text = "Lozinka:";
			// 
			// checkBoxOptimizacija
			// 
			this.checkBoxOptimizacija.AutoSize = true;
			this.checkBoxOptimizacija.Location = new System.Drawing.Point(712, 124);
			this.checkBoxOptimizacija.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.checkBoxOptimizacija.Name = "checkBoxOptimizacija";
			this.checkBoxOptimizacija.Size = new System.Drawing.Size(162, 31);
			this.checkBoxOptimizacija.TabIndex = 31;
			this.checkBoxOptimizacija.Text = "Optimizacija";
			this.checkBoxOptimizacija.UseVisualStyleBackColor = true;
			this.checkBoxOptimizacija.CheckedChanged += new System.EventHandler(this.checkBoxOptimizacija_CheckedChanged);
			// 
			// buttonStart
			// 
			this.buttonStart.Location = new System.Drawing.Point(1028, 64);
			this.buttonStart.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.Size = new System.Drawing.Size(242, 46);
			this.buttonStart.TabIndex = 32;
			this.buttonStart.Text = "Start";
			this.buttonStart.UseVisualStyleBackColor = true;
			this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 78);
			this.progressBar.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(1258, 20);
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBar.TabIndex = 33;
			// 
			// marqueeProgressBar
			// 
			this.marqueeProgressBar.Location = new System.Drawing.Point(12, 78);
			this.marqueeProgressBar.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.marqueeProgressBar.Name = "marqueeProgressBar";
			this.marqueeProgressBar.Size = new System.Drawing.Size(1258, 20);
			this.marqueeProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.marqueeProgressBar.TabIndex = 34;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.labelPutanja);
			this.panel1.Controls.Add(this.marqueeProgressBar);
			this.panel1.Controls.Add(this.textBoxPutanja);
			this.panel1.Controls.Add(this.progressBar);
			this.panel1.Controls.Add(this.buttonSelectFolder);
			this.panel1.Controls.Add(this.buttonStart);
			this.panel1.Controls.Add(this.labelServerNaziv);
			this.panel1.Controls.Add(this.checkBoxOptimizacija);
			this.panel1.Controls.Add(this.textBoxServerNaziv);
			this.panel1.Controls.Add(this.textBoxMasterLozinka);
			this.panel1.Controls.Add(this.labelServerAdresa);
			this.panel1.Controls.Add(this.labelMasterLozinka);
			this.panel1.Controls.Add(this.textBoxServerAdresa);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 620);
			this.panel1.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1282, 178);
			this.panel1.TabIndex = 35;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.SystemColors.ControlLight;
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 798);
			this.panel2.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1282, 4);
			this.panel2.TabIndex = 36;
			// 
			// MainForm
			// 
			this.AcceptButton = this.buttonStart;
			this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(1282, 904);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.pictureBoxFooter);
			this.Controls.Add(this.labelFooter2);
			this.Controls.Add(this.labelFooter1);
			this.Controls.Add(this.panelStatus);
			this.Controls.Add(this.pictureEdit);
			this.Controls.Add(this.labelTitle);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.Text = "Čarobnjak | BRIRARIA - Evidencija osnovnih sredstava";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFooter)).EndInit();
			this.panelStatus.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private System.ComponentModel.BackgroundWorker backgroundWorker2;
		private System.Windows.Forms.PictureBox pictureEdit;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label labelFooter1;
		private System.Windows.Forms.Label labelFooter2;
		private System.Windows.Forms.PictureBox pictureBoxFooter;
		private System.Windows.Forms.Panel panelStatus;
		private System.Windows.Forms.Label labelStatus;
		private System.Windows.Forms.Label labelPutanja;
		private System.Windows.Forms.TextBox textBoxPutanja;
		private System.Windows.Forms.Button buttonSelectFolder;
		private System.Windows.Forms.Label labelServerNaziv;
		private System.Windows.Forms.TextBox textBoxServerNaziv;
		private System.Windows.Forms.TextBox textBoxServerAdresa;
		private System.Windows.Forms.Label labelServerAdresa;
		private System.Windows.Forms.TextBox textBoxMasterLozinka;
		private System.Windows.Forms.Label labelMasterLozinka;
		private System.Windows.Forms.CheckBox checkBoxOptimizacija;
		private System.Windows.Forms.Button buttonStart;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.ProgressBar marqueeProgressBar;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
	}
}
