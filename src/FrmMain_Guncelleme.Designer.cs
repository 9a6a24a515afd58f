namespace Guncelleme
{
    partial class FrmMain_Guncelleme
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain_Guncelleme));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lbProgress = new System.Windows.Forms.Label();
            this.saveDiag1 = new System.Windows.Forms.SaveFileDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.GuncellemeLink = new System.Windows.Forms.Label();
            this.imgError = new System.Windows.Forms.PictureBox();
            this.Aciklama = new System.Windows.Forms.Label();
            this.KisaAciklama = new System.Windows.Forms.Label();
            this.lblVersiyon = new System.Windows.Forms.Label();
            this.CmdTamam = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.CmdYukle = new System.Windows.Forms.Button();
            this.TimerSonGuncel = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgError)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(8, 95);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(390, 24);
            this.progressBar1.TabIndex = 11;
            this.progressBar1.Visible = false;
            // 
            // lbProgress
            // 
            this.lbProgress.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lbProgress.Location = new System.Drawing.Point(8, 122);
            this.lbProgress.Name = "lbProgress";
            this.lbProgress.Size = new System.Drawing.Size(390, 17);
            this.lbProgress.TabIndex = 14;
            this.lbProgress.Text = "0/0";
            this.lbProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbProgress.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbProgress);
            this.groupBox1.Controls.Add(this.progressBar1);
            this.groupBox1.Controls.Add(this.GuncellemeLink);
            this.groupBox1.Controls.Add(this.imgError);
            this.groupBox1.Controls.Add(this.Aciklama);
            this.groupBox1.Controls.Add(this.KisaAciklama);
            this.groupBox1.Controls.Add(this.lblVersiyon);
            this.groupBox1.Location = new System.Drawing.Point(12, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(404, 198);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            // 
            // GuncellemeLink
            // 
            this.GuncellemeLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.GuncellemeLink.ForeColor = System.Drawing.Color.Blue;
            this.GuncellemeLink.Location = new System.Drawing.Point(8, 145);
            this.GuncellemeLink.Name = "GuncellemeLink";
            this.GuncellemeLink.Size = new System.Drawing.Size(391, 18);
            this.GuncellemeLink.TabIndex = 21;
            this.GuncellemeLink.UseCompatibleTextRendering = true;
            this.GuncellemeLink.Click += new System.EventHandler(this.GuncellemeLink_Click);
            // 
            // imgError
            // 
            this.imgError.Image = global::Guncelleme.Properties.Resources.uzgun;
            this.imgError.Location = new System.Drawing.Point(106, 20);
            this.imgError.Name = "imgError";
            this.imgError.Size = new System.Drawing.Size(184, 165);
            this.imgError.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgError.TabIndex = 17;
            this.imgError.TabStop = false;
            this.imgError.Visible = false;
            // 
            // Aciklama
            // 
            this.Aciklama.AutoSize = true;
            this.Aciklama.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Aciklama.Location = new System.Drawing.Point(7, 14);
            this.Aciklama.Name = "Aciklama";
            this.Aciklama.Size = new System.Drawing.Size(309, 16);
            this.Aciklama.TabIndex = 15;
            this.Aciklama.Text = "Torviro Yazılım Evi - Program Güncellemesi...";
            // 
            // KisaAciklama
            // 
            this.KisaAciklama.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.KisaAciklama.ForeColor = System.Drawing.Color.Black;
            this.KisaAciklama.Location = new System.Drawing.Point(8, 36);
            this.KisaAciklama.Name = "KisaAciklama";
            this.KisaAciklama.Size = new System.Drawing.Size(391, 53);
            this.KisaAciklama.TabIndex = 20;
            this.KisaAciklama.Text = "Program güncellemelerimiz devamlı yapılmaktadır. Güncelleme mesajını aldığınız za" +
                "man güncellemeyi mutlaka yükleyin. \"Yükle\" butonuna tıklayarak yükleyebilirsiniz" +
                ".";
            this.KisaAciklama.UseCompatibleTextRendering = true;
            // 
            // lblVersiyon
            // 
            this.lblVersiyon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblVersiyon.ForeColor = System.Drawing.Color.Red;
            this.lblVersiyon.Location = new System.Drawing.Point(8, 163);
            this.lblVersiyon.Name = "lblVersiyon";
            this.lblVersiyon.Size = new System.Drawing.Size(391, 28);
            this.lblVersiyon.TabIndex = 22;
            this.lblVersiyon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVersiyon.UseCompatibleTextRendering = true;
            // 
            // CmdTamam
            // 
            this.CmdTamam.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CmdTamam.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.CmdTamam.Location = new System.Drawing.Point(331, 215);
            this.CmdTamam.Name = "CmdTamam";
            this.CmdTamam.Size = new System.Drawing.Size(85, 27);
            this.CmdTamam.TabIndex = 1;
            this.CmdTamam.Text = "&Kapat";
            this.CmdTamam.UseVisualStyleBackColor = true;
            this.CmdTamam.Click += new System.EventHandler(this.CmdTamam_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // CmdYukle
            // 
            this.CmdYukle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CmdYukle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.CmdYukle.Location = new System.Drawing.Point(242, 215);
            this.CmdYukle.Name = "CmdYukle";
            this.CmdYukle.Size = new System.Drawing.Size(85, 27);
            this.CmdYukle.TabIndex = 0;
            this.CmdYukle.Text = "&Yükle";
            this.CmdYukle.UseVisualStyleBackColor = true;
            this.CmdYukle.Click += new System.EventHandler(this.CmdYukle_Click);
            // 
            // TimerSonGuncel
            // 
            this.TimerSonGuncel.Interval = 1000;
            this.TimerSonGuncel.Tick += new System.EventHandler(this.TimerSonGuncel_Tick);
            // 
            // label1
            // 
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(14, 218);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(136, 16);
            this.label1.TabIndex = 22;
            this.label1.Text = "Detaylı bilgi için Tıklayın.!";
            this.label1.UseCompatibleTextRendering = true;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // FrmMain_Guncelleme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 251);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CmdYukle);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.CmdTamam);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain_Guncelleme";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Güncelleme - Torviro Yazılım Evi";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmMain_Guncelleme_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgError)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lbProgress;
        private System.Windows.Forms.SaveFileDialog saveDiag1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label Aciklama;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button CmdTamam;
        private System.Windows.Forms.PictureBox imgError;
        private System.Windows.Forms.Button CmdYukle;
        private System.Windows.Forms.Label KisaAciklama;
        private System.Windows.Forms.Timer TimerSonGuncel;
        private System.Windows.Forms.Label GuncellemeLink;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblVersiyon;
    }
}
