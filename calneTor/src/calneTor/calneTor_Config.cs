/*
 * Keeps the program's SQL Server login and two numeric settings in config.xml beside the
 * executable, and turns the login into SqlConnection objects. Every reader first makes sure the
 * file exists (Benutzer_auslesen repeats that check inline); if it is missing, a default file is
 * written with empty strings, timeout 30 and 10000 audit rows. Each reader then loads the file
 * again on each call. Config_speichern is the only writer: it rebuilds the whole file from its six
 * arguments and encrypts the password through calneTor_Schlüsselung, which the password readers
 * use to decrypt. The connection methods pass the values to pelraVik_Verbindung.prüfen_erstellen,
 * which tests the login before returning a connection.
 */
namespace calneTor {
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using pelraVik;

    /// <summary>
    /// Holds no fields; every call works from the file on disk, so values saved by Config_speichern
    /// are seen by the next read.
    /// </summary>
    public class calneTor_Config {
        // Funktion die alle Parameter aus der XML überprüft
        public bool Config_Werte_vorhanden() {
            // Starts true and is cleared by any empty value. Each of the four checks reloads the
            // file, so one call loads it four times.
            bool Wert_vorhanden = true;

            try {
                #region SystemServer

                // When the file was missing, the default written by the reader has an empty
                // server, database and user, so this method then returns false. A null result,
                // which a file without any Config element gives, is not equal to "" and counts as
                // present.
                if (this.Server_auslesen() == "") {
                    Wert_vorhanden = false;
                }

                #endregion

                #region Datenbank

                if (this.Datenbank_auslesen() == "") {
                    Wert_vorhanden = false;
                }

                #endregion

                #region SQL_User

                if (this.Benutzer_auslesen() == "") {
                    Wert_vorhanden = false;
                }

                #endregion

                #region SQL_Passwort

                // The comparison is made on the decrypted password, not on the stored text.
                if (this.Passwort_auslesen() == "") {
                    Wert_vorhanden = false;
                }

                #endregion
            }
            catch (Exception ex) {
                // throw; rethrows the original exception with its stack, so a broken or unreadable
                // file reaches the caller unchanged.
                throw;
            }

            return Wert_vorhanden;
        }

        // Methode liest aus der config.xml die Anmeldedaten für die angegebene Datenbank aus und erstellt daraus die
        // SQL-Verbindung
        public System.Data.SqlClient.SqlConnection SystemDB_Verbindung_auslesen() {
            string SystemServer = null;

            string SystemDatenbank = null;

            string SystemBenutzer = null;

            string SystemPasswort = null;

            // DB-Verbindung
            System.Data.SqlClient.SqlConnection SystemDBVerbindung = null;

            try {
                // Ensures the file exists; otherwise XDocument.Load would throw
                // FileNotFoundException on a first run.
                this.Config_prüfen_erzeugen();

                // Konfigurationsdatei lesen
                XDocument xDoc = XDocument.Load(Application.StartupPath + "\\config.xml");

                // SystemServer lesen
                var SystemServerQuery = from item in xDoc.Descendants("Config")
                                        select item.Element("SystemServer").Value;
                // The query is lazy and runs in this loop. If several Config elements exist, the
                // last one in document order wins, and a Config without SystemServer makes .Value
                // throw NullReferenceException.
                foreach (var item in SystemServerQuery)
                    SystemServer = item;

                // Datenbank lesen
                var SystemDBQuery = from item in xDoc.Descendants("Config")
                                    select item.Element("SystemDB").Value;
                foreach (var item in SystemDBQuery)
                    SystemDatenbank = item;

                // SQLUser lesen
                var SystemSQLUserQuery = from item in xDoc.Descendants("Config")
                                         select item.Element("SystemSQLUser").Value;
                foreach (var item in SystemSQLUserQuery)
                    SystemBenutzer = item;

                // SQL PW Lesen
                var SystemSQLPWQuery = from item in xDoc.Descendants("Config")
                                       select item.Element("SystemSQLPW").Value;
                // Config_speichern stores the password encrypted, so it is decrypted here before
                // being used for the login.
                foreach (var item in SystemSQLPWQuery)
                    SystemPasswort = new calneTor_Schlüsselung().entschlüsseln(item);

                // SQL-Verbindung zur Tabelle
                SystemDBVerbindung = new pelraVik_Verbindung().prüfen_erstellen(SystemServer, SystemDatenbank, false, SystemBenutzer,
                                                                              SystemPasswort);
            }
            catch (Exception ex) {
                throw;
            }

            // false selects SQL Server authentication with the stored user and password. The
            // returned connection is not open: prüfen_erstellen opens and closes a separate test
            // connection, throws if that fails, and then builds this one for the caller to open.
            return SystemDBVerbindung;
        }

