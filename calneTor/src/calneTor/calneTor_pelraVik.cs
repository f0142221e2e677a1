using System;
using System.Data.SqlClient;

namespace calneTor
{
    /// <summary>
    /// Sets up the system database and its tables and keeps the login journal through the pelraVik
    /// helpers.
    /// </summary>
    public class calneTor_pelraVik
    {
        #region Datenbankverwaltung
        //Test, ob Datenbank vorhanden ist. Wenn nicht, wird sie erzeugt
        public void Datenbank_prüfen_erzeugen()
        {
            try
            {
                // The master connection is used here because the target database may not exist yet
                // and so cannot be connected to directly.
                SqlConnection VerbindungZUMaster = new calneTor_Config().SystemMasterDB_Verbindung_auslesen();
                string ZielDatenbank = new calneTor_Config().Datenbank_auslesen();

                //SystemDB prüfen, ob vorhanden und ggfs. erzeugen
                new pelraVik.pelraVik_Datenbank().erzeugen(ZielDatenbank, false, VerbindungZUMaster);
            }
            catch 
            {
                throw;
            }
        }
        #endregion

        #region Loginjournal

        /// <summary>
        /// Writes one login or logout row, then trims the journal to the configured size by
        /// removing the oldest rows beyond the limit.
        /// </summary>
        public void Login_Journaleintrag_setzen(Boolean Anmeldung, string Benutzername)
        {


            try
            {
                SqlConnection VerbindungzurDB = new calneTor_Config().SystemDB_Verbindung_auslesen();
                // Any call with false is logged as a logout. Eingabe is only ever one of these two
                // fixed words, so only the user name needs quoting in the INSERT below.
                string Eingabe = "Abmeldung";
                if (Anmeldung)
                {
                    Eingabe = "Anmeldung";
                }

                //Schreibe Benutzereintrag in die Datenbank
                string BenutzernameSQL = (Benutzername ?? "").Replace("'", "''");
                // Single quotes in the name are doubled so it stays inside the SQL literal. A null
                // name is replaced before quoting, so the Replace call never runs on null.
                new pelraVik.pelraVik_Abfrage().prüfen_ausführen("INSERT INTO evtadorLoginJournal (Benutzername, [Log Art], [Zeitstempel]) VALUES ('" + BenutzernameSQL + "', '" + Eingabe + "', CURRENT_TIMESTAMP)" , VerbindungzurDB, "Systembenutzer");

                //Prüfe ob Einträge mehr als erlaubt sind
                int AnzahlEinträge = new pelraVik.pelraVik_Abfrage().prüfen_ausführen_ReturnInt("SELECT     COUNT_BIG(ID) AS Anzahl FROM evtadorLoginJournal",VerbindungzurDB, "Systembenutzer");
                // The count is taken after the insert, so the row just written is included in it.
                int Limit = new calneTor_Config().SQLAudit_auslesen();
                // Limit becomes the number of rows to delete. With 1050 rows and a limit of 1000,
                // 50 rows go. At or below the limit it becomes 0, and TOP(0) deletes nothing. Rows
                // are ordered by Zeitstempel and then by ID, so the oldest rows go first and ties
                // are removed in ID order.
                if (AnzahlEinträge > Limit)
                {
                    Limit = AnzahlEinträge - Limit;
                }
                else
                {
                    Limit = 0;
                }

                //Lösche Einträge, welche älter als die definierten Anzahl sind
                new pelraVik.pelraVik_Abfrage().prüfen_ausführen("DELETE FROM evtadorLoginJournal WHERE ID in (SELECT TOP(" + Limit + ") ID from evtadorLoginJournal order by [Zeitstempel], ID) ", VerbindungzurDB, "Systembenutzer");
            }
            catch
            {
                throw;
            }
        }
        #endregion
       
        #region Mandantenstamm-Struktur Prüfen oder erzeugen

        /// <summary>
        /// Creates the audit, user and login journal tables and adds any missing columns. With the
        /// flag set, it also does this for the client master table. Each table is created before
        /// its columns are added. The admin group row is inserted only after every column named in
        /// its INSERT exists, so this order must stay. The IF NOT EXISTS check keeps repeated runs
        /// from adding a second group row. The journal column names, including "Log Art" with its
        /// space, must match those used in Login_Journaleintrag_setzen.
        /// </summary>
        public void calneTorStruktur_prüfen_erzeugen(Boolean WinLineKompatiblenMandantenstammErzeugen)
        {
            try
            {


                //SystemDB prüfen, ob vorhanden
              
                    string tabellenname;
                    
                    //letzte Verbindung zurDB aufbauen und ggfs. Tabellen prüfen und erzeugen
                    SqlConnection VerbindungzurDB = new calneTor_Config().SystemDB_Verbindung_auslesen();
                    
                    //Tabelle: Audit
                    tabellenname = "pelraVikAudit";

                    //Prüfen ob existent 
                    new pelraVik.pelraVik_Tabelle().erzeugen(tabellenname, false, VerbindungzurDB);

                    //prüfe ob Spalte Logdatum existent
                    new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "Logdatum", "datetime", false, VerbindungzurDB);

                    //prüfe ob Spalte Meldung existent
                    new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "Meldung", "nvarchar (255)", false, VerbindungzurDB);

