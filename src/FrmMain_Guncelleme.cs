/*
 * Fetches update details for one program from a web service, downloads its installer into memory,
 * saves it beside this executable, closes any running copy of the program and starts the
 * installer. The download starts either from timer1 right after the form opens, when automatic
 * download was requested, or from the install button; both paths go through Pb_Indir, which calls
 * downloadData and reads the shared downloadedData field it fills. An optional extra installer
 * follows the same steps. Everything runs on the UI thread and Application.DoEvents keeps the form
 * responsive, so the cancel button can set BlIptal mid-download. After an installer starts,
 * TimerSonGuncel polls each second until that installer's process is gone, then hides the form and
 * shows TryMsg.
 */
using System;
using System.IO;
using System.Net;
using System.Diagnostics;
using System.Windows.Forms;

using System.ServiceModel;
using System.ServiceModel.Channels;
using Guncelleme.ServiceReference1;

namespace Guncelleme
{
    public partial class FrmMain_Guncelleme : Form
    {
        /// <summary>
        /// Process name passed to GetProcessesByName when checking or killing the program, and the
        /// key sent to the update service.
        /// </summary>
        private string ProgramAd = string.Empty;
        /// <summary>
        /// Filled by downloadData and read right after by Pb_Indir; the extra download overwrites
        /// the main one.
        /// </summary>
        private byte[] downloadedData;
        private bool OtomatikIndir = false;
        /// <summary>
        /// Cached service answer; null means Pb_Indir asks the service again, and the error
        /// handlers reset it to null so the next attempt refetches.
        /// </summary>
        private clsGuncelleme GuncellemeItem;
        private string ServiceWebUrl = Properties.Settings.Default.ServiceWebUrl;
        /// <summary>
        /// Path of the last installer started; a non-empty value is what switches TimerSonGuncel
        /// on.
        /// </summary>
        private string GuncellemeDosya = string.Empty;
        /// <summary>
        /// Set by the close/cancel button; it stops the download loop and keeps saved installers
        /// from being started.
        /// </summary>
        private bool BlIptal = false;
        public FrmMain_Guncelleme(string _ProgramAd, bool _OtomatikIndir)
        {
            InitializeComponent();
            ProgramAd = _ProgramAd;
            OtomatikIndir = _OtomatikIndir;
        }