        // Methode liest aus der config.xml die Anmeldedaten aus und erstellt daraus die
        // SQL-Verbindung zur MASTER-Datenbank
        public System.Data.SqlClient.SqlConnection SystemMasterDB_Verbindung_auslesen() {
            // Reads the same four entries as SystemDB_Verbindung_auslesen, but connects to the
            // database named MASTER on the configured server instead of the stored database.
            string SystemServer = null;

            string SystemDatenbank = null;

            string SystemBenutzer = null;

            string SystemPasswort = null;

            // DB-Verbindung
            System.Data.SqlClient.SqlConnection SystemDBVerbindung = null;

            try {
                this.Config_prüfen_erzeugen();

                // Konfigurationsdatei lesen
                XDocument xDoc = XDocument.Load(Application.StartupPath + "\\config.xml");

                // SystemServer lesen
                var SystemServerQuery = from item in xDoc.Descendants("Config")
                                        select item.Element("SystemServer").Value;
                foreach (var item in SystemServerQuery)
                    SystemServer = item;

                // Datenbank lesen
                var SystemDBQuery = from item in xDoc.Descendants("Config")
                                    select item.Element("SystemDB").Value;
                foreach (var item in SystemDBQuery)
                    SystemDatenbank = item;

                // SQLUser lesen
                var SystemSQLUserQuery = from item in xDoc.Descendants("Config")
                                         select item.Element("SystemSQLUser").Value;
                foreach (var item in SystemSQLUserQuery)
                    SystemBenutzer = item;

                // SQL PW Lesen
                var SystemSQLPWQuery = from item in xDoc.Descendants("Config")
                                       select item.Element("SystemSQLPW").Value;
                foreach (var item in SystemSQLPWQuery)
                    SystemPasswort = new calneTor_Schlüsselung().entschlüsseln(item);

                // SQL-Verbindung zum MASTER
                SystemDBVerbindung = new pelraVik_Verbindung().prüfen_erstellen(SystemServer, "MASTER", false, SystemBenutzer,
                                                                              SystemPasswort);
            }
            catch (Exception ex) {
                throw;
            }

            return SystemDBVerbindung;
        }

        // Methode liest aus der config.xml die Anzahl der Audit Zeilen aus
        public int SQLAudit_auslesen() {
            // Stays 0 only when the file has no Config element at all.
            int Audit_Zeile = 0;

            try {
                this.Config_prüfen_erzeugen();

                XDocument xDoc = XDocument.Load(Application.StartupPath + "\\config.xml");
                var Query = from item in xDoc.Descendants("Config")
                            select item.Element("MaxAuditZeilen").Value;
                // Convert.ToInt32 throws FormatException on an empty or non-numeric entry such as
                // "abc"; a default file holds 10000.
                foreach (var item in Query)
                    Audit_Zeile = Convert.ToInt32(item);
            }
            catch (Exception ex) {
                throw;
            }

            return Audit_Zeile;
        }

        // Methode liest aus der config.xml den Server aus
        public string Server_auslesen() {
            // Returns null rather than "" when the file has no Config element.
            string SQLServer = null;

            try {
                this.Config_prüfen_erzeugen();

                XDocument xDoc = XDocument.Load(Application.StartupPath + "\\config.xml");

                // SystemServer lesen
                var SystemServerQuery = from item in xDoc.Descendants("Config")
                                        select item.Element("SystemServer").Value;
                foreach (var item in SystemServerQuery)
                    SQLServer = item;
            }
            catch (Exception ex) {
                throw;
            }

            return SQLServer;
        }

        // Methode liest aus der config.xml die Datenbank aus
        public string Datenbank_auslesen() {
            string SQLDatenbank = null;

            try {
                this.Config_prüfen_erzeugen();

                XDocument xDoc = XDocument.Load(Application.StartupPath + "\\config.xml");

                var SQLDatenbankQuery = from item in xDoc.Descendants("Config")
                                        select item.Element("SystemDB").Value;
                foreach (var item in SQLDatenbankQuery)
                    SQLDatenbank = item;
            }
            catch (Exception ex) {
                throw;
            }

            return SQLDatenbank;
        }

