/*
 * Starts the desktop accounting application. It reads the database connection from the
 * configuration, brings the database schema and its seed rows up to date, and compares the program
 * version with the one stored in the database. When the database knows a newer version, it
 * downloads and unpacks an update and hands over to an external updater. Control passes through
 * two try blocks: the first only obtains the connection and ends the program on failure, while the
 * second does all schema and version work and its finally block opens MainForm. The state gathered
 * along the way (connection, flags for configuration, login and a pending update) reaches MainForm
 * as property values.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Windows.Forms;
using pelraVik;
using calneTor;
using System.IO.Compression;

namespace FIBU_Light
{
    /// <summary>
    /// Holds only the entry point; every piece of startup state lives in locals of Main and reaches
    /// the rest of the program only through the MainForm properties set at the end.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Both calls precede the configuration read because that read may already show a
            // MessageBox, and SetCompatibleTextRenderingDefault must run before the first window
            // of the application is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //Variablen
            var mandantenstamm_erzeugen_wert = true;
            // Set when the configuration lacks values; all database work is then skipped and
            // MainForm is told to open the database configuration instead.
            var config_öffnen = false;
            // Decided in the finally block: it becomes true whenever no user name is known, so
            // MainForm starts with the login.
            var login_öffnen = false;
            // Set only after the updater process has been started; the finally block then skips
            // MainForm, so Main returns and this process ends.
            var update_wird_installiert = false;
            // Stays null when the configuration is incomplete; MainForm then receives this null
            // connection together with ConfigÖffnen set.
            SqlConnection verbindung = null;
            // No step in Main assigns it; it is passed to every prüfen_ausführen call and decides
            // in the finally block between asking for a login and writing a login journal entry.
            string bnr = null;
            // Handed to MainForm unchanged, as is superuser below.
            var bid = 0;
            var superuser = false;
            var programmname = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            var programmversion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();



            // Only reading the configuration is guarded here; any failure ends Main at once,
            // before the settings file is created and without MainForm, because this try has no
            // finally.
            try
            {
                //verbindung aus der config.xml, ohne vollständige Werte zuerst die Datenbankkonfiguration öffnen
                if (new calneTor_Config().Config_Werte_vorhanden())
                {
                    // The connection returned here is shared by every later schema step, the
                    // superuser insert, all seed queries and MainForm.
                    verbindung = new calneTor_Config().SystemDB_Verbindung_auslesen();
                }
                else
                {
                    // Nothing is thrown in this case; the flag is acted on inside the second try
                    // so that its finally block still opens MainForm.
                    config_öffnen = true;
                }
            }
            catch (Exception ex)
            {
                // The exception text follows three blank lines so the cause appears below the hint
                // about the internet connection.
                MessageBox.Show(@"Es konnte keine verbindung zur Datenbank aufgebaut werden. Bitte Prüfen Sie Ihre Internetverbindung! " + "\r\n\r\n\r\n" + ex.Message, @"Keine verbindung zur Datenbank", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return;
            }

            //FIBU_Light_User_Settings.txt erstellen

            string UserSettingsPfad = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\FIBU_Light_User_Settings.txt";

            // The file is created empty only when absent, so existing user settings are never
            // overwritten; this also runs when the configuration still has to be opened.
            if (!File.Exists(UserSettingsPfad))
            {
                File.WriteAllText(UserSettingsPfad, "");
            }


            //Verarbeitung
            try
            {
                //Ohne verbindung gleich zum Hauptfenster (finally), das die Datenbankkonfiguration öffnet
                if (config_öffnen)
                {
                    // A return inside the try still runs the finally block, so MainForm opens with
                    // ConfigÖffnen set and a null connection.
                    return;
                }

                // Runs before every other schema step; the following lines touch
                // bsrBenutzerverwaltung, which none of the table blocks below create themselves.
                new calneTor_pelraVik().calneTorStruktur_prüfen_erzeugen(mandantenstamm_erzeugen_wert);

                string tabellenname = null;
                tabellenname = "bsrBenutzerverwaltung";
                // The column is added before the superuser insert, which then works on the
                // extended user table.
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Passwort", "nvarchar(500)", true, verbindung);

                //Den in der Datenbankkonfiguration vorgemerkten Benutzer als Superuser anlegen
                if (!string.IsNullOrEmpty(Properties.Settings.Default.anzulegenderBenutzer))
                {
                    // The IF NOT EXISTS guard on Benutzername keeps this to one row per user name
                    // even if the setting is seen again; the user is stored active (Inaktiv 0), as
                    // superuser (Superuser 1), with the name repeated as Nachname and group ID 0,
                    // and the name is passed as a parameter rather than joined into the SQL.
                    SqlCommand benutzeranlage = new SqlCommand(@"IF NOT EXISTS (SELECT ID FROM bsrBenutzerverwaltung WHERE Benutzername = @Benutzername)
                                                        INSERT INTO bsrBenutzerverwaltung (Benutzername, Nachname, Inaktiv, Superuser, Typ, ZugehörigeGruppenID)
                                                        VALUES (@Benutzername, @Benutzername, 0, 1, N'Benutzer', 0)", verbindung);
                    benutzeranlage.Parameters.AddWithValue("@Benutzername", Properties.Settings.Default.anzulegenderBenutzer);
                    // The connection is opened only around this command; if the command throws,
                    // control jumps to the outer catch before the setting is cleared, so the next
                    // start tries the insert again.
                    verbindung.Open();
                    benutzeranlage.ExecuteNonQuery();
                    verbindung.Close();

                    // Clearing and saving the setting only after the insert has run makes the
                    // creation a one-time step per stored name.
                    Properties.Settings.Default.anzulegenderBenutzer = "";
                    Properties.Settings.Default.Save();
                }

                // Each table block calls erzeugen and then spalte_anfügen once per column with the
                // shared connection; tabellenname is reassigned per block so each table is named
                // only once.
                tabellenname = "Periodensperre";
                new pelraVik_Tabelle().erzeugen(tabellenname, false, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Periode", "bigint", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Monat", "nvarchar(255)", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Abgeschlossen", "bit", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Freigabe", "bit", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "IDVerein", "bigint", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Wirtschaftsjahr", "bigint", true, verbindung);

                tabellenname = "Buchungsjournal";
                new pelraVik_Tabelle().erzeugen(tabellenname, false, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Datum", "datetime", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Periode", "bigint", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Zahlungsmittelkonto", "nvarchar(500)", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Aufwand/Erfolg-Konto", "nvarchar(500)", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Betrag", "float", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Belegnummer", "nvarchar(500)", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Buchungstext", "nvarchar(max)", true, verbindung);
                // IDVerein and Wirtschaftsjahr are added as bigint columns in the same way to
                // Periodensperre, Buchungsjournal and Sachkontenstamm, and Vereinsstamm also gets
                // Wirtschaftsjahr.
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "IDVerein", "bigint", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Wirtschaftsjahr", "bigint", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "IDBenutzer", "bigint", true, verbindung);

                tabellenname = "Sachkontengruppenstamm";
                new pelraVik_Tabelle().erzeugen(tabellenname, false, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Bezeichnung", "nvarchar(500)", true, verbindung);
                // A column named "+/-" has to be bracketed in SQL, as the seed inserts below do
                // with [+/-].
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "+/-", "nvarchar(500)", true, verbindung);
                // Seven fixed account groups are seeded, each guarded by IF NOT EXISTS on
                // Bezeichnung so repeated starts add no duplicates. The sign column gets '+' for
                // EINNAHMEN, VERMÖGEN, FORDERUNGEN and EB-GUTHABEN and '-' for AUSGABEN,
                // VERBINDLICHKEITEN and EB-VERLUST.
                new pelraVik_Abfrage().prüfen_ausführen(@"
                                                       IF NOT EXISTS ( 
                                                      SELECT Bezeichnung FROM Sachkontengruppenstamm WHERE Bezeichnung = 'EINNAHMEN')
                                                        INSERT INTO Sachkontengruppenstamm 
                                                        (Bezeichnung,[+/-]) VALUES ('EINNAHMEN','+')
                                                       ", verbindung, bnr);
                new pelraVik_Abfrage().prüfen_ausführen(@"
                                                       IF NOT EXISTS ( 
                                                      SELECT Bezeichnung FROM Sachkontengruppenstamm WHERE Bezeichnung = 'AUSGABEN')
                                                        INSERT INTO Sachkontengruppenstamm 
                                                        (Bezeichnung,[+/-]) VALUES ('AUSGABEN','-')
                                                       ", verbindung, bnr);
                new pelraVik_Abfrage().prüfen_ausführen(@"
                                                       IF NOT EXISTS ( 
                                                      SELECT Bezeichnung FROM Sachkontengruppenstamm WHERE Bezeichnung = 'VERMÖGEN')
                                                        INSERT INTO Sachkontengruppenstamm 
                                                        (Bezeichnung,[+/-]) VALUES ('VERMÖGEN','+')
                                                       ", verbindung, bnr);
                new pelraVik_Abfrage().prüfen_ausführen(@"
                                                       IF NOT EXISTS ( 
                                                      SELECT Bezeichnung FROM Sachkontengruppenstamm WHERE Bezeichnung = 'FORDERUNGEN')
                                                        INSERT INTO Sachkontengruppenstamm 
                                                        (Bezeichnung,[+/-]) VALUES ('FORDERUNGEN','+')
                                                       ", verbindung, bnr);
                new pelraVik_Abfrage().prüfen_ausführen(@"
                                                       IF NOT EXISTS ( 
                                                      SELECT Bezeichnung FROM Sachkontengruppenstamm WHERE Bezeichnung = 'VERBINDLICHKEITEN')
                                                        INSERT INTO Sachkontengruppenstamm 
                                                        (Bezeichnung,[+/-]) VALUES ('VERBINDLICHKEITEN','-')
                                                       ", verbindung, bnr);
                new pelraVik_Abfrage().prüfen_ausführen(@"
                                                       IF NOT EXISTS ( 
                                                      SELECT Bezeichnung FROM Sachkontengruppenstamm WHERE Bezeichnung = 'EB-GUTHABEN')
                                                        INSERT INTO Sachkontengruppenstamm 
                                                        (Bezeichnung,[+/-]) VALUES ('EB-GUTHABEN','+')
                                                       ", verbindung, bnr);
                new pelraVik_Abfrage().prüfen_ausführen(@"
                                                       IF NOT EXISTS ( 
                                                      SELECT Bezeichnung FROM Sachkontengruppenstamm WHERE Bezeichnung = 'EB-VERLUST')
                                                        INSERT INTO Sachkontengruppenstamm 
                                                        (Bezeichnung,[+/-]) VALUES ('EB-VERLUST','-')
                                                       ", verbindung, bnr);

                tabellenname = "Sachkontenstamm";
                new pelraVik_Tabelle().erzeugen(tabellenname, false, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Kontonummer", "nvarchar(500)", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Bezeichnung", "nvarchar(500)", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "inaktiv", "bit", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "IDSachkontengruppen", "bigint", true, verbindung);
                // Zahlungsmittelkonto is a bit column here, while Buchungsjournal above holds an
                // nvarchar(500) column of the same name.
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Zahlungsmittelkonto", "bit", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "IDVerein", "bigint", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Wirtschaftsjahr", "bigint", true, verbindung);

                tabellenname = "Vereinsstamm";
                new pelraVik_Tabelle().erzeugen(tabellenname, false, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Kurzbezeichnung", "nvarchar(500)", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "inaktiv", "bit", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "IDBenutzer", "bigint", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "IDKontrolleur", "bigint", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Vorsitzender", "nvarchar(500)", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Wirtschaftsjahr", "bigint", true, verbindung);

                tabellenname = "Benutzer";
                new pelraVik_Tabelle().erzeugen(tabellenname, false, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "IDBenutzer", "bigint", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "IDVerein", "bigint", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Wirtschaftsjahr", "bigint", true, verbindung);

                // Kontrolleure gets exactly the same three columns as Benutzer above.
                tabellenname = "Kontrolleure";
                new pelraVik_Tabelle().erzeugen(tabellenname, false, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "IDBenutzer", "bigint", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "IDVerein", "bigint", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Wirtschaftsjahr", "bigint", true, verbindung);

                tabellenname = "Wirtschaftsjahre";
                new pelraVik_Tabelle().erzeugen(tabellenname, false, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Wirtschaftsjahr", "bigint", true, verbindung);
                // Only the year 2019 is seeded; Main adds no further business years.
                new pelraVik_Abfrage().prüfen_ausführen(@"
                                                       IF NOT EXISTS ( 
                                                      SELECT Wirtschaftsjahr FROM Wirtschaftsjahre WHERE Wirtschaftsjahr = 2019)
                                                        INSERT INTO Wirtschaftsjahre
                                                        (Wirtschaftsjahr) VALUES        (2019)
                                                       ", verbindung, bnr);

                tabellenname = "Monate";
                new pelraVik_Tabelle().erzeugen(tabellenname, false, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Monat", "bigint", true, verbindung);
                // Months 1 to 12 are seeded as numbers with one guarded insert each, so after any
                // successful start the table contains every month from 1 to 12.
                new pelraVik_Abfrage().prüfen_ausführen(@"
                                                       IF NOT EXISTS ( 
                                                      SELECT Monat FROM Monate WHERE Monat = 1)
                                                        INSERT INTO Monate
                                                        (Monat) VALUES        (1)
                                                       ", verbindung, bnr);
                new pelraVik_Abfrage().prüfen_ausführen(@"
                                                       IF NOT EXISTS ( 
                                                      SELECT Monat FROM Monate WHERE Monat = 2)
                                                        INSERT INTO Monate
                                                        (Monat) VALUES        (2)
                                                       ", verbindung, bnr);
                new pelraVik_Abfrage().prüfen_ausführen(@"
                                                       IF NOT EXISTS ( 
                                                      SELECT Monat FROM Monate WHERE Monat = 3)
                                                        INSERT INTO Monate
                                                        (Monat) VALUES        (3)
                                                       ", verbindung, bnr);
                new pelraVik_Abfrage().prüfen_ausführen(@"
                                                       IF NOT EXISTS ( 
                                                      SELECT Monat FROM Monate WHERE Monat = 4)
                                                        INSERT INTO Monate
                                                        (Monat) VALUES        (4)
                                                       ", verbindung, bnr);
                new pelraVik_Abfrage().prüfen_ausführen(@"
                                                       IF NOT EXISTS ( 
                                                      SELECT Monat FROM Monate WHERE Monat = 5)
                                                        INSERT INTO Monate
                                                        (Monat) VALUES        (5)
                                                       ", verbindung, bnr);
                new pelraVik_Abfrage().prüfen_ausführen(@"
                                                       IF NOT EXISTS ( 
                                                      SELECT Monat FROM Monate WHERE Monat = 6)
                                                        INSERT INTO Monate
                                                        (Monat) VALUES        (6)
                                                       ", verbindung, bnr);
                new pelraVik_Abfrage().prüfen_ausführen(@"
                                                       IF NOT EXISTS ( 
                                                      SELECT Monat FROM Monate WHERE Monat = 7)
                                                        INSERT INTO Monate
                                                        (Monat) VALUES        (7)
                                                       ", verbindung, bnr);
                new pelraVik_Abfrage().prüfen_ausführen(@"
                                                       IF NOT EXISTS ( 
                                                      SELECT Monat FROM Monate WHERE Monat = 8)
                                                        INSERT INTO Monate
                                                        (Monat) VALUES        (8)
                                                       ", verbindung, bnr);
                new pelraVik_Abfrage().prüfen_ausführen(@"
                                                       IF NOT EXISTS ( 
                                                      SELECT Monat FROM Monate WHERE Monat = 9)
                                                        INSERT INTO Monate
                                                        (Monat) VALUES        (9)
                                                       ", verbindung, bnr);
                new pelraVik_Abfrage().prüfen_ausführen(@"
                                                       IF NOT EXISTS ( 
                                                      SELECT Monat FROM Monate WHERE Monat = 10)
                                                        INSERT INTO Monate
                                                        (Monat) VALUES        (10)
                                                       ", verbindung, bnr);
                new pelraVik_Abfrage().prüfen_ausführen(@"
                                                       IF NOT EXISTS ( 
                                                      SELECT Monat FROM Monate WHERE Monat = 11)
                                                        INSERT INTO Monate
                                                        (Monat) VALUES        (11)
                                                       ", verbindung, bnr);
                new pelraVik_Abfrage().prüfen_ausführen(@"
                                                       IF NOT EXISTS ( 
                                                      SELECT Monat FROM Monate WHERE Monat = 12)
                                                        INSERT INTO Monate
                                                        (Monat) VALUES        (12)
                                                       ", verbindung, bnr);

                // Systeminformationen is read as a single-row table: both queries below take the
                // first row returned by TOP(1).
                tabellenname = "Systeminformationen";
                new pelraVik_Tabelle().erzeugen(tabellenname, false, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "Programmversion", "nvarchar(255)", true, verbindung);
                new pelraVik_Tabelle().spalte_anfügen(tabellenname, "DownloadUri", "nvarchar(2000)", true, verbindung);
                
                // new Version throws on a malformed string; the outer catch then shows the message
                // and the finally block still opens MainForm.
                var version_aktuell = new Version(programmversion);
                var version_text = new pelraVik_Abfrage().prüfen_ausführen_ReturnString(@"
                                                       SELECT TOP(1) Programmversion
                                                        FROM Systeminformationen
                                                       ", verbindung, bnr);
                var version_datenbank = new Version(version_text == "" ? "0.0" : version_text);


                //Alte Update Dateien löschen falls noch vorhanden

                try { File.Delete(Application.StartupPath + @"\FIBULightUpdate.zip"); }
                catch (Exception) { }
                // Leftovers of an earlier update are removed on every start, and errors such as a
                // missing folder are ignored. The extraction below relies on this because
                // ZipFile.ExtractToDirectory does not overwrite files that already exist.
                try { Directory.Delete(Application.StartupPath + @"\TEMP_Update", true); }
                catch (Exception) { }

                // On an empty table the current version is inserted, but version_datenbank stays
                // 0.0 in memory, so the UPDATE branch below also runs on this same start and shows
                // its message.
                if (version_datenbank == new Version(0, 0))
                {
                    new pelraVik_Abfrage().prüfen_ausführen(@"INSERT INTO Systeminformationen (Programmversion) VALUES ('" + programmversion + @"')
                                                       ", verbindung, bnr);
                }

                //Programm updaten, wenn die Datenbank eine neuere Version kennt und nicht aus dem Entwicklungsverzeichnis gestartet wurde
                if (version_datenbank > version_aktuell && !Application.StartupPath.Contains("Musterfirma Werkstatt"))
                {
                    //DownloadURI auslesen
                    var DownloadUri = new pelraVik_Abfrage().prüfen_ausführen_ReturnString(@"
                                                       SELECT TOP(1) DownloadUri
                                                        FROM Systeminformationen
                                                       ", verbindung, bnr);

                    if (DownloadUri != "")
                    {
                        //Neue Programmdateien als ZIP-Datei downloaden
                        using (WebClient client = new WebClient())
                        {
                            // The request carries a fixed user-agent header.
                            client.Headers.Add("user-agent", "Musterfirma Header");
                            // WebClient.DownloadFile overwrites an existing file of that name; if
                            // the download throws, the outer catch shows the message and MainForm
                            // opens on the current version.
                            client.DownloadFile(DownloadUri, Application.StartupPath + @"\FIBULightUpdate.zip");
                        }

                        //Entpacken der ZIP-Datei an einen anderen  Ort 
                        string zipPath = Application.StartupPath + @"\FIBULightUpdate.zip";
                        string extractPath = Application.StartupPath + @"\TEMP_Update";
                        try
                        {
                            // If extraction fails, the message is shown and Main returns; the
                            // finally block still runs and, with update_wird_installiert false,
                            // opens MainForm on the old version.
                            ZipFile.ExtractToDirectory(zipPath, extractPath);
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show(e.Message);
                            return;
                        }

                        // The updater is started from the program folder, not from TEMP_Update.
                        // Main then ends without MainForm, so this process exits while the updater
                        // runs.
                        System.Diagnostics.Process.Start(Application.StartupPath + @"\MusterfirmaFIBULightUpdate.exe");

                        //Variable, falls Update durchgeführt wird, um Programm nicht fortzuführen
                        update_wird_installiert = true;
                    }
                }

                if (version_datenbank < version_aktuell)
                {
                    new pelraVik_Abfrage().prüfen_ausführen(@"UPDATE Systeminformationen SET Programmversion = '" + programmversion + @"'
                                                       ", verbindung, bnr);
                    MessageBox.Show("Achtung!!! Bitte den Download-Pfad in der Tabelle Systeminformationen nach dem Hochladen updaten!!!");
                }

            }
            catch (Exception ex)
            {
                // Any failure in the schema, seed or update steps lands here; every step after the
                // failing one is skipped, and the finally block still runs.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // True only after the updater has been started. In every other case MainForm
                // opens, including the early return for configuration and the return after a
                // failed extraction.
                if (!update_wird_installiert)
                {
                    if (bnr == null)
                    {
                        // With no user name known, MainForm is asked to show the login first.
                        login_öffnen = true;
                    }
                    else
                    {
                        // Systemmeldung
                        new calneTor_pelraVik().Login_Journaleintrag_setzen(true, bnr);
                    }

                    // Passes all collected startup state at once; ShowDialog blocks until the form
                    // closes, after which Main and the application end.
                    var newForm = new MainForm {Verbindung = verbindung, AktuellerBenutzername = bnr, AktuelleBenutzerID = bid, LoginÖffnen = login_öffnen, ConfigÖffnen = config_öffnen, SuperUser = superuser, MandantenstammErzeugen = mandantenstamm_erzeugen_wert};
                    newForm.ShowDialog();
                }
            }
        }
    }
}
