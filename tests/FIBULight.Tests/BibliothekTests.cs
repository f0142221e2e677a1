/*
 * Exercises the library's file-based services without a database: the config file, the encryption
 * class, the licence check and the feed reader. Every file lives in the application start-up
 * folder. The constructor and Dispose both delete the two licence files, so each licence test
 * starts with none and the demo licence is written afresh. The licence tests first call
 * DoLizenzCheck once so that a licence file exists, then alter or replace it before checking
 * again. The feed test serves one response from a local HttpListener on a port from FreierPort,
 * then checks the fallback entry for an unreachable port and a malformed address.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using calneTor;
using Xunit;
using static FIBULight.Tests.Testumgebung;

namespace FIBULight.Tests
{
    /// <summary>Library jobs without a database: config.xml, encryption, licence check, RSS feed.</summary>
    public class BibliothekTests : IDisposable
    {
        /// <summary>
        /// Produkt and Version are the pair the demo licence is written for; the refusal cases
        /// change one of them in the second check to make it fail.
        /// </summary>
        const string Produkt = "FIBU Light", Version = "1.0.0.0";

        /// <summary>
        /// Every path is resolved against the start-up folder, where DoLizenzCheck writes its
        /// files, as the existence checks below show.
        /// </summary>
        static string Datei(string Name) => Path.Combine(Application.StartupPath, Name);

        // Every test starts and ends without licence files.
        public BibliothekTests() => Dispose();

        /// <summary>
        /// File.Delete does not throw for a missing file, so Dispose can run from the constructor
        /// before any licence file exists.
        /// </summary>
        public void Dispose()
        {
            File.Delete(Datei("Lizenz.xml"));
            File.Delete(Datei("save.evtador"));
        }

        [Fact]
        public void Config_wird_beim_ersten_Lesen_mit_Standardwerten_erzeugt()
        {
            // Deleting config.xml makes the first read create it. With server, database, user and
            // password all empty, Config_Werte_vorhanden reports false. The timeout defaults to 30
            // and the audit limit to 10000.
            File.Delete(Datei("config.xml"));
            var config = new calneTor_Config();
            Assert.False(config.Config_Werte_vorhanden());
            Assert.True(File.Exists(Datei("config.xml")));
            Assert.Equal(new[] { "", "", "", "" },
                new[] { config.Server_auslesen(), config.Datenbank_auslesen(), config.Benutzer_auslesen(), config.Passwort_auslesen() });
            Assert.Equal(30, config.Abfragetimeout_auslesen());
            Assert.Equal(10000, config.SQLAudit_auslesen());
        }

        [Fact]
        public void Config_speichern_und_auslesen_mit_verschlüsseltem_Passwort()
        {
            var config = new calneTor_Config();
            // The server value carries a port after a comma and the password has a non-ASCII
            // letter and punctuation, so the round trip checks that both survive writing and
            // reading; 45 and 500 come back as integers.
            config.Config_speichern("127.0.0.1,1433", "FIBU", "sa", "Gehéim!1", 45, 500);
            Assert.Equal(new[] { "127.0.0.1,1433", "FIBU", "sa", "Gehéim!1" },
                new[] { config.Server_auslesen(), config.Datenbank_auslesen(), config.Benutzer_auslesen(), config.Passwort_auslesen() });
            Assert.Equal(45, config.Abfragetimeout_auslesen());
            Assert.Equal(500, config.SQLAudit_auslesen());
            Assert.True(config.Config_Werte_vorhanden());
            // Reading the raw XML element shows the password is stored in transformed form: not
            // empty, and without the plain text.
            string gespeichert = XDocument.Load(Datei("config.xml")).Root.Element("SystemSQLPW").Value;
            Assert.NotEqual("", gespeichert);
            Assert.DoesNotContain("Gehéim", gespeichert);

            // An empty password is stored encrypted, but still counts as missing.
            config.Config_speichern("127.0.0.1,1433", "FIBU", "sa", "", 45, 500);
            Assert.False(config.Config_Werte_vorhanden());
        }

        [Fact]
        public void Schlüsselung_entschlüsselt_was_sie_verschlüsselt_hat()
        {
            var schlüssel = new calneTor_Schlüsselung();
            // The sample mixes umlauts, sharp s and the euro sign, so the round trip covers
            // characters outside ASCII.
            string verschlüsselt = schlüssel.verschlüsseln("Kennwort äöü ß €");
            Assert.NotEqual("Kennwort äöü ß €", verschlüsselt);
            Assert.Equal("Kennwort äöü ß €", schlüssel.entschlüsseln(verschlüsselt));
        }

        [Fact]
        public void Lizenzcheck_erzeugt_im_leeren_Ordner_die_Demolizenz_und_gibt_frei()
        {
            var lizenz = new calneTor_Lizenzcheck();
            bool frei = false;
            // In an empty folder DoLizenzCheck writes both Lizenz.xml and save.evtador, returns
            // true and shows no message. The demo licence unlocks none of the six modules and ends
            // thirty days from today, compared by date only.
            var meldungen = Meldungen(() => frei = lizenz.DoLizenzCheck(Produkt, Version));
            Assert.True(frei);
            Assert.True(File.Exists(Datei("Lizenz.xml")) && File.Exists(Datei("save.evtador")));
            Assert.Equal(new[] { 0, 0, 0, 0, 0, 0 }, new[] { lizenz.Lizenziertes_UniversumFIBU(), lizenz.Lizenziertes_UniversumFAKT(),
                lizenz.Lizenziertes_UniversumANBU(), lizenz.Lizenziertes_UniversumKORE(), lizenz.Lizenziertes_UniversumPROD(), lizenz.Lizenziertes_UniversumLOHN() });
            Assert.Equal("", string.Join(" | ", meldungen));
            Assert.Equal(DateTime.Today.AddDays(30), lizenz.Gueltig_Bis().Date);
            // A second check against the files just written must also pass silently, so the check
            // accepts the licence it wrote itself.
            Assert.Equal("", string.Join(" | ", Meldungen(() => frei = lizenz.DoLizenzCheck(Produkt, Version))));
            Assert.True(frei);
        }

        [Fact]
        public void Lizenzangaben_werden_aus_der_Datei_gelesen()
        {
            // An expired licence (refused by the check), only to read its values.
            new calneTor_LizenzErstellung().LIZENZ_ERZEUGEN(Version, 7, Produkt, "Prüfer", new DateTime(2020, 1, 1).ToString("dd/MM/yyyy"),
                12, 3, Datei("Lizenz.xml"), true, false, true, true, false, true);
            // LIZENZ_ERZEUGEN got the six module flags true, false, true, true, false, true, a
            // user count of 12 and a client count of 3. The getters return them as 1 and 0 in the
            // order FIBU, FAKT, ANBU, KORE, PROD, LOHN, and no DoLizenzCheck is needed before
            // reading them.
            var lizenz = new calneTor_Lizenzcheck();
            Assert.Equal(new[] { 1, 0, 1, 1, 0, 1 }, new[] { lizenz.Lizenziertes_UniversumFIBU(), lizenz.Lizenziertes_UniversumFAKT(),
                lizenz.Lizenziertes_UniversumANBU(), lizenz.Lizenziertes_UniversumKORE(), lizenz.Lizenziertes_UniversumPROD(), lizenz.Lizenziertes_UniversumLOHN() });
            Assert.Equal(12, lizenz.Lizenzierte_Benutzeranzahl());
            Assert.Equal(3, lizenz.Lizenzierte_Mandantenanzahl());
            Assert.Equal(new DateTime(2020, 1, 1), lizenz.Gueltig_Bis().Date);
        }

        /// <summary>
        /// Each case sets up one faulty state and expects DoLizenzCheck to return false. The last
        /// parameter only has to appear somewhere in the messages joined by " | ".
        /// </summary>
        [Theory]
        [InlineData("manipuliert", Version, Produkt, "manipuliert")]
        [InlineData("abgelaufen", Version, Produkt, "nicht mehr gültig")]
        [InlineData("Demolizenz", "2.0.0.0", Produkt, "stimmt nicht mit der Produktversion")]
        [InlineData("Demolizenz", Version, "FIBU Pro", "nicht für dieses Produkt")]
        [InlineData("ohne Lizenz.xml", Version, Produkt, "Es existiert keine Lizenz")]
        [InlineData("beschädigt", Version, Produkt, "Fehler")]
        public void Lizenzcheck_verweigert(string Fall, string Prüfversion, string Prüfprodukt, string Meldung)
        {
            var lizenz = new calneTor_Lizenzcheck();
            // This first check writes a valid demo licence, which the cases then alter. For the
            // version and product cases the file stays intact and only the arguments of the second
            // check differ.
            Meldungen(() => lizenz.DoLizenzCheck(Produkt, Version));
            string datei = Datei("Lizenz.xml");
            if (Fall == "manipuliert")
                File.WriteAllText(datei, File.ReadAllText(datei).Replace("30 Tage Demolizenz", "Musterfirma GmbH"));
            if (Fall == "abgelaufen")
                new calneTor_LizenzErstellung().LIZENZ_ERZEUGEN(Version, 1, Produkt, "30 Tage Demolizenz", new DateTime(2020, 1, 1).ToString("dd/MM/yyyy"),
                    100, 100, datei, false, false, false, false, false, false);
            if (Fall == "ohne Lizenz.xml")
                File.Delete(datei);
            if (Fall == "beschädigt")
                File.WriteAllText(datei, "kein XML");

            // frei starts true, so the assertion only passes when the check itself returns false.
            bool frei = true;
            var meldungen = Meldungen(() => frei = lizenz.DoLizenzCheck(Prüfprodukt, Prüfversion));
            Assert.False(frei, string.Join(" | ", meldungen));
            Assert.Contains(Meldung, string.Join(" | ", meldungen));
        }

        [Fact]
        public void RSS_Feed_liefert_die_Einträge_und_ohne_Verbindung_den_Hinweis()
        {
            // FreierPort picks the port and releases it again, so HttpListener can bind it.
            int port = FreierPort();
            var server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            // The background task answers exactly one request with a two-item RSS document and
            // then closes the response.
            Task.Run(() =>
            {
                var ctx = server.GetContext();
                byte[] rss = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><rss version=\"2.0\"><channel><title>EVTADOR</title>" +
                    "<link>http://127.0.0.1/</link><description>News</description>" +
                    "<item><title>Neue Version</title><link>http://127.0.0.1/1</link><description>FIBU Light 1.1</description><pubDate>Mon, 14 Dec 2026 08:00:00 GMT</pubDate></item>" +
                    "<item><title>Wartung</title><link>http://127.0.0.1/2</link><description>Server am Sonntag</description><pubDate>Tue, 15 Dec 2026 09:30:00 GMT</pubDate></item>" +
                    "</channel></rss>");
                ctx.Response.ContentType = "application/rss+xml";
                ctx.Response.OutputStream.Write(rss, 0, rss.Length);
                ctx.Response.Close();
            });
            try
            {
                // The listener does not check the /feed path; it answers any path under its
                // prefix.
                var einträge = new calneTor_RSSManager().ReadFeed("http://127.0.0.1:" + port + "/feed");
                // Each entry is flattened to title, link, description and date, so field order is
                // compared in one assertion. The date must come back as the unchanged text from
                // the feed.
                Assert.Equal(new[] { "Neue Version|http://127.0.0.1/1|FIBU Light 1.1|Mon, 14 Dec 2026 08:00:00 GMT",
                                     "Wartung|http://127.0.0.1/2|Server am Sonntag|Tue, 15 Dec 2026 09:30:00 GMT" },
                    einträge.Select(e => e.Title + "|" + e.Link + "|" + e.Description + "|" + e.PublishDate));
            }
            finally { server.Close(); }

            // A freshly found port has no listener, and "keine Adresse" is not a URL. In both
            // cases ReadFeed returns exactly one entry with the offline notice as its title
            // instead of throwing.
            foreach (string url in new[] { "http://127.0.0.1:" + FreierPort() + "/feed", "keine Adresse" })
                Assert.Equal("Keine Internetverbindung", Assert.Single(new calneTor_RSSManager().ReadFeed(url)).Title);
        }

        static int FreierPort()
        {
            // Binding to port 0 lets the system choose a free loopback port; stopping the listener
            // frees it for the caller.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
