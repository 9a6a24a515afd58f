namespace Guncelleme
{
    partial class TryMsg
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
            this.LblMesaj = new System.Windows.Forms.Label();
            this.CmdTamam = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblMesaj
            // 
            this.LblMesaj.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.LblMesaj.Location = new System.Drawing.Point(12, 12);
            this.LblMesaj.Name = "LblMesaj";
            this.LblMesaj.Size = new System.Drawing.Size(310, 80);
            this.LblMesaj.TabIndex = 1;
            this.LblMesaj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CmdTamam
            // 
            this.CmdTamam.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CmdTamam.Location = new System.Drawing.Point(237, 100);
            this.CmdTamam.Name = "CmdTamam";
            this.CmdTamam.Size = new System.Drawing.Size(85, 27);
            this.CmdTamam.TabIndex = 0;
            this.CmdTamam.Text = "&Tamam";
            this.CmdTamam.UseVisualStyleBackColor = true;
            this.CmdTamam.Click += new System.EventHandler(this.CmdTamam_Click);
            // 
            // TryMsg
            // 
            this.AcceptButton = this.CmdTamam;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 136);
            this.Controls.Add(this.CmdTamam);
            this.Controls.Add(this.LblMesaj);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TryMsg";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Güncelleme - Torviro Yazılım Evi";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TryMsg_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label LblMesaj;
        private System.Windows.Forms.Button CmdTamam;
    }
}
