/*
 * Runs the database helper classes against a server, each test in its own database set up by
 * Datenbank. Zeilen flattens a query result to rows joined by "|" and fields joined by spaces.
 * Spalten uses Zeilen to list a table's columns with their nullability, so structure checks
 * compare one string. The tests cover the connection checks, script execution split at GO, typed
 * single-value reads, the audit table and its trimming, and creating, altering and dropping
 * tables, views, procedures, table-valued functions and databases. They also cover the system
 * tables and the login journal. Several names contain quotes or brackets to check identifier
 * escaping.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using calneTor;
using pelraVik;
using Xunit;
using static FIBULight.Tests.Testumgebung;

namespace FIBULight.Tests
{
    /// <summary>Library jobs on the database: connection, queries, audit, tables, views, procedures, functions, databases, system structure.</summary>
    public class PelraVikTests
    {
        /// <summary>
        /// One shared instance serves all tests; Zeilen and Spalten call it with the user name
        /// "Test".
        /// </summary>
        static readonly pelraVik_Abfrage Abfrage = new pelraVik_Abfrage();

        /// <summary>
        /// A NULL field joins as an empty string, so a row with a NULL shows a doubled or trailing
        /// space, as the admin group row further down does.
        /// </summary>
        static string Zeilen(string Syntax) =>
            string.Join("|", Abfrage.prüfen_ausführen_ReturnDataTable(Syntax, Verbindung(), "Test").Rows.Cast<DataRow>().Select(z => string.Join(" ", z.ItemArray)));

        /// <summary>
        /// Single quotes in the table name are doubled before it goes into the string literal, so a
        /// name such as Soll'Haben can be looked up.
        /// </summary>
        static string Spalten(string Tabelle) =>
            Zeilen("SELECT COLUMN_NAME, IS_NULLABLE FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = N'" + Tabelle.Replace("'", "''") + "' ORDER BY ORDINAL_POSITION");

        [Fact]
        public void Verbindung_gelingt_zur_vorhandenen_und_wirft_oder_meldet_bei_unbekannter_Datenbank()
        {
            Datenbank("PV_Verbindung");
            var v = new pelraVik_Verbindung();

            // prüfen returns nothing and throws on failure. Verbindungsaufbau_erfolgreich reports
            // failure as false plus one message starting "Fehler: Fehlermeldung: ".
            // prüfen_erstellen returns a connection that is still closed.
            v.prüfen(Server, "PV_Verbindung", false, "sa", "geheim");
            Assert.True(v.Verbindungsaufbau_erfolgreich(Server, "PV_Verbindung", false, "sa", "geheim"));
            SqlConnection con = v.prüfen_erstellen(Server, "PV_Verbindung", false, "sa", "geheim");
            Assert.Equal(ConnectionState.Closed, con.State);
            // The closed connection works as given, so the query helper opens it itself; DB_NAME
            // confirms it points at the requested database.
            Assert.Equal("PV_Verbindung", Abfrage.prüfen_ausführen_ReturnString("SELECT DB_NAME()", con, "Test"));

            Assert.Throws<SqlException>(() => v.prüfen(Server, "PV_Unbekannt", false, "sa", "geheim"));
            bool erfolgreich = true;
            Assert.StartsWith("Fehler: Fehlermeldung: ", Assert.Single(Meldungen(() => erfolgreich = v.Verbindungsaufbau_erfolgreich(Server, "PV_Unbekannt", false, "sa", "geheim"))));
            Assert.False(erfolgreich);
            Assert.Throws<SqlException>(() => v.prüfen_erstellen(Server, "PV_Unbekannt", false, "sa", "geheim"));

            // a password with the string's separator stays one value
            v.prüfen(Server, "PV_Verbindung", false, "sa", "ge;heim");
        }

        [Fact]
        public void Abfrage_teilt_Skripte_an_GO_und_liefert_typisierte_Werte()
        {
            Datenbank("PV_Abfrage");
            SqlConnection con = Verbindung();

            // the separator variants, and a GO at the end that leaves an empty piece
            Abfrage.prüfen_ausführen("CREATE TABLE Posten (Nr int, Text nvarchar(50), Betrag decimal(10,2), Aktiv bit)\r\nGO\r\n" +
                "INSERT INTO Posten VALUES (1, N'Miete', 12.5, 1) GO \r\n" +
                "INSERT INTO Posten VALUES (2, NULL, 7.25, 0)\r\ngo \r\n" +
                "INSERT INTO Posten VALUES (3, N'Strom', 0.75, 0) Go\r\n", con, "Test");
            // Three rows show that each piece ran once and the empty piece after the final GO
            // caused no error.
            Assert.Equal("3", Wert("SELECT COUNT(*) FROM Posten"));

            // the first failing batch stops the script, earlier ones stay, the connection is closed again
            Assert.Throws<SqlException>(() => Abfrage.prüfen_ausführen("INSERT INTO Posten VALUES (4, N'davor', 1, 1)\r\nGO\r\n" +
                "INSERT INTO Fehlt VALUES (1)\r\nGO\r\nINSERT INTO Posten VALUES (5, N'danach', 1, 1)", con, "Test"));
            Assert.Equal(ConnectionState.Closed, con.State);
            // Single-value reads also leave the connection closed when they throw.
            Assert.Throws<SqlException>(() => Abfrage.prüfen_ausführen_ReturnString("SELECT X FROM Fehlt", con, "Test"));
            Assert.Equal(ConnectionState.Closed, con.State);

            // Row 4 from the batch before the failure is present and row 5 is not. The NULL Text
            // of row 2 reads back as an empty string in the concatenation.
            DataTable tabelle = Abfrage.prüfen_ausführen_ReturnDataTable("SELECT Nr, Text FROM Posten ORDER BY Nr", con, "Test");
            Assert.Equal(new[] { "Nr", "Text" }, tabelle.Columns.Cast<DataColumn>().Select(s => s.ColumnName));
            Assert.Equal("1 Miete|2 |3 Strom|4 davor", string.Join("|", tabelle.Rows.Cast<DataRow>().Select(z => z[0] + " " + z[1])));

            // ReturnString gives an empty string both for a NULL value and for no row at all.
            Assert.Equal(new[] { "Miete", "", "" }, new[] { 1, 2, 99 }.Select(nr =>
                Abfrage.prüfen_ausführen_ReturnString("SELECT Text FROM Posten WHERE Nr = " + nr, con, "Test")));
            // ReturnInt and ReturnDouble fall back to 0 when no row matches. The sum of rows 1 to
            // 3 is 12.5 + 7.25 + 0.75 = 20.5.
            Assert.Equal(3, Abfrage.prüfen_ausführen_ReturnInt("SELECT Nr FROM Posten WHERE Text = N'Strom'", con, "Test"));
            Assert.Equal(0, Abfrage.prüfen_ausführen_ReturnInt("SELECT Nr FROM Posten WHERE Nr = 99", con, "Test"));
            Assert.Equal(20.5, Abfrage.prüfen_ausführen_ReturnDouble("SELECT SUM(Betrag) FROM Posten WHERE Nr < 4", con, "Test"));
            Assert.Equal(0.0, Abfrage.prüfen_ausführen_ReturnDouble("SELECT Betrag FROM Posten WHERE Nr = 99", con, "Test"));
            // ReturnBool reads bit 1 as true and both bit 0 and a missing row as false.
            Assert.Equal(new[] { true, false, false }, new[] { 1, 2, 99 }.Select(nr =>
                Abfrage.prüfen_ausführen_ReturnBool("SELECT Aktiv FROM Posten WHERE Nr = " + nr, con, "Test")));
        }

        [Fact]
        public void Abfrage_schreibt_Meldung_Syntax_und_Benutzer_ins_Audit_das_auf_das_Limit_gekürzt_wird()
        {
            Datenbank("PV_Audit");
            // calneTorStruktur_prüfen_erzeugen is run so that pelraVikAudit exists. Its rows are
            // then cleared, so only this test's entries are counted.
            new calneTor_pelraVik().calneTorStruktur_prüfen_erzeugen(false);
            Sql("DELETE FROM pelraVikAudit");

            // a good statement and a failing one, each audited with its message before the exception reaches the caller
            Abfrage.prüfen_ausführen("CREATE TABLE Posten (Nr int)", Verbindung(), "Prüfer");
            var fehler = Assert.Throws<SqlException>(() => Abfrage.prüfen_ausführen("INSERT INTO Fehlt VALUES (1)", Verbindung(), "Prüfer"));
            // The audit row of the failure holds the exception message itself, while the success
            // row holds a fixed text.
            Assert.StartsWith("Invalid object name 'Fehlt'.", fehler.Message);
            Assert.Equal("Erfolgreich ausgeführt CREATE TABLE Posten (Nr int) Prüfer|" + fehler.Message + " INSERT INTO Fehlt VALUES (1) Prüfer",
                Zeilen("SELECT Meldung, SQLSyntax, Benutzername FROM pelraVikAudit WHERE Benutzername = N'Prüfer' ORDER BY ID"));

            // over a limit of 3 the oldest rows go and 3 rows stay
            new calneTor_Config().Config_speichern(Server, "PV_Audit", "sa", "geheim", 30, 3);
            // The limit is read from config.xml when the statement runs, so the value saved just
            // before already trims the table, and the newest remaining row is this insert.
            Abfrage.prüfen_ausführen("INSERT INTO Posten VALUES (1)", Verbindung(), "Prüfer");
            Assert.Equal("3", Wert("SELECT COUNT(*) FROM pelraVikAudit"));
            Assert.Equal("INSERT INTO Posten VALUES (1)", Wert("SELECT TOP 1 SQLSyntax FROM pelraVikAudit WHERE Benutzername = N'Prüfer' ORDER BY ID DESC"));
        }

        [Fact]
        public void Tabelle_und_Spalten_werden_angelegt_geprüft_und_gelöscht()
        {
            Datenbank("PV_Tabelle");
            var t = new pelraVik_Tabelle();
            SqlConnection con = Verbindung();
            // Name is the bare name passed to the helpers, and sqlName is the bracketed form the
            // test's own SQL needs. The quote in both checks the helpers' escaping.
            const string Name = "Soll'Haben", sqlName = "[Soll'Haben]";

            Assert.False(t.existiert(Name, con));
            // erzeugen adds a non-nullable ID column that starts at 1, as the first insert shows.
            t.erzeugen(Name, false, con);
            Assert.True(t.existiert(Name, con));
            t.spalte_anfügen(Name, "Text", "nvarchar (100)", true, con);
            t.spalte_anfügen(Name, "Nummer", "int", false, con);
            // Adding a column that already exists is ignored: Text stays nullable instead of
            // becoming a non-nullable int.
            t.spalte_anfügen(Name, "Text", "int", false, con);
            Assert.Equal("ID NO|Text YES|Nummer NO", Spalten(Name));
            Sql("INSERT INTO " + sqlName + " (Text, Nummer) VALUES (N'Anna', 7)");
            Assert.Equal("1", Wert("SELECT ID FROM " + sqlName));

            // present: erzeugen keeps it, with overwrite it starts empty
            t.erzeugen(Name, false, con);
            Assert.Equal("Anna", Wert("SELECT Text FROM " + sqlName));
            t.spalte_löschen(Name, "Text", con);
            // Dropping a column that is already gone raises no error.
            t.spalte_löschen(Name, "Text", con);
            Assert.Equal("ID NO|Nummer NO", Spalten(Name));
            // With overwrite the table is rebuilt with only the ID column, and the row with Anna
            // is gone.
            t.erzeugen(Name, true, con);
            Assert.Equal("ID NO", Spalten(Name));

            t.löschen(Name, con);
            Assert.False(t.existiert(Name, con));
            // löschen on a missing table raises no error. spalte_anfügen on a missing table does
            // nothing and does not create the table.
            t.löschen(Name, con);
            t.spalte_anfügen(Name, "Text", "int", true, con);
            Assert.False(t.existiert(Name, con));
            // A tilde in the name is rejected with ArgumentException.
            Assert.Throws<ArgumentException>(() => t.erzeugen("Soll~Haben", false, con));
        }

        [Fact]
        public void Sicht_wird_erzeugt_geändert_und_gelöscht()
        {
            Datenbank("PV_Sicht");
            SqlConnection con = Verbindung();
            Sql("CREATE TABLE Konten (Nr int, Bezeichnung nvarchar(50))");
            Sql("INSERT INTO Konten VALUES (1, N'Kassa'), (2, N'Bank')");
            var s = new pelraVik_Sicht();
            // Konto builds the view body for one account, so the value read back shows which
            // definition is active.
            string Konto(int Nr) => "SELECT Nr, Bezeichnung FROM Konten WHERE Nr = " + Nr;

            Assert.False(s.existiert("Konto'liste", con));
            s.erzeugen("Konto'liste", false, Konto(1), false, con);
            Assert.True(s.existiert("Konto'liste", con));
            Assert.Equal("Kassa", Wert("SELECT Bezeichnung FROM [Konto'liste]"));
            // erzeugen without overwrite leaves the existing view unchanged; ändern then replaces
            // its query, and erzeugen with overwrite replaces it again.
            s.erzeugen("Konto'liste", false, Konto(2), false, con);
            Assert.Equal("Kassa", Wert("SELECT Bezeichnung FROM [Konto'liste]"));
            s.ändern("Konto'liste", Konto(2), false, con);
            Assert.Equal("Bank", Wert("SELECT Bezeichnung FROM [Konto'liste]"));
            s.erzeugen("Konto'liste", true, Konto(1), false, con);
            Assert.Equal("Kassa", Wert("SELECT Bezeichnung FROM [Konto'liste]"));

            // ändern on a missing view does not create it.
            s.ändern("Fehlt", Konto(1), false, con);
            Assert.False(s.existiert("Fehlt", con));
            s.löschen("Konto'liste", con);
            Assert.False(s.existiert("Konto'liste", con));
        }

        // The stand-in keeps procedures and functions in its catalogue but does not run them: the steps are seen
        // in existiert, and in the errors SQL Server gives for CREATE on an existing or ALTER on a missing object.
        [Fact]
        public void Prozedur_wird_erzeugt_geändert_und_gelöscht()
        {
            Datenbank("PV_Prozedur");
            SqlConnection con = Verbindung();
            var p = new pelraVik_Prozedur();

            Assert.False(p.existiert("Rechnen", con));
            p.erzeugen("Rechnen", false, "@Wert int", "SELECT @Wert * 2", false, con);
            Assert.True(p.existiert("Rechnen", con));
            // Creating an existing procedure without overwrite and then altering it must both
            // finish without an error reaching the test.
            p.erzeugen("Rechnen", false, "@Wert int", "SELECT @Wert * 3", false, con);
            p.ändern("Rechnen", false, "@Wert int", "SELECT @Wert * 3", false, con);
            p.erzeugen("Rechnen", true, "@Wert int", "SELECT @Wert + 1", false, con);
            Assert.True(p.existiert("Rechnen", con));

            // Altering a missing procedure does not create it, and a second löschen on the dropped
            // procedure raises no error.
            p.ändern("Fehlt", true, "@Wert int", "SELECT @Wert", false, con);
            Assert.False(p.existiert("Fehlt", con));
            p.löschen("Rechnen", con);
            Assert.False(p.existiert("Rechnen", con));
            p.löschen("Rechnen", con);
        }

        [Fact]
        public void Tabellenwertfunktion_wird_erzeugt_geändert_und_gelöscht()
        {
            Datenbank("PV_Funktion");
            SqlConnection con = Verbindung();
            var f = new pelraVik_Tabellenwertfunktion();
            // Erzeugen fixes every argument but the overwrite flag, so the repeated calls differ
            // only in that flag.
            void Erzeugen(bool Überschreiben) => f.erzeugen("Reihe", Überschreiben, "Ergebnis", "Zahl int", "@Bis int", "INSERT INTO @Ergebnis VALUES (@Bis)", false, con);

            Assert.False(f.existiert("Reihe", con));
            Erzeugen(false);
            Assert.True(f.existiert("Reihe", con));
            Erzeugen(false);
            f.ändern("Reihe", false, "Ergebnis", "Zahl int", "@Bis int", "INSERT INTO @Ergebnis VALUES (@Bis * 2)", false, con);
            Erzeugen(true);
            Assert.True(f.existiert("Reihe", con));

            // As with views and procedures, ändern on a missing function leaves it missing, and a
            // second löschen raises no error.
            f.ändern("Fehlt", false, "Ergebnis", "Zahl int", "@Bis int", "INSERT INTO @Ergebnis VALUES (@Bis)", false, con);
            Assert.False(f.existiert("Fehlt", con));
            f.löschen("Reihe", con);
            Assert.False(f.existiert("Reihe", con));
            f.löschen("Reihe", con);
        }

        [Fact]
        public void Datenbank_wird_aus_master_erzeugt_und_gelöscht()
        {
            Datenbank("PV_Datenbank");
            // Databases are created and dropped through the master connection read from the
            // config.
            SqlConnection master = new calneTor_Config().SystemMasterDB_Verbindung_auslesen();
            var d = new pelraVik_Datenbank();
            // The name holds a closing bracket and a quote, so it needs escaping both as an
            // identifier and as a string literal.
            const string Name = "PV]'Neu";
            // löschen on a missing database raises no error, so this start works whether or not
            // the database exists.
            d.löschen(Name, master);
            Assert.False(d.existiert(Name, master));

            d.erzeugen(Name, false, master);
            Assert.True(d.existiert(Name, master));
            SqlConnection neu = new pelraVik_Verbindung().prüfen_erstellen(Server, Name, false, "sa", "geheim");
            new pelraVik_Tabelle().erzeugen("Probe", false, neu);
            // Creating without overwrite keeps the database and its table. With overwrite the
            // database is rebuilt and the table is gone, as seen through the same connection.
            d.erzeugen(Name, false, master);
            Assert.True(new pelraVik_Tabelle().existiert("Probe", neu));
            d.erzeugen(Name, true, master);
            Assert.False(new pelraVik_Tabelle().existiert("Probe", neu));

            d.löschen(Name, master);
            Assert.False(d.existiert(Name, master));
        }

        [Fact]
        public void Systemstruktur_Datenbank_und_Loginjournal()
        {
            Datenbank("PV_Struktur");
            SqlConnection master = new calneTor_Config().SystemMasterDB_Verbindung_auslesen();
            Assert.True(new pelraVik_Datenbank().existiert("PV_Struktur", master));
            Sql("CREATE TABLE Bleibt (A int)");
            // Datenbank_prüfen_erzeugen leaves an existing database and its tables in place.
            new calneTor_pelraVik().Datenbank_prüfen_erzeugen();
            Assert.True(new pelraVik_Tabelle().existiert("Bleibt", Verbindung()));

            var system = new calneTor_pelraVik();
            // Without the flag, the audit, user and login journal tables are created but not the
            // client master table. Passing true adds that table, and the user table then holds one
            // admin group row.
            system.calneTorStruktur_prüfen_erzeugen(false);
            Assert.Equal("ID NO|Logdatum NO|Meldung NO|SQLSyntax NO|Benutzername NO", Spalten("pelraVikAudit"));
            Assert.Equal("ID NO|Benutzername YES|Vorname YES|Nachname YES|Email YES|Inaktiv YES|Superuser YES|Typ YES|ZugehörigeGruppenID YES|Hintergrundfarbe YES",
                Spalten("bsrBenutzerverwaltung"));
            Assert.Equal("ID NO|Benutzername NO|Log Art NO|Zeitstempel NO", Spalten("evtadorLoginJournal"));
            Assert.False(new pelraVik_Tabelle().existiert("bsrMandantenstamm", Verbindung()));

            system.calneTorStruktur_prüfen_erzeugen(true);
            Assert.Equal("ID NO|Mandantennummer NO|Mandantenbezeichnung NO|Mandantenfarbe NO|Periode NO|Wirtschaftsjahr NO|mesoyear NO|Servername NO|Datenbankname NO|Benutzer NO|Kennwort NO",
                Spalten("bsrMandantenstamm"));
            Assert.Equal("1 evtadorAdminGruppe  Administration  False True Gruppe 0 ", Zeilen("SELECT * FROM bsrBenutzerverwaltung"));

            // The quote in the user name is escaped. true writes a login entry and false a logout
            // entry.
            system.Login_Journaleintrag_setzen(true, "O'Brien");
            system.Login_Journaleintrag_setzen(false, "O'Brien");
            Assert.Equal("O'Brien Anmeldung|O'Brien Abmeldung", Zeilen("SELECT Benutzername, [Log Art] FROM evtadorLoginJournal ORDER BY ID"));

            // 6 rows over a limit of 4: the 2 oldest go, though all 3 old rows share one time stamp
            for (int i = 1; i <= 3; i++)
                Sql("INSERT INTO evtadorLoginJournal (Benutzername, [Log Art], Zeitstempel) VALUES (N'alt " + i + "', N'Anmeldung', '2020-01-01T00:00:00')");
            // The audit limit saved here, 4, also trims the login journal.
            new calneTor_Config().Config_speichern(Server, "PV_Struktur", "sa", "geheim", 30, 4);
            system.Login_Journaleintrag_setzen(true, "Anna");
            // Ties on the time stamp are broken by ID, so alt 1 and alt 2 go, while alt 3 stays
            // with the two O'Brien rows and the new Anna row.
            Assert.Equal("alt 3|O'Brien|O'Brien|Anna", Zeilen("SELECT Benutzername FROM evtadorLoginJournal ORDER BY Zeitstempel, ID"));
        }
    }
}