        /// <summary>
        /// Streams url into downloadedData in 1024-byte chunks while updating the bar and the KB
        /// label. It is reset to an empty array first, so a failure before the copy at 318 leaves
        /// length 0 and Pb_Indir skips saving.
        /// </summary>
        private void downloadData(string url)
        {
            progressBar1.Value = 0;
            downloadedData = new byte[0];
            try
            {
                Aciklama.Text = "Bağlantı Sağlanıyor...";
                CmdTamam.Text = "&İptal";
                Application.DoEvents();

                WebRequest webRequest = WebRequest.Create(url);
                WebResponse webResponse = webRequest.GetResponse();
                using (Stream responseStream = webResponse.GetResponseStream())
                {
                    byte[] buffer = new byte[1024];
                    // ContentLength is -1 when the server sends no length; clamping gives 0. Then
                    // Maximum is 0, the branch at 305 is skipped for every chunk, and neither the
                    // progress update nor the BlIptal check runs.
                    int maxLength = Math.Max((int)webResponse.ContentLength, 0);

                   
                    progressBar1.Maximum = maxLength;
                    lbProgress.Text = "0/" + maxLength.ToString();
                    
                    

                    Aciklama.Text = "Güncelleme Dosyaları Yükleniyor...";
                    Application.DoEvents();

                    
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        while (true)
                        {
                            int read = responseStream.Read(buffer, 0, buffer.Length);
                            if (read == 0)
                            {
                                progressBar1.Value = progressBar1.Maximum;
                                // Integer division in KB, e.g. 5000 bytes shows "4/4 KB".
                                lbProgress.Text = maxLength / 1024 + "/" + maxLength / 1024 + " KB";
                                Application.DoEvents();
                                break;
                            }

                            memoryStream.Write(buffer, 0, read);

                            // ProgressBar throws if Value exceeds Maximum, so a chunk that would
                            // pass it is not counted; with Maximum 2500 and Value 2048, a
                            // 1024-byte read (3072) is skipped.
                            if (progressBar1.Value + read <= progressBar1.Maximum)
                            {
                                progressBar1.Value += read;
                                lbProgress.Text = progressBar1.Value / 1024 + "/" + maxLength / 1024 + " KB";
                                progressBar1.Refresh();
                                Application.DoEvents();
                                // Breaking here keeps the partial data, which is still copied to
                                // downloadedData at 318.
                                if (BlIptal == true)
                                {
                                    break;
                                }
                            }
                        }

                        downloadedData = memoryStream.ToArray();
                        responseStream.Close();
                        memoryStream.Close();
                    }
                }
            }
            catch (Exception error)
            {
                 MessageBox.Show(error.Message, "Hata", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            Aciklama.Text = "Yükleniyor...";
        }

        /// <summary>
        /// Runs one full update: gets the update details if not cached, downloads and saves the
        /// main installer, then the optional extra one, and starts each unless cancelled.
        /// </summary>
        private void Pb_Indir()
        {
           try
            {
                if (GuncellemeItem==null)
                {
                    var basicHttpBinding = new BasicHttpBinding();
                    // Two-hour send timeout for the service call.
                    basicHttpBinding.SendTimeout = new TimeSpan(2, 0, 0);

                    ServiceReference1.ErisimKodClient client = new ServiceReference1.ErisimKodClient(basicHttpBinding, new EndpointAddress(ServiceWebUrl));
                    GuncellemeItem = client.GetProgramGuncelleme(ProgramAd);
                    client.Close();
                    // A null answer restores the idle state: bar hidden, button text "&Tamam" so
                    // closing needs no confirmation, install button enabled again.
                    if (GuncellemeItem == null)
                    {
                        Aciklama.Text = "Servis Bağlantı Hatası.!!!";
                        progressBar1.Visible = false;
                        lbProgress.Visible = false;
                        CmdTamam.Text = "&Tamam";
                        CmdYukle.Enabled = true;
                        return;
                    }
                }

                progressBar1.Visible = true;
                lbProgress.Visible = true;
                CmdYukle.Enabled = false;

                KisaAciklama.Text = GuncellemeItem.KisaAciklama;
                GuncellemeLink.Text = GuncellemeItem.GuncellemeLink;
                lblVersiyon.Text = "Yüklenen versiyon : " + GuncellemeItem.Versiyon;
                this.downloadData(GuncellemeItem.GuncellemeLink);

                if (downloadedData != null && downloadedData.Length > 0)
                {
                    string dosyaAdi = GuncellemeItem.GuncellemeLink;
                    if (dosyaAdi.EndsWith("/"))
                    {
                        dosyaAdi = dosyaAdi.Substring(0, dosyaAdi.Length - 1);
                    }
                    // The file name is the last URL segment after dropping one trailing slash,
                    // e.g. "h/a/setup.exe/" gives "setup.exe".
                    dosyaAdi = dosyaAdi.Substring(dosyaAdi.LastIndexOf('/') + 1);

                    // The dialog's FileName only holds the target path in the application folder;
                    // the shown code never opens the dialog.
                    saveDiag1.FileName = Application.StartupPath + "\\" + dosyaAdi;
                    string GuncellemeAdi = saveDiag1.FileName;

                    this.Text = "Dosya Kaydediliyor..";
                    Application.DoEvents();

                    // FileMode.Create replaces an installer left from an earlier run.
                    using (FileStream fStream = new FileStream(saveDiag1.FileName, FileMode.Create))
                    {
                        fStream.Write(downloadedData, 0, downloadedData.Length);
                        fStream.Close();
                    }


                    Aciklama.Text = "Güncelleme yükleniyor. Lütfen bekleyin.";
                    progressBar1.Value = 0;
                    CmdYukle.Enabled = true;
                    progressBar1.Visible = false;
                    lbProgress.Visible = false;

                    ////Çalışan program varsa kapatsın.
                    if (Pb_PrgAcikmi()==true)
                    {
                        // Kills every running process named ProgramAd before the installer is
                        // launched.
                        Pb_ExeKapat();      
                    }
                    

                    // After a cancel the file is saved but not run.
                    if (BlIptal==false)
                    {
                          Process.Start(GuncellemeAdi);
                          GuncellemeDosya = GuncellemeAdi;
                    }

                    // The extra installer is optional; null or empty skips it, otherwise it
                    // repeats the download, save, kill and start steps.
                    if ((GuncellemeItem.EkGuncellemeLink != null) && (GuncellemeItem.EkGuncellemeLink != string.Empty))
                    {
                        Aciklama.Text = "Ek güncellemeler yükleniyor...";
                        progressBar1.Value = 0;
                        this.downloadData(GuncellemeItem.EkGuncellemeLink);
                        if (downloadedData != null && downloadedData.Length > 0)
                        {
                            dosyaAdi = GuncellemeItem.EkGuncellemeLink;
                            if (dosyaAdi.EndsWith("/"))
                            {
                                dosyaAdi = dosyaAdi.Substring(0, dosyaAdi.Length - 1);
                            }
                            dosyaAdi = dosyaAdi.Substring(dosyaAdi.LastIndexOf('/') + 1);

                            saveDiag1.FileName = Application.StartupPath + "\\" + dosyaAdi;

                            this.Text = "Dosya Kaydediliyor..";
                            Application.DoEvents();

                            using (FileStream fStream1 = new FileStream(saveDiag1.FileName, FileMode.Create))
                            {
                                fStream1.Write(downloadedData, 0, downloadedData.Length);
                                fStream1.Close();
                            }


                            Aciklama.Text = "Güncelleme Yükleniyor. Lütfen Bekleyin.";

                            progressBar1.Value = 0;
                            CmdYukle.Enabled = true;
                            progressBar1.Visible = false;
                            lbProgress.Visible = false;

                            ////Çalışan program varsa kapatsın.
                            if (Pb_PrgAcikmi() == true)
                            {
                                Pb_ExeKapat();
                            }


                            if (BlIptal == false)
                            {
                                Process.Start(saveDiag1.FileName);
                                GuncellemeDosya = saveDiag1.FileName;
                            }
                        }
                    }


                }

                // The watch timer only starts if at least one installer was actually launched.
                TimerSonGuncel.Enabled = GuncellemeDosya != string.Empty;
            }
            catch (Exception error)
            {
                 // Cleared so a retry asks the service again instead of reusing a possibly bad
                 // answer.
                 GuncellemeItem = null;
                 MessageBox.Show(error.Message, "Hata", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The button text serves as state: "&amp;Tamam" exits at once, while any other text, such
        /// as the initial "&amp;Kapat" or "&amp;İptal" set by downloadData, asks for confirmation
        /// first.
        /// </summary>
        private void CmdTamam_Click(object sender, EventArgs e)
        {
         if (CmdTamam.Text =="&Tamam")
            {
            BlIptal = true;
            Application.Exit();
            }
            else
            {
                DialogResult DlgSonuc;
                DlgSonuc = MessageBox.Show("Güncellemeyi İptal Etmek İstiyormusunuz.?", "Soru Mesajı"
                 , MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (DlgSonuc == DialogResult.No)
                {
                    return;
                }
                else
                {
                    Aciklama.Text = "Güncelleme İptal Edildi.";
                    // The flag is set before exiting so a download loop still running inside
                    // DoEvents stops at its next check.
                    BlIptal = true;
                    Application.Exit();
                }
            }

        }

        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            this.Show();
        }

        private void FrmMain_Guncelleme_Load(object sender, EventArgs e)
        {   
        }

        /// <summary>
        /// GetProcessesByName takes the name without extension; every match is killed and any
        /// error, such as access denied, is ignored.
        /// </summary>
        private void Pb_ExeKapat()
        {
            try
            {
                Process[] ExeArray = Process.GetProcessesByName(ProgramAd);

                if (ExeArray.Length > 0)
                {
                    foreach (Process process in ExeArray)
                    {
                        process.Kill();
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Lookup failures count as not running.
        /// </summary>
        private bool Pb_PrgAcikmi()
        {
            try
            {
                Process[] ExeArray = Process.GetProcessesByName(ProgramAd);
                if (ExeArray.Length > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// If the program is running, the user is warned and it is killed three times over, each
        /// call killing whatever still matches; the download then starts either way.
        /// </summary>
        private void CmdYukle_Click(object sender, EventArgs e)
        {
            if (Pb_PrgAcikmi() == true)
            {
                MessageBox.Show("ÖNEMLİ UYARI.!!! Güncellemeyi indirmeden önce üyelik programını kapatın.", "Önemli Uyarı", System.Windows.Forms.MessageBoxButtons.OK
                    , System.Windows.Forms.MessageBoxIcon.Asterisk);

                try
                {
                    Pb_ExeKapat();
                    Pb_ExeKapat();
                    Pb_ExeKapat();
                }
                catch
                {

                }
            }

            Pb_Indir();
        }

        /// <summary>
        /// Derives the installer's process name by cutting the last four characters, e.g.
        /// "setup.exe" gives "setup", always from the main link even when the extra installer was
        /// started last.
        /// </summary>
        private void TimerSonGuncel_Tick(object sender, EventArgs e)
        {
            if (GuncellemeItem==null)
            {
                return;
            }

            try
            {
                string dosyaAdi = GuncellemeItem.GuncellemeLink;
                if (dosyaAdi.EndsWith("/"))
                {
                    dosyaAdi = dosyaAdi.Substring(0, dosyaAdi.Length - 1);
                }
                dosyaAdi = dosyaAdi.Substring(dosyaAdi.LastIndexOf('/') + 1);

                Process[] ExeArray;
                ExeArray = Process.GetProcessesByName(dosyaAdi.Substring(0, dosyaAdi.Length-4));
                // Once no such process remains, the form hides and the timer stops so TryMsg is
                // opened only once.
                if (ExeArray.Length == 0)
                {
                    this.Hide();
                    TimerSonGuncel.Enabled = false;
                    TryMsg frm = new TryMsg(this.ProgramAd, GuncellemeDosya);
                    frm.Goster(string.Empty);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the link label's text only when it is not empty.
        /// </summary>
        private void GuncellemeLink_Click(object sender, EventArgs e)
        {
            if (GuncellemeLink.Text==string.Empty)
            {
            }
            else
            {
                Pb_LinkAc(GuncellemeLink.Text);
            }
            
        }

        ////Mono, Linux'ta bağlantıyı Process.Start ile açamaz; adres xdg-open'a verilir.
        private void Pb_LinkAc(string Link)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // Quoting keeps a link with spaces as one argument to xdg-open.
                Process.Start("xdg-open", "\"" + Link + "\"");
            }
            else
            {
                Process.Start(Link);
            }
        }

        /// <summary>
        /// Always asks the service again, replacing the cached item, and opens its description URL.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            try
            {
                var basicHttpBinding = new BasicHttpBinding();
                basicHttpBinding.SendTimeout = new TimeSpan(2, 0, 0);

                ServiceReference1.ErisimKodClient client = new ServiceReference1.ErisimKodClient(basicHttpBinding, new EndpointAddress(ServiceWebUrl));
                GuncellemeItem = client.GetProgramGuncelleme(ProgramAd);
                client.Close();
                if (GuncellemeItem == null)
                {
                    Aciklama.Text = "Servis Bağlantı Hatası.!!!";
                }
                else 
                {
                    Pb_LinkAc(GuncellemeItem.AciklamaUrl);
                }
            }
            catch (Exception error)
            {
                 GuncellemeItem = null;
                 MessageBox.Show(error.Message, "Hata", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            
        }

        /// <summary>
        /// The designer enables this timer with a 1 ms interval, so it fires soon after the message
        /// loop starts; it is switched off first so the DoEvents calls inside Pb_Indir do not
        /// dispatch another tick and start a second download.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            timer1.Stop();
            if (OtomatikIndir == true)
            {
                // Both buttons are locked while the automatic download runs; only the close button
                // is unlocked afterwards, so the install button stays disabled unless Pb_Indir
                // re-enabled it.
                CmdYukle.Enabled = false;
                CmdTamam.Enabled = false;
                Pb_Indir();
                CmdYukle.Visible = true;
                CmdTamam.Enabled = true;
            }
        }

        
    }
}
