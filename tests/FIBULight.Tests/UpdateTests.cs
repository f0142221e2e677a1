/*
 * Checks the self-update on start. A local HttpListener serves first an in-memory ZIP and then a
 * body that is not a ZIP, while Systeminformationen names a newer version and that download
 * address. Three more starts then download, unpack and launch the updater; show the unpack error
 * and carry on to Login; and finally remove the update files. The last start also writes its own
 * version over an older one and shows a reminder about the download path.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FIBU_Light;
using Xunit;
using static FIBULight.Tests.Testumgebung;

namespace FIBULight.Tests
{
    public class UpdateTests
    {
        [Fact]
        public void Start_lädt_die_neuere_Version_entpackt_sie_startet_den_Updater_und_räumt_beim_nächsten_Start_auf()
        {
            string ordner = Application.StartupPath;
            string neu = Path.Combine(ordner, "Update-Neu.txt");
            File.Delete(neu);
            byte[] zip;
            using (var puffer = new MemoryStream())
            {
                // The archive is disposed before ToArray, because ZipArchive only writes its
                // central directory on dispose.
                using (var archiv = new ZipArchive(puffer, ZipArchiveMode.Create))
                using (var schreiber = new StreamWriter(archiv.CreateEntry("Update-Neu.txt").Open()))
                    schreiber.Write("Version 1.1");
                zip = puffer.ToArray();
            }
            // Port 0 lets the system pick a free port. The listener is stopped right away so that
            // HttpListener can take that port.
            var belegt = new TcpListener(IPAddress.Loopback, 0);
            belegt.Start();
            int port = ((IPEndPoint)belegt.LocalEndpoint).Port;
            belegt.Stop();
            var server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            new Thread(() =>
            {
                // Each request is answered in turn, so the first download gets the ZIP and the
                // second gets the plain text.
                foreach (byte[] antwort in new[] { zip, Encoding.UTF8.GetBytes("kein ZIP") })
                {
                    var anfrage = server.GetContext();
                    anfrage.Response.OutputStream.Write(antwort, 0, antwort.Length);
                    anfrage.Response.Close();
                }
            }) { IsBackground = true }.Start();

            Datenbank("FIBU_Update");
            Programmstart();
            // 1.1 is newer than 1.0.0.0, though it has fewer digits
            Sql("UPDATE Systeminformationen SET Programmversion = N'1.1', DownloadUri = N'http://127.0.0.1:" + port + "/FIBULight.zip'");

            var update = Programmstart();

            // No main window with an active form appeared, because this start hands over to the
            // update.
            Assert.Null(update.Aktiv);
            Assert.True(File.Exists(Path.Combine(ordner, "TEMP_Update", "Update-Neu.txt")));
            // The updater runs as a separate process and copies the unpacked file next to the
            // program. The test waits up to 10 seconds for it.
            for (int i = 0; i < 100 && !File.Exists(neu); i++) Thread.Sleep(100);
            Assert.Equal("Version 1.1", File.ReadAllText(neu));

            // a download that does not unpack is shown, and the program starts as it is
            var kaputt = Programmstart();
            server.Stop();
            Assert.IsType<Login>(kaputt.Aktiv);
            // The error text comes from ZipArchive failing to find the central directory in the
            // text body; the start still reaches Login.
            Assert.Contains(kaputt.Meldungen, m => m.Contains("Central Directory"));

            // the next start removes the update files; an older version in the database gets this one and a reminder
            Sql("UPDATE Systeminformationen SET Programmversion = N'0.9.0.0'");
            var nächster = Programmstart();
            File.Delete(neu);

            Assert.False(Directory.Exists(Path.Combine(ordner, "TEMP_Update")));
            Assert.False(File.Exists(Path.Combine(ordner, "FIBULightUpdate.zip")));
            Assert.IsType<Login>(nächster.Aktiv);
            Assert.Contains(nächster.Meldungen, m => m.Contains("Download-Pfad"));
            Assert.Equal("1.0.0.0", Wert("SELECT Programmversion FROM Systeminformationen"));
        }
    }
}