        // Methode liest aus der config.xml den Benutzer aus
        public string Benutzer_auslesen() {
            string SQLBenutzer = null;

            try {
                // Same existence check as Config_prüfen_erzeugen, written inline; both create the
                // identical default file.
                if (!File.Exists(Application.StartupPath + "\\config.xml"))
                    this.Config_speichern("", "", "", "", 30, 10000);

                XDocument xDoc = XDocument.Load(Application.StartupPath + "\\config.xml");
                var Query = from item in xDoc.Descendants("Config")
                            select item.Element("SystemSQLUser").Value;
                foreach (var item in Query)
                    SQLBenutzer = item;
            }
            catch (Exception ex) {
                throw;
            }

            return SQLBenutzer;
        }

        // Methode liest aus der config.xml das Passwort aus
        public string Passwort_auslesen() {
            string SQLUserPW = null;

            try {
                this.Config_prüfen_erzeugen();

                XDocument xDoc = XDocument.Load(Application.StartupPath + "\\config.xml");

                // SQL PW Lesen
                var SystemSQLPWQuery = from item in xDoc.Descendants("Config")
                                       select item.Element("SystemSQLPW").Value;
                // Returns the decrypted password, so passing it back into Config_speichern
                // encrypts it again instead of encrypting the stored form twice.
                foreach (var item in SystemSQLPWQuery)
                    SQLUserPW = new calneTor_Schlüsselung().entschlüsseln(item);
            }
            catch (Exception ex) {
                throw;
            }

            return SQLUserPW;
        }

        // Methode liest aus der config.xml den Abfragetimeout aus
        public int Abfragetimeout_auslesen() {
            // Holds the value written by Config_speichern; a default file gives 30.
            int SQLTimeout = 0;

            try {
                this.Config_prüfen_erzeugen();

                XDocument xDoc = XDocument.Load(Application.StartupPath + "\\config.xml");

                var Query = from item in xDoc.Descendants("Config")
                            select item.Element("Abfragetimeout").Value;
                // An empty or non-numeric entry makes Convert.ToInt32 throw FormatException, which
                // is rethrown below.
                foreach (var item in Query)
                    SQLTimeout = Convert.ToInt32(item);
            }
            catch (Exception ex) {
                throw;
            }

            return SQLTimeout;
        }

        // Methode erzeugt die Config-Datei falls sie nicht vorhanden ist
        public void Config_prüfen_erzeugen() {
            try {
                // Checks only that the file exists. An existing file that lacks an element is left
                // as it is, and the readers then fail on .Value for that element.
                if (!File.Exists(Application.StartupPath + "\\config.xml"))
                    this.Config_speichern("", "", "", "", 30, 10000);
            }
            catch (Exception ex) {
                throw;
            }
        }

        // Methode speichert die übergebenen werte in die Konfigurationsdatei
        public void Config_speichern(string SqlServer, string Datenbank, string SQLBenutzernamen, string SQLBenutzerpasswort,
                                     int Abfragetimeout, int MaxAuditZeilen) {
            try {
                // Builds the whole document anew, so every setting must be passed even to change
                // one. For example, Config_speichern("srv", "db", "u", "p", 60, 5000) replaces all
                // six entries and stores only the encrypted form of "p".
                XDocument xDoc = new XDocument(new XDeclaration("1.0", "utf-8", "yes"),
                                               new XComment("EVTADOR Software GmbH Konfigurationsdatei"),
                                               new XElement("Config",
                                                            new XElement("SystemServer", SqlServer),
                                                            new XElement("SystemDB", Datenbank),
                                                            new XElement("SystemSQLUser", SQLBenutzernamen),
                                                            new XElement("SystemSQLPW", new calneTor_Schlüsselung().verschlüsseln(
                                                                                                                                   SQLBenutzerpasswort)),
                                                            new XElement("Abfragetimeout", Abfragetimeout),
                                                            new XElement("MaxAuditZeilen", MaxAuditZeilen)));
                // StartupPath is the executable's folder, so saving needs write access there; an
                // existing config.xml is overwritten, and a failed save is rethrown to the caller.
                xDoc.Save(Application.StartupPath + "\\config.xml");
            }
            catch (Exception ex) {
                throw;
            }
        }
    }
}
