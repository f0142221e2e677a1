/*
 * Drives the program's start and sign-in path end to end against a freshly created SQL Server
 * database, by running Program.Main through Programmstart, by showing MainForm directly, or by
 * starting the real executable and typing into it with xdotool. Each test first calls Datenbank,
 * which rewrites config.xml in the startup folder. The tests therefore share that file and
 * Settings.Default, and each one depends on its own Datenbank call coming first. Loginfenster and
 * Anmelden open the Login inside a MainForm and sign in through its button, returning the text of
 * every message box so that the outcome can be asserted.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using calneTor;
using FIBU_Light;
using pelraVik;
using Xunit;
using static FIBULight.Tests.Testumgebung;

namespace FIBULight.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_legt_Tabellen_und_Stammdaten_an_den_vorgemerkten_Superuser_und_öffnet_das_Login()
        {
            // Datenbank drops and recreates FIBU_Start and points config.xml at it, so the start
            // below finds an empty database and must create every table itself.
            Datenbank("FIBU_Start");
            // The start reads this setting as the name of a user to create as superuser; the
            // assertion further down shows it empties the setting afterwards.
            FIBU_Light.Properties.Settings.Default.anzulegenderBenutzer = "erster";

            // Programmstart returns the form that stood in the new main window when it first
            // showed, after closing that window so that Main returns.
            var start = Programmstart();

            Assert.IsType<Login>(start.Aktiv);
            // The table name doubles as the assertion message, so a failure names the table that
            // is missing.
            foreach (string tabelle in new[] { "pelraVikAudit", "bsrBenutzerverwaltung", "bsrMandantenstamm", "evtadorLoginJournal", "Periodensperre", "Buchungsjournal", "Sachkontenstamm", "Vereinsstamm", "Benutzer", "Kontrolleure", "Systeminformationen" })
                Assert.True(new pelraVik_Tabelle().existiert(tabelle, Verbindung()), tabelle);
            // Wert hands every value back as a string, so the bit columns compare as "True" and
            // "False".
            Assert.Equal("True", Wert("SELECT Superuser FROM bsrBenutzerverwaltung WHERE Benutzername = N'erster'"));
            Assert.Equal("False", Wert("SELECT Inaktiv FROM bsrBenutzerverwaltung WHERE Benutzername = N'erster'"));
            Assert.Equal("Benutzer", Wert("SELECT Typ FROM bsrBenutzerverwaltung WHERE Benutzername = N'erster'"));
            Assert.Equal("", FIBU_Light.Properties.Settings.Default.anzulegenderBenutzer);
            // The start writes its own version into the single Systeminformationen row, and
            // UpdateTests expects the same 1.0.0.0.
            Assert.Equal("1.0.0.0", Wert("SELECT Programmversion FROM Systeminformationen"));

            // a second start adds nothing twice
            FIBU_Light.Properties.Settings.Default.anzulegenderBenutzer = "erster";
            // With the setting filled in again, this second start must neither insert 'erster' a
            // second time nor seed its base data again. The counts below are the values expected
            // after two starts: seven account groups, twelve months, two users and one information
            // row.
            Programmstart();
            Assert.Equal("7", Wert("SELECT COUNT_BIG(ID) FROM Sachkontengruppenstamm"));
            Assert.Equal("12", Wert("SELECT COUNT_BIG(ID) FROM Monate"));
            Assert.Equal("2", Wert("SELECT COUNT_BIG(ID) FROM bsrBenutzerverwaltung"));
            Assert.Equal("1", Wert("SELECT COUNT_BIG(ID) FROM Systeminformationen"));
        }

        [Fact]
        public void Ohne_vollständige_config_öffnet_der_Start_die_Datenbankkonfiguration()
        {
            // Without config.xml no connection can be read, so the start has to open
            // Datenbankkonfiguration instead of Login, and it must do so without showing a message
            // box.
            File.Delete(Application.StartupPath + "/config.xml");

            var start = Programmstart();

            Assert.IsType<Datenbankkonfiguration>(start.Aktiv);
            Assert.Empty(start.Meldungen);
        }

        [Fact]
        public void Datenbankkonfiguration_speichert_legt_die_Datenbank_an_und_der_Neustart_den_Superuser()
        {
            // the program as a user starts it: its own folder without config.xml, typed into with xdotool
            var (ordner, programm) = Programm_starten("FIBU_Erststart", false);
            // The finally block ends the started processes even when an assertion fails, so that
            // no program is left running on the display.
            try
            {
                // search --sync blocks until a visible window has exactly this title; the pause
                // that follows gives the form time to lay out before anything is typed.
                Tasten("search --sync --onlyvisible --name \"^FIBU Light$\"");
                Thread.Sleep(1500);
                // The fixed screen point focuses the server box, and each Tab then moves on to the
                // database, user and password boxes. The form's position and tab order must stay
                // as they are for this to work.
                Tasten("mousemove 500 405 click 1 type --delay 30 \"" + Server + "\"");
                Tasten("key Tab type --delay 30 FIBU_Erststart");
                Tasten("key Tab type --delay 30 sa");
                Tasten("key Tab type --delay 30 geheim");
                // Four Tabs reach the save button and space presses it; the Return after the pause
                // answers the box that follows saving.
                Tasten("key Tab Tab Tab Tab space");
                Thread.Sleep(3000);
                Tasten("key Return");

                // The connection goes to master, because the database does not exist until the
                // program has created it, and opening a missing database fails.
                var master = new pelraVik_Verbindung().prüfen_erstellen(Server, "master", false, "sa", "geheim");
                string benutzer = "";
                // Polls at most 100 times, 200 ms apart, so about 20 seconds. It waits for the
                // restarted program to create a superuser of type Benutzer named after the current
                // system user.
                for (int i = 0; i < 100 && benutzer == ""; i++)
                {
                    Thread.Sleep(200);
                    // until the restarted program has added the table's columns, the query fails
                    try
                    {
                        // The database is checked for first, so that no connection is opened to a
                        // database that is not there yet.
                        if (new pelraVik_Datenbank().existiert("FIBU_Erststart", master))
                            benutzer = new pelraVik_Abfrage().prüfen_ausführen_ReturnString("SELECT Typ FROM bsrBenutzerverwaltung WHERE Benutzername = N'" + Environment.UserName + "' AND Superuser = 1",
                                new pelraVik_Verbindung().prüfen_erstellen(Server, "FIBU_Erststart", false, "sa", "geheim"), "Test");
                    }
                    catch (SqlException) { }
                }
                Assert.Equal("Benutzer", benutzer);
                string konfiguration = File.ReadAllText(Path.Combine(ordner, "config.xml"));
                Assert.Contains("<SystemDB>FIBU_Erststart</SystemDB>", konfiguration);
                // config.xml must name the database but must not hold the password in plain text.
                Assert.DoesNotContain("geheim", konfiguration);
            }
            finally
            {
                // pkill -f matches whole command lines: the first pattern catches anything running
                // from the test folder, the second the program started through mono.
                Process.Start("pkill", "-f FIBU_Erststart").WaitForExit();
                Process.Start("pkill", "-f \"mono FIBU Light.exe\"").WaitForExit();
                // Dispose only releases the Process object; the pkill calls above are what end the
                // program.
                programm.Dispose();
            }
        }

        [Fact]
        public void Datenbankkonfiguration_prüft_die_Verbindung_und_lehnt_einen_ungültigen_Timeout_ab()
        {
            Datenbank("FIBU_Konfiguration");
            // ConfigÖffnen makes the main window show Datenbankkonfiguration as its active form
            // instead of the login.
            var haupt = new MainForm { ConfigÖffnen = true };
            haupt.Show();
            Warten(200);
            var konfiguration = (Datenbankkonfiguration)haupt.AktivesForm;
            // The form is filled in from the config.xml that Datenbank has just written.
            Assert.Equal(Server, Element<TextBox>(konfiguration, "TextBoxServerbezeichnung").Text);

            var gut = Meldungen(() => Klicken(konfiguration, "ButtonVerbindungTesten"));
            // Port 1 on the loopback address has no server, so the connection test must report an
            // error.
            Element<TextBox>(konfiguration, "TextBoxServerbezeichnung").Text = "127.0.0.1,1";
            var schlecht = Meldungen(() => Klicken(konfiguration, "ButtonVerbindungTesten"));
            Element<TextBox>(konfiguration, "TextBoxServerbezeichnung").Text = Server;
            Element<TextBox>(konfiguration, "TextboxDatenbankbezeichnung").Text = "FIBU_Anderswo";
            // A non-numeric timeout must make the save fail with one error box, even though the
            // other fields are valid.
            Element<TextBox>(konfiguration, "TextBoxAbfragetimeout").Text = "dreißig";
            var timeout = Meldungen(() => Klicken(konfiguration, "ButtonSpeichern"));
            haupt.Close();

            // Assert.Single also checks that exactly one box was shown for each click.
            Assert.StartsWith("Verbindung erfolgreich", Assert.Single(gut));
            Assert.StartsWith("Fehler", Assert.Single(schlecht));
            Assert.StartsWith("Fehler", Assert.Single(timeout));
            // config.xml still names the first database, so the rejected save changed nothing.
            Assert.Equal("FIBU_Konfiguration", new calneTor_Config().Datenbank_auslesen());
        }

        [Fact]
        public void Login_meldet_unbekannte_inaktive_und_falsche_Anmeldungen_und_öffnet_mit_dem_richtigen_Passwort_das_Cockpit()
        {
            Datenbank("FIBU_Login");
            // Programmstart is used here only to create the tables; the main window it opens is
            // closed again.
            Programmstart();
            Benutzer("aktiv", "geheim");
            Benutzer("ruhend", "geheim", Inaktiv: true);

            var haupt = Loginfenster();
            // An unknown name, an inactive user and a wrong password each give their own message,
            // and Login stays active after all three.
            Assert.StartsWith("Keine Berechtigung", Anmelden(haupt, "niemand", "x"));
            Assert.StartsWith("Benutzer inaktiv", Anmelden(haupt, "ruhend", "geheim"));
            Assert.StartsWith("Anmeldung fehlgeschlagen", Anmelden(haupt, "aktiv", "falsch"));
            Assert.IsType<Login>(haupt.AktivesForm);
            // An empty string means no message box was shown; the correct password replaces Login
            // with Cockpit.
            Assert.Equal("", Anmelden(haupt, "aktiv", "geheim"));
            Assert.IsType<Cockpit>(haupt.AktivesForm);
            Assert.Equal("aktiv", haupt.AktuellerBenutzername);
            haupt.Close();

            // the next start offers the last user name
            haupt = Loginfenster();
            var name = Element<TextBox>(haupt.AktivesForm, "textBoxBenutzername");
            // The new window fills the name box with the last user who signed in.
            Assert.Equal("aktiv", name.Text);

            // leaving the name box of an inactive user without a password opens no Kennwort
            Benutzer("gesperrt", null, Inaktiv: true);
            name.Text = "gesperrt";
            // OnLeave is invoked by reflection, as Windows Forms does when focus leaves the box.
            // For an inactive user without a password it must stay silent and must not open
            // Kennwort.
            Assert.Empty(Meldungen(() => Auslösen(name, "OnLeave", EventArgs.Empty)));
            Assert.Null(Fenster<Kennwort>());

            // a failing password query is shown, and neither the name box nor the button opens Kennwort
            Sql("ALTER TABLE bsrBenutzerverwaltung DROP COLUMN Passwort");
            name.Text = "aktiv";
            Assert.StartsWith("Fehler", Assert.Single(Meldungen(() => Auslösen(name, "OnLeave", EventArgs.Empty))));
            Assert.StartsWith("Fehler", Anmelden(haupt, "aktiv", "geheim"));
            Assert.Null(Fenster<Kennwort>());
            Assert.IsType<Login>(haupt.AktivesForm);
            haupt.Close();
        }

        [Fact]
        public void Ohne_Passwort_öffnet_das_Login_Kennwort_das_bei_Abweichung_warnt_und_sonst_verschlüsselt_speichert()
        {
            Datenbank("FIBU_Kennwort");
            Programmstart();
            // A null password stores NULL, which is the state that makes the login ask for a new
            // password.
            int id = Benutzer("neu", null);
            var haupt = Loginfenster();
            Element<TextBox>(haupt.AktivesForm, "textBoxBenutzername").Text = "neu";
            // Signing in with no password shows one hint box and opens Kennwort as a separate
            // form.
            var hinweis = Meldungen(() => Klicken(haupt.AktivesForm, "ButtonSpeichern"));
            var kennwort = Fenster<Kennwort>();
            Assert.StartsWith("Kein Passwort vergeben", Assert.Single(hinweis));

            Element<TextBox>(kennwort, "textBoxNeuesPasswort").Text = "eins";
            Element<TextBox>(kennwort, "textBoxPasswort").Text = "zwei";
            // The two boxes differ, so saving only shows the warning label and leaves the column
            // empty as read through Wert.
            Klicken(kennwort, "ButtonSpeichern");
            Assert.True(Element<Label>(kennwort, "labelWarnmeldung").Visible);
            Assert.Equal("", Wert("SELECT Passwort FROM bsrBenutzerverwaltung WHERE ID = " + id));

            Element<TextBox>(kennwort, "textBoxPasswort").Text = "eins";
            Assert.Empty(Meldungen(() => Klicken(kennwort, "ButtonSpeichern")));
            string gespeichert = Wert("SELECT Passwort FROM bsrBenutzerverwaltung WHERE ID = " + id);
            Assert.NotEqual("eins", gespeichert);
            // The stored value is encrypted, and decrypting it gives back the typed password.
            // After saving, the main window has moved on to Cockpit.
            Assert.Equal("eins", new calneTor_Schlüsselung().entschlüsseln(gespeichert));
            Assert.IsType<Cockpit>(haupt.AktivesForm);
            kennwort.Close();
            haupt.Close();
        }

        [Fact]
        public void Hauptfenster_zeigt_die_Vereine_des_Benutzers_und_gibt_die_Verwaltung_nur_Superusern()
        {
            Datenbank("FIBU_Vereine");
            Programmstart();
            int benutzer = Benutzer("kassier", "k");
            int anderer = Benutzer("anderer", "a");
            Benutzer("chef", "c", Superuser: true);
            // On the fresh table the clubs get IDs 1 to 5 in insert order, and the Benutzer row
            // below refers to Turnen by its ID 3.
            Sql("INSERT INTO Vereinsstamm (Kurzbezeichnung, inaktiv, IDBenutzer, IDKontrolleur, Wirtschaftsjahr) VALUES (N'Chor', 0, " + benutzer + ", " + anderer + ", 2025)");
            Sql("INSERT INTO Vereinsstamm (Kurzbezeichnung, inaktiv, IDBenutzer, IDKontrolleur, Wirtschaftsjahr) VALUES (N'Chor', 0, " + anderer + ", " + benutzer + ", 2026)");
            Sql("INSERT INTO Vereinsstamm (Kurzbezeichnung, inaktiv, IDBenutzer, IDKontrolleur, Wirtschaftsjahr) VALUES (N'Turnen', 0, " + anderer + ", " + anderer + ", 2026)");
            Sql("INSERT INTO Vereinsstamm (Kurzbezeichnung, inaktiv, IDBenutzer, IDKontrolleur, Wirtschaftsjahr) VALUES (N'Schach', 0, " + anderer + ", " + anderer + ", 2026)");
            Sql("INSERT INTO Vereinsstamm (Kurzbezeichnung, inaktiv, IDBenutzer, IDKontrolleur, Wirtschaftsjahr) VALUES (N'Alt', 1, " + benutzer + ", " + benutzer + ", 2026)");
            // kassier is neither user nor checker of Turnen, and this row alone adds Turnen to his
            // list.
            Sql("INSERT INTO Benutzer (IDBenutzer, IDVerein, Wirtschaftsjahr) VALUES (" + benutzer + ", 3, 2026)");

            var kassier = Loginfenster();
            Assert.Equal("", Anmelden(kassier, "kassier", "k"));
            var liste = Element<ComboBox>(kassier, "comboBoxVerein");
            // kassier sees Chor 2026 as checker, Chor 2025 as user, and Turnen through the
            // Benutzer row. Schach has no link to him and Alt is inactive, so both are left out.
            Assert.Equal(new[] { "Chor - 2026", "Chor - 2025", "Turnen - 2026" }, liste.Items.Cast<System.Data.DataRowView>().Select(v => v["Anzeige"].ToString()));
            liste.SelectedIndex = 1;
            // Index 1 is Chor 2025, so the window takes club ID 1 and year 2025.
            Assert.Equal((1, 2025), (kassier.IDVerein, kassier.Wirtschaftjahr));
            var menü = Element<MenuStrip>(kassier, "menuStripHauptmenü");
            // Collects the Tags of the enabled entries of the first menu; the superuser-only
            // entries must be disabled for kassier.
            var verwaltung = ((ToolStripMenuItem)menü.Items[0]).DropDownItems.Cast<ToolStripItem>().Where(i => i.Enabled).Select(i => i.Tag.ToString()).ToList();
            Assert.DoesNotContain("Benutzerverwaltung", verwaltung);
            Assert.DoesNotContain("Mandantenstamm", verwaltung);
            Assert.DoesNotContain("Datenbankkonfiguration", verwaltung);
            Assert.Contains("Buchungsjournal", verwaltung);
            Assert.Contains("angemeldet: kassier", Element<Label>(kassier, "labelBenutzerinformation").Text);
            kassier.Close();

            var chef = Loginfenster();
            Assert.Equal("", Anmelden(chef, "chef", "c"));
            // The superuser gets all four active clubs, with Alt still excluded as inactive, and
            // every menu entry enabled.
            Assert.Equal(4, Element<ComboBox>(chef, "comboBoxVerein").Items.Count);
            Assert.True(((ToolStripMenuItem)Element<MenuStrip>(chef, "menuStripHauptmenü").Items[0]).DropDownItems.Cast<ToolStripItem>().All(i => i.Enabled));
            chef.Close();
        }

        // the main window as the start opens it, with the login in it
        private static MainForm Loginfenster()
        {
            // LoginÖffnen makes the window open Login as the start does; Warten lets Shown run so
            // that AktivesForm is set.
            var haupt = new MainForm { Verbindung = Verbindung(), LoginÖffnen = true };
            haupt.Show();
            Warten(200);
            return haupt;
        }

        // signs in through the login in the main window; returns its message boxes
        private static string Anmelden(MainForm haupt, string name, string passwort)
        {
            var login = (Login)haupt.AktivesForm;
            Element<TextBox>(login, "textBoxBenutzername").Text = name;
            Element<TextBox>(login, "textBoxPasswort").Text = passwort;
            // The box texts are joined with '|', so an empty result means the sign-in showed no
            // box at all.
            return string.Join("|", Meldungen(() => Klicken(login, "ButtonSpeichern")));
        }
    }
}
