using System;
using System.Windows.Forms;

namespace Guncelleme
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] Deger)
        {
            // Default program name when no first argument is given.
            string pAd = "DernekProgram";
            bool otomatikIndir = false;

            // Argument 0 is the program name, argument 1 enables automatic download; empty values
            // keep the defaults.
            if (Deger.Length > 0)
            {
                if (Deger[0] != string.Empty)
                {
                    pAd = Deger[0];
                }

                if (Deger.Length > 1 && Deger[1] != string.Empty)
                {
                    // Convert.ToBoolean accepts only "true" or "false" in any case; other text
                    // such as "1" throws FormatException.
                    otomatikIndir = Convert.ToBoolean( Deger[1]);
                }

            }
            

            ////Mono'da arayüz iş parçacığının eşzamanlama bağlamı servis çağrısını zaman zaman kilitler.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain_Guncelleme(pAd, otomatikIndir));
            
        }
    }
}
