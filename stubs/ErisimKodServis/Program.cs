// Stand-in for the ErisimKod.svc web service: answers GetProgramGuncelleme as SOAP 1.1
// (as BasicHttpBinding asks it) from the records in Guncellemeler.txt beside it, and
// serves the files those records name. Started as: ErisimKodServis.exe [port]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace ErisimKodServis
{
    static class Program
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Tempuri = "http://tempuri.org/";
        static readonly XNamespace Sozlesme = "http://schemas.datacontract.org/2004/07/ErisimKod";
        static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        static readonly string Klasor = AppDomain.CurrentDomain.BaseDirectory;
        static string Adres;

        static void Main(string[] args)
        {
            Adres = "http://127.0.0.1:" + (args.Length > 0 ? args[0] : "8731") + "/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(Adres);
            listener.Start();
            Console.WriteLine("ErisimKod stand-in: " + Adres + "ErisimKod.svc");
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try
                {
                    if (ctx.Request.HttpMethod == "POST")
                    {
                        SoapCevapla(ctx);
                    }
                    else
                    {
                        DosyaGonder(ctx);
                    }
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    ctx.Response.StatusCode = 500;
                }
                ctx.Response.Close();
            }
        }

        // ProgramAd|Versiyon|KisaAciklama|setup file|extra setup file or -|details page
        static string[][] Kayitlar()
        {
            return File.ReadAllLines(Path.Combine(Klasor, "Guncellemeler.txt"), Encoding.UTF8)
                .Where(s => s.Trim() != string.Empty && !s.StartsWith("#"))
                .Select(s => s.Split('|'))
                .ToArray();
        }

        static void SoapCevapla(HttpListenerContext ctx)
        {
            XDocument istek = XDocument.Load(ctx.Request.InputStream);
            string programAd = istek.Descendants().First(e => e.Name.LocalName == "ProgramAd").Value;
            string[] kayit = Kayitlar().FirstOrDefault(k => k[0] == programAd);
            Console.WriteLine("GetProgramGuncelleme(" + programAd + "): " + (kayit == null ? "nil" : kayit[1]));

            XElement sonuc = new XElement(Tempuri + "GetProgramGuncellemeResult", new XAttribute(XNamespace.Xmlns + "i", Xsi));
            if (kayit == null)
            {
                sonuc.Add(new XAttribute(Xsi + "nil", "true"));
            }
            else
            {
                sonuc.Add(new XAttribute(XNamespace.Xmlns + "a", Sozlesme),
                    new XElement(Sozlesme + "AciklamaUrl", Adres + kayit[5]),
                    kayit[4] == "-" ? null : new XElement(Sozlesme + "EkGuncellemeLink", Adres + kayit[4]),
                    new XElement(Sozlesme + "GuncellemeLink", Adres + kayit[3]),
                    new XElement(Sozlesme + "KisaAciklama", kayit[2]),
                    new XElement(Sozlesme + "Versiyon", kayit[1]));
            }

            XDocument cevap = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap),
                new XElement(Soap + "Body", new XElement(Tempuri + "GetProgramGuncellemeResponse", sonuc))));
            byte[] veri = new UTF8Encoding(false).GetBytes(cevap.ToString(SaveOptions.DisableFormatting));
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = veri.Length;
            ctx.Response.OutputStream.Write(veri, 0, veri.Length);
        }

        static void DosyaGonder(HttpListenerContext ctx)
        {
            string ad = ctx.Request.Url.AbsolutePath.TrimStart('/');
            string dosya = Path.Combine(Klasor, ad);
            bool adlandi = Kayitlar().Any(k => k.Skip(3).Contains(ad));
            Console.WriteLine("GET /" + ad);
            if (!adlandi || !File.Exists(dosya))
            {
                ctx.Response.StatusCode = 404;
                return;
            }

            byte[] veri = File.ReadAllBytes(dosya);
            ctx.Response.ContentType = ad.EndsWith(".html") ? "text/html; charset=utf-8" : "application/octet-stream";
            ctx.Response.ContentLength64 = veri.Length;
            ctx.Response.OutputStream.Write(veri, 0, veri.Length);
        }
    }
}
