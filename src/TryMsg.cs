/*
 * Shows the end-of-update message and ends the application. Goster builds a default text from the
 * stored program name and file path when given an empty string, then shows the form without
 * blocking. Closing the form by any means calls Application.Exit.
 */
using System;
using System.Windows.Forms;

namespace Guncelleme
{
    public partial class TryMsg : Form
    {
        private string ProgramAd = string.Empty;
        private string GuncellemeDosya = string.Empty;
        public TryMsg(string _ProgramAd, string _GuncellemeDosya)
        {
            InitializeComponent();
            ProgramAd = _ProgramAd;
            GuncellemeDosya = _GuncellemeDosya;
        }

        public void Goster(string Mesaj)
        {
            if (Mesaj == string.Empty)
            {
                Mesaj = ProgramAd + " güncellemesi tamamlandı.";
                if (GuncellemeDosya != string.Empty)
                {
                    // Keeps only the name after the last backslash, e.g. C:\Temp\Kurulum.exe shows
                    // as Kurulum.exe.
                    Mesaj += "\n\nYüklenen dosya : " + GuncellemeDosya.Substring(GuncellemeDosya.LastIndexOf('\\') + 1);
                }
            }

            LblMesaj.Text = Mesaj;
            this.Show();
        }

        private void CmdTamam_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        ////Ana pencere gizli olduğundan program burada kapanır.
        private void TryMsg_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
    }
}