                    //prüfe ob Spalte SQLSyntax existent
                    new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "SQLSyntax", "nvarchar (max)", false, VerbindungzurDB);

                    //prüfe ob Spalte Benutzername existent
                    new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "Benutzername", "nvarchar (255)", false, VerbindungzurDB);

                    //Tabelle: Benutzerverwaltung
                    tabellenname = "bsrBenutzerverwaltung";

                    //Prüfen ob existent 
                    new pelraVik.pelraVik_Tabelle().erzeugen(tabellenname, false, VerbindungzurDB);

                    //prüfe ob Spalte Benutzername existent
                    new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "Benutzername", "nvarchar (500)", true, VerbindungzurDB);

                    //prüfe ob Spalte Vorname existent
                    new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "Vorname", "nvarchar (500)", true, VerbindungzurDB);

                    //prüfe ob Spalte Nachname existent
                    new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "Nachname", "nvarchar (500)", true, VerbindungzurDB);

                    //prüfe ob Spalte Email existent
                    new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "Email", "nvarchar (500)", true, VerbindungzurDB);

                    //prüfe ob Spalte Inaktiv existent
                    new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "Inaktiv", "bit", true, VerbindungzurDB);

                    //prüfe ob Spalte Superuser existent
                    new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "Superuser", "bit", true, VerbindungzurDB);

                    //prüfe ob Spalte Typ existent
                    new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "Typ", "nvarchar (500)", true, VerbindungzurDB);

                    //prüfe ob Spalte ZugehörigeGruppenID existent
                    new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "ZugehörigeGruppenID", "bigint", true, VerbindungzurDB);

                    //prüfe ob Spalte Hintergrundfarbe existent
                    new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "Hintergrundfarbe", "bigint", true, VerbindungzurDB);

                    //Erfasse Gruppenbenutzer
                    new pelraVik.pelraVik_Abfrage().prüfen_ausführen("IF NOT EXISTS ( SELECT * FROM bsrBenutzerverwaltung WHERE Benutzername = 'evtadorAdminGruppe') INSERT INTO bsrBenutzerverwaltung (Benutzername, Vorname, Nachname, Email, Inaktiv, Superuser, Typ, ZugehörigeGruppenID) VALUES\t\t\t\t\t(N'evtadorAdminGruppe', null, N'Administration', null, 0, 1, N'Gruppe',0)", VerbindungzurDB, "Systembenutzer");

                    //Tabelle: Login Journal
                    tabellenname = "evtadorLoginJournal";

                    //Prüfen ob existent 
                    new pelraVik.pelraVik_Tabelle().erzeugen(tabellenname, false, VerbindungzurDB);

                    //prüfe ob Spalte Benutzername existent
                    new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "Benutzername", "nvarchar (255)", false, VerbindungzurDB);

                    //prüfe ob Spalte LogArt existent
                    new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "Log Art", "nvarchar (255)", false, VerbindungzurDB);

                    //prüfe ob Spalte Zeitstempel existent
                    new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "Zeitstempel", "datetime", false, VerbindungzurDB);

                
                    //Soll ein WinLine kompatibles Mandantenprofile erzeugt werden? Macht im besonderem für die WLS von Interesse
                    if (WinLineKompatiblenMandantenstammErzeugen)
                    {

                        //MandantenstammTabelle...exisitiert, wenn nicht, fehlende Spalten anfügen
                        tabellenname = "bsrMandantenstamm";

                        //Prüfen ob existent 
                        new pelraVik.pelraVik_Tabelle().erzeugen(tabellenname, false, VerbindungzurDB);

                        //prüfe ob Spalte Mandantennummer existent
                        new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "Mandantennummer", "nvarchar (255)", false, VerbindungzurDB);

                        //prüfe ob Spalte Mandantenbezeichnung existent
                        new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "Mandantenbezeichnung", "nvarchar (255)", false, VerbindungzurDB);

                        //prüfe ob Spalte Mandantenfarbe existent
                        new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "Mandantenfarbe", "int", false, VerbindungzurDB);

                        //prüfe ob Spalte Periode existent
                        new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "Periode", "int", false, VerbindungzurDB);

                        //prüfe ob Spalte Wirtschaftsjahr existent
                        new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "Wirtschaftsjahr", "int", false, VerbindungzurDB);

                        //prüfe ob Spalte mesoyear existent, wird aus Kompatiblitätsgründen definiert
                        new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "mesoyear", "int", false, VerbindungzurDB);

                        //prüfe ob Spalte Servername existent
                        new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "Servername", "nvarchar (255)", false, VerbindungzurDB);

                        //prüfe ob Spalte Datenbankname existent
                        new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "Datenbankname", "nvarchar (255)", false, VerbindungzurDB);

                        //prüfe ob Spalte Benutzer existent
                        new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "Benutzer", "nvarchar (255)", false, VerbindungzurDB);

                        //prüfe ob Spalte Kennwort existent
                        new pelraVik.pelraVik_Tabelle().spalte_anfügen(tabellenname, "Kennwort", "nvarchar (255)", false, VerbindungzurDB);
                }
            }
            catch 
            {
                throw;
            }
        }
        #endregion
    }
}
