/*
 * Runs the update form and its message window against a local HTTP service process and checks what
 * they show, download and launch. A Servis fixture is created once for the class. It picks a free
 * port, starts the service on it, redirects the ServiceWebUrl setting there and puts a recording
 * xdg-open on PATH; its Dispose kills the process and deletes the temp folder and downloaded
 * files. Each test gets a fresh GuncellemeTests instance whose constructor clears both logs and
 * whose Dispose disposes every open form. Private fields and click handlers are reached by
 * reflection, and waits pump the message loop with Application.DoEvents on the test thread.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Guncelleme.Tests
{
    // Starts the ErisimKod stand-in on a free local port, points ServiceWebUrl at it, puts a
    // recording xdg-open first on PATH, where the program hands a URL under Mono, and turns off
    // the synchronization context's auto-install as Program.Main does.
    public class Servis : IDisposable
    {
        /// <summary>
        /// Base URL ending in a slash; tests append ErisimKod.svc or a file name to it.
        /// </summary>
        public readonly string Adres;
        public readonly string AcilanLog;
        readonly Process islem;

        public Servis()
        {
            // Binding port 0 lets the OS choose a free loopback port, and the listener is stopped
            // at once so the service process can bind that port.
            TcpListener bos = new TcpListener(IPAddress.Loopback, 0);
            bos.Start();
            int port = ((IPEndPoint)bos.LocalEndpoint).Port;
            bos.Stop();
            Adres = "http://127.0.0.1:" + port + "/";
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/ErisimKodServis/bin/Debug/net48/ErisimKodServis.exe"));
            // Runs the service under mono with the port as its argument; output is redirected so
            // its start-up line can be read.
            islem = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
            // The service prints this line only after its HttpListener has started, so waiting for
            // it keeps the first request from arriving too early.
            islem.StandardOutput.ReadLine();

            // Settings is reached through reflection and its Default instance. The ServiceWebUrl
            // change stays in memory, as Save is never called.
            SettingsBase ayarlar = (SettingsBase)typeof(FrmMain_Guncelleme).Assembly.GetType("Guncelleme.Properties.Settings").GetProperty("Default").GetValue(null);
            ayarlar["ServiceWebUrl"] = Adres + "ErisimKod.svc";

            string klasor = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "xdg-" + Guid.NewGuid().ToString("N"))).FullName;
            AcilanLog = Path.Combine(klasor, "acilan.log");
            string xdg = Path.Combine(klasor, "xdg-open");
            // The script appends its first argument, the URL being opened, to acilan.log. chmod
            // makes it runnable, and prepending the folder to PATH puts it ahead of any other
            // xdg-open.
            File.WriteAllText(xdg, "#!/bin/sh\necho \"$1\" >> \"" + AcilanLog + "\"\n");
            Process.Start("chmod", "+x " + xdg).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", klasor + ":" + Environment.GetEnvironmentVariable("PATH"));
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        public void Dispose()
        {
            islem.Kill();
            Directory.Delete(Path.GetDirectoryName(AcilanLog), true);
            // Removes the setup files downloaded into the application folder and the log the setup
            // program writes; File.Delete does nothing for a file that is absent.
            foreach (string ad in new[] { "Kurulum.exe", "EkKurulum.exe", "Kurulum.log" })
            {
                File.Delete(Path.Combine(Application.StartupPath, ad));
            }
        }
    }

    /// <summary>
    /// xUnit creates one Servis for all tests here but a new instance of this class per test, so
    /// the constructor clears the logs before every test.
    /// </summary>
    public class GuncellemeTests : IClassFixture<Servis>, IDisposable
    {
        readonly Servis servis;
        readonly string log = Path.Combine(Application.StartupPath, "Kurulum.log");

        public GuncellemeTests(Servis _servis)
        {
            servis = _servis;
            File.Delete(log);
            File.Delete(servis.AcilanLog);
        }

        public void Dispose()
        {
            // ToArray copies the list first, since disposing a form removes it from OpenForms
            // while it is being walked.
            foreach (Form frm in Application.OpenForms.Cast<Form>().ToArray())
            {
                frm.Dispose();
            }
        }

        static T Alan<T>(object nesne, string ad)
        {
            // Reads a private instance field by name; a wrong name makes GetField return null and
            // the call throws.
            return (T)nesne.GetType().GetField(ad, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(nesne);
        }

        static void Tikla(object nesne, string ad)
        {
            // Calls a private event handler with a null sender and EventArgs.Empty, as a click
            // would, without needing the window on screen.
            nesne.GetType().GetMethod(ad, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(nesne, new object[] { null, EventArgs.Empty });
        }

        static bool Bekle(Func<bool> kosul)
        {
            Stopwatch sure = Stopwatch.StartNew();
            // Polls for up to 30 seconds, running DoEvents so timers and events on this thread
            // progress. The last check is returned, so a condition met right at the deadline still
            // counts.
            while (!kosul() && sure.Elapsed.TotalSeconds < 30)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return kosul();
        }

        // Runs the step while closing the "Hata" message box it shows; tells whether one showed.
        static bool HataKutusu(Action adim)
        {
            bool goruldu = false;
            // A Forms timer ticks from this thread's message loop, so it fires while the step is
            // inside the message box's modal loop; closing the box lets the step return.
            System.Windows.Forms.Timer zaman = new System.Windows.Forms.Timer { Interval = 100 };
            zaman.Tick += (s, e) =>
            {
                Form kutu = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Hata");
                if (kutu != null)
                {
                    goruldu = true;
                    kutu.Close();
                }
            };
            zaman.Start();
            adim();
            // The timer is gone once the step returns, so a box shown later is not seen.
            zaman.Dispose();
            return goruldu;
        }

        string[] Kurulanlar()
        {
            // Sorted so the order in which the setup programs finish does not matter; a missing
            // log gives an empty array.
            return File.Exists(log) ? File.ReadAllLines(log).OrderBy(s => s).ToArray() : new string[0];
        }

        static FrmMain_Guncelleme Ac(string programAd, bool otomatikIndir)
        {
            FrmMain_Guncelleme frm = new FrmMain_Guncelleme(programAd, otomatikIndir);
            frm.Show();
            // Lets the messages queued by Show, such as Load, run before the test goes on.
            Application.DoEvents();
            return frm;
        }

        [Fact]
        public void Baslangic_PencereVerilenProgramIcinAcilir()
        {
            // Runs the program's entry point with one argument on its own thread, which runs its
            // own message loop. The form is then closed through Invoke on that thread, and Join
            // waits for Main to return.
            Thread ui = new Thread(() => typeof(FrmMain_Guncelleme).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "DenemeProgram" } }));
            ui.Start();
            Assert.True(Bekle(() => Application.OpenForms.Count > 0 && Application.OpenForms[0].Visible));
            FrmMain_Guncelleme frm = (FrmMain_Guncelleme)Application.OpenForms[0];

            Assert.Equal("DenemeProgram", Alan<string>(frm, "ProgramAd"));
            Assert.False(Alan<bool>(frm, "OtomatikIndir"));
            Assert.NotNull(frm.Icon);
            Assert.Equal("&Yükle", Alan<Button>(frm, "CmdYukle").Text);
            frm.Invoke(new Action(frm.Close));
            Assert.True(ui.Join(10000));
        }

        [Fact]
        public void Yukle_KurulumuVeEkGuncellemeyiKaydederVeBirerKezBaslatir()
        {
            FrmMain_Guncelleme frm = Ac("DernekProgram", false);
            // A details click while the service is unreachable shows "Hata"; Yükle then asks the service again.
            FieldInfo servisUrl = typeof(FrmMain_Guncelleme).GetField("ServiceWebUrl", BindingFlags.Instance | BindingFlags.NonPublic);
            servisUrl.SetValue(frm, "http://127.0.0.1:1/ErisimKod.svc");
            Assert.True(HataKutusu(() => Tikla(frm, "label1_Click")));
            servisUrl.SetValue(frm, servis.Adres + "ErisimKod.svc");
            Assert.False(HataKutusu(() => Tikla(frm, "CmdYukle_Click")));

            Assert.Equal("Yüklenen versiyon : 2.4.1", Alan<Label>(frm, "lblVersiyon").Text);
            Assert.Equal(servis.Adres + "Kurulum.exe", Alan<Label>(frm, "GuncellemeLink").Text);
            Assert.StartsWith("Aidat takibi", Alan<Label>(frm, "KisaAciklama").Text);
            long boy = new FileInfo(Path.Combine(Application.StartupPath, "EkKurulum.exe")).Length;
            // Both numbers are the byte count divided by 1024 with integer division, e.g. 5000
            // bytes gives 4/4 KB.
            Assert.Equal(boy / 1024 + "/" + boy / 1024 + " KB", Alan<Label>(frm, "lbProgress").Text);
            Assert.True(Bekle(() => Kurulanlar().Length >= 2));
            // After the two expected lines appear, the pause gives a repeated start time to add a
            // third line before the exact comparison.
            Thread.Sleep(500);
            Assert.Equal(new[] { "EkKurulum.exe", "Kurulum.exe" }, Kurulanlar());
        }

        [Fact]
        public void OtomatikIndir_TiklamadanYukler_SonraTryMsgProgramiKapatir()
        {
            FrmMain_Guncelleme frm = Ac("DernekProgram", true);

            Assert.True(Bekle(() => Application.OpenForms.OfType<TryMsg>().Any()));
            Assert.Equal("Yüklenen versiyon : 2.4.1", Alan<Label>(frm, "lblVersiyon").Text);
            Assert.Contains("Kurulum.exe", Kurulanlar());
            Assert.False(frm.Visible);
            TryMsg msg = Application.OpenForms.OfType<TryMsg>().Single();
            Assert.StartsWith("DernekProgram güncellemesi tamamlandı.", Alan<Label>(msg, "LblMesaj").Text);

            Tikla(msg, "CmdTamam_Click");
            // TryMsg's FormClosed calls Application.Exit, which closes every open form, the hidden
            // update window included.
            Assert.True(Bekle(() => Application.OpenForms.Count == 0));
        }

        [Fact]
        public void GuncellemesiOlmayanProgram_ServisHatasiVeTamamKapatir()
        {
            FrmMain_Guncelleme frm = Ac("YokProgram", false);
            Tikla(frm, "CmdYukle_Click");

            Assert.Equal("Servis Bağlantı Hatası.!!!", Alan<Label>(frm, "Aciklama").Text);
            Assert.Equal("&Tamam", Alan<Button>(frm, "CmdTamam").Text);
            Assert.True(Alan<Button>(frm, "CmdYukle").Enabled);
            Assert.False(Alan<System.Windows.Forms.Timer>(frm, "TimerSonGuncel").Enabled);

            // A setup file that can't be downloaded shows "Hata" and no closing message follows.
            FrmMain_Guncelleme eksik = Ac("EksikProgram", false);
            Assert.True(HataKutusu(() => Tikla(eksik, "CmdYukle_Click")));
            Assert.False(Alan<System.Windows.Forms.Timer>(eksik, "TimerSonGuncel").Enabled);

            // Tamam on the first form is expected to close every open form, the second window
            // included.
            Tikla(frm, "CmdTamam_Click");
            Assert.True(Bekle(() => Application.OpenForms.Count == 0));
        }

        [Fact]
        public void Baglantilar_AciklamaUrlVeIndirmeBaglantisiniAcar()
        {
            FrmMain_Guncelleme yok = Ac("YokProgram", false);
            Tikla(yok, "label1_Click");
            Assert.Equal("Servis Bağlantı Hatası.!!!", Alan<Label>(yok, "Aciklama").Text);

            FrmMain_Guncelleme frm = Ac("DernekProgram", false);
            // This first link click must open nothing: the log checked at the end holds only the
            // details page and then the setup URL.
            Tikla(frm, "GuncellemeLink_Click");
            Tikla(frm, "label1_Click");
            Assert.True(Bekle(() => File.Exists(servis.AcilanLog)));
            // The link label is set by hand to the setup URL, which the next click is expected to
            // open.
            Alan<Label>(frm, "GuncellemeLink").Text = servis.Adres + "Kurulum.exe";
            Tikla(frm, "GuncellemeLink_Click");
            Assert.True(Bekle(() => File.ReadAllLines(servis.AcilanLog).Length == 2));
            Assert.Equal(new[] { servis.Adres + "DernekProgram.html", servis.Adres + "Kurulum.exe" }, File.ReadAllLines(servis.AcilanLog));
        }
    }
}
