namespace pelraVik
{
    using System.Data.SqlClient;

    /// <summary>
    /// Builds SQL Server connection strings from separate login parts and opens test connections.
    /// No method here keeps a connection open, and values go into the strings through
    /// SqlConnectionStringBuilder, which quotes them.
    /// </summary>
    public class pelraVik_Verbindung
    {
        // Methode prüft ob die angegebenen Anmeldedaten für das SQL-Server Login gültig sind und wirft bei fehlgeschlagenem
        // Verbindungsaufbau eine Exception.
        public void prüfen(string Servername, string Datenbankname, bool WindowsAuthentifizierung, string Benutzername, string Passwort)
        {
            string Verbindungsstring = null;

            // True ignores Benutzername and Passwort, and the login uses the Windows account
            // running the program.
            if (WindowsAuthentifizierung == true)
            {
                // Windows Verbindung
                Verbindungsstring = new SqlConnectionStringBuilder { DataSource = Servername, InitialCatalog = Datenbankname, IntegratedSecurity = true }.ConnectionString;
            }
            else
            {
                // SQL-Verbindung
                Verbindungsstring = new SqlConnectionStringBuilder { DataSource = Servername, InitialCatalog = Datenbankname, UserID = Benutzername, Password = Passwort }.ConnectionString;
            }

            // SQL-Connection öffnen (wenn nicht geht soll Exception geworfen werden also keine TRY - Catch)
            System.Data.SqlClient.SqlConnection SQLConnection = new System.Data.SqlClient.SqlConnection(Verbindungsstring);
            // Any SqlException from a wrong server, database or login goes straight to the caller.
            // Open and Close are the whole check, and the connection object is then dropped.
            SQLConnection.Open();
            SQLConnection.Close();
        }

        // Methode erzeugt den SQL - Verbindungsstring für die Anmeldung am SQL Server
        public string Verbindungsstring_ReturnString(string Servername, string Datenbankname, bool WindowsAuthentifizierung, string Benutzername, string Passwort)
        {
            string Verbindungsstring = null;

            // Uses the same two formats as prüfen, so a string from here matches the one prüfen
            // tested.
            if (WindowsAuthentifizierung == true)
            {
                // Windows Verbindung
                Verbindungsstring = new SqlConnectionStringBuilder { DataSource = Servername, InitialCatalog = Datenbankname, IntegratedSecurity = true }.ConnectionString;
            }
            else
            {
                // SQL-Verbindung
                Verbindungsstring = new SqlConnectionStringBuilder { DataSource = Servername, InitialCatalog = Datenbankname, UserID = Benutzername, Password = Passwort }.ConnectionString;
            }

            return Verbindungsstring;
        }

        // Die Methode prüft ob die angegebenen Verbindungsdaten für SQL passen und gibt ein Bool zurück
        public bool Verbindungsaufbau_erfolgreich(string Servername, string Datenbankname, bool WindowsAuthentifizierung, string Benutzername, string Passwort)
        {
            // Stays false only until the open succeeds. A failure is shown as a message and gives
            // false.
            bool erfolgreich = false;

            try
            {
                string Verbindungsstring = null;

                if (WindowsAuthentifizierung == true)
                {
                    // Windows Verbindung
                    Verbindungsstring = new SqlConnectionStringBuilder { DataSource = Servername, InitialCatalog = Datenbankname, IntegratedSecurity = true }.ConnectionString;
                }
                else
                {
                    // SQL-Verbindung
                    Verbindungsstring = new SqlConnectionStringBuilder { DataSource = Servername, InitialCatalog = Datenbankname, UserID = Benutzername, Password = Passwort }.ConnectionString;
                }

                // SQL-Connection öffnen
                System.Data.SqlClient.SqlConnection SQLConnection = new System.Data.SqlClient.SqlConnection(Verbindungsstring);
                SQLConnection.Open();
                SQLConnection.Close();

                erfolgreich = true;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Fehlermeldung: " + "\r\n" + ex.Message, "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }


            return erfolgreich;
        }

        // Methode prüft ob die angegebenen Anmeldedaten für das SQL-Server Login gültig sind und wirft bei fehlgeschlagenem
        // Verbindungsaufbau eine Exception.
        // Gibt dann aber noch SQLConnection zurück die dann in einem Query direkt verwendet werden kann
        public System.Data.SqlClient.SqlConnection prüfen_erstellen(string Servername, string Datenbankname, bool WindowsAuthentifizierung,
                                                                    string Benutzername, string Passwort)
        {
            // The connection is built twice, once inside prüfen for the test and again here. The
            // returned object has never been opened.
            System.Data.SqlClient.SqlConnection erstellteConnection = null;

            // Verbindung prüfen
            this.prüfen(Servername, Datenbankname, WindowsAuthentifizierung, Benutzername, Passwort);

            // Verbindung bei erfolg erstellen
            if (WindowsAuthentifizierung == true)
            {
                // Windows Verbindung
                erstellteConnection = new System.Data.SqlClient.SqlConnection(new SqlConnectionStringBuilder { DataSource = Servername, InitialCatalog = Datenbankname, IntegratedSecurity = true }.ConnectionString);
            }
            else
            {
                // SQL-Verbindung
                erstellteConnection =
                    new System.Data.SqlClient.SqlConnection(new SqlConnectionStringBuilder { DataSource = Servername, InitialCatalog = Datenbankname, UserID = Benutzername, Password = Passwort }.ConnectionString);
            }

            // Returned closed. The caller must open and dispose it.
            return erstellteConnection;
        }

        // Methode erstellt aus dem übergebenen Verbindungsstring eine SQLConnection, die dann in einem Query direkt
        // verwendet werden kann
        public System.Data.SqlClient.SqlConnection Verbindunsstring_aus_String_prüfen_erstellen(string Verbindungsstring)
        {
            // No test is made here, despite the name. A malformed string fails in the
            // SqlConnection constructor, and a bad login only fails when the caller opens the
            // connection.
            // Verbindung erstellen
            return new System.Data.SqlClient.SqlConnection(Verbindungsstring);
        }

        // Methode prüft ob die angegebenen Anmeldedaten für das SQL-Server Login gültig sind und wirft bei fehlgeschlagenem
        // Verbindungsaufbau eine Exception.
        public void Verbindunsstring_prüfen(System.Data.SqlClient.SqlConnection Verbindung)
        {
            // The caller's own connection object is opened and closed. It must be closed on entry,
            // because Open throws on an already open connection.
            try
            {
                Verbindung.Open();
                Verbindung.Close();
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }
    }
}
