/*
 * Runs T-SQL against SQL Server and manages dbo views, procedures, tables, table-valued functions
 * and whole databases by generating DDL text. pelraVik_Abfrage is the one execution path: each
 * call opens the passed connection, runs the text with a configured timeout, closes the connection
 * in finally, then writes an audit row and trims the audit table to a configured size. The object
 * classes share one pattern: existiert runs a catalog lookup through
 * prüfen_ausführen_ReturnString, and erzeugen, löschen and ändern consult it before building
 * scripts whose GO lines prüfen_ausführen splits into batches. Since each call opens and closes
 * the connection itself, it must be closed on entry.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace pelraVik
{
	/// <summary>
	/// All six execution methods share one shape: open, run with the configured timeout, copy the
	/// exception message into Meldung and rethrow, then close and audit in finally. So every call
	/// is audited once, on success with the fixed success text and on failure with the error
	/// message, and the caller still sees the original exception.
	/// </summary>
	public class pelraVik_Abfrage
	{
		public void prüfen_ausführen(string Syntax, SqlConnection Verbindung, string AusführenderUserName)
		{
			// The timeout is read from a fresh config object on every call, so a changed setting
			// applies to the next statement without a restart.
			int Abfragetimeout_Sekunden = new calneTor.calneTor_Config().Abfragetimeout_auslesen();

            // Aufsplitten nach GO
            Syntax = Syntax.Replace(" GO \r\n", "~").Replace(" GO\r\n", "~").Replace(" gO \r\n", "~").Replace(" gO\r\n", "~").Replace(" Go \r\n", "~").Replace(" Go\r\n", "~").Replace(" go \r\n", "~").Replace(" go\r\n", "~");
			// Two passes turn a GO line in any letter case into ~: the first pass catches GO
			// preceded by a space at a line end, this one catches GO standing alone between line
			// breaks. Example: "SET ANSI_NULLS ON \r\nGO \r\nSET QUOTED_IDENTIFIER ON" has no
			// space before GO, so only this pass matches and it yields "SET ANSI_NULLS ON ~SET
			// QUOTED_IDENTIFIER ON". A GO not followed by CRLF, such as one at the very end of the
			// text, stays in place.
			Syntax = Syntax.Replace("\r\nGO \r\n", "~").Replace("\r\nGO\r\n", "~").Replace("\r\ngO \r\n", "~").Replace("\r\ngO\r\n", "~").Replace("\r\nGo \r\n", "~").Replace("\r\nGo\r\n", "~").Replace("\r\ngo \r\n", "~").Replace("\r\ngo\r\n", "~");
			string[] delimiters = { "~" };
			// StringSplitOptions.None keeps empty pieces, e.g. two separators in a row give an
			// empty string, which the loop skips. Any literal ~ in the SQL also splits it, which
			// is why the Bezeichner helpers below reject ~ in names.
			string[] stringArray = Syntax.Split(delimiters, StringSplitOptions.None);

			string Fehlerzeile = null;
			string Meldung = "Erfolgreich ausgeführt";
			try
			{
				// SqlConnection.Open throws if the connection is already open, so callers must
				// hand over a closed connection.
				Verbindung.Open();

				foreach (string Zeile in stringArray)
				{
					// Empty pieces come from adjacent or leading separators; sending them would
					// fail as an empty command.
					if (Zeile != "")
					{
						Fehlerzeile = Zeile.Replace("\r\n", "");
                        // Each piece runs as its own command on the same open connection, so
                        // session state such as SET options or USE carries into later batches.
                        // Execution stops at the first failing batch, and batches already run stay
                        // applied.
                        SqlCommand cmd = new SqlCommand(Zeile, Verbindung);
						cmd.CommandTimeout = Abfragetimeout_Sekunden;

						cmd.ExecuteNonQuery();
					}
				}
			}
			catch (Exception e)
			{
				// A bare throw keeps the original stack trace; Meldung only feeds the audit row
				// written in finally.
				Meldung = e.Message;
				throw;
			}
			finally
			{
				// If Open itself failed the state is not Open, so Close is skipped.
				if (Verbindung.State == System.Data.ConnectionState.Open)
				{
					Verbindung.Close();
				}
				// The audit opens its own connection from config, so it runs after this one is
				// closed. It receives Syntax after the ~ replacement, so the logged text shows ~
				// where each GO stood.
				pelraVikAudit_Eintrag_ausführen(Meldung, Syntax, AusführenderUserName);
			}
		}

		/// <summary>
		/// Runs the text as a single command without GO splitting and returns its rows; on failure
		/// the exception propagates and nothing is returned.
		/// </summary>
		public DataTable prüfen_ausführen_ReturnDataTable(string Syntax, SqlConnection Verbindung, string AusführenderUserName)
		{
			string Meldung = "Erfolgreich ausgeführt";
			int Abfragetimeout_Sekunden = new calneTor.calneTor_Config().Abfragetimeout_auslesen();

			DataTable Ergebnistabelle = new DataTable();

			try
			{
				Verbindung.Open();

				SqlCommand command = new SqlCommand(Syntax, Verbindung);
				command.CommandTimeout = Abfragetimeout_Sekunden;

				SqlDataAdapter Dataadapter = new SqlDataAdapter(command);

				// Fill opens no connection of its own here because it is already open, and a query
				// with no rows still yields a table with its columns and zero rows.
				Dataadapter.Fill(Ergebnistabelle);

            }
			catch (Exception e)
			{
				Meldung = e.Message;
				throw;
			}
			finally
			{
				if (Verbindung.State == System.Data.ConnectionState.Open)
				{
					Verbindung.Close();
				}
				pelraVikAudit_Eintrag_ausführen(Meldung, Syntax, AusführenderUserName);
			}
			return Ergebnistabelle;
		}

		public String prüfen_ausführen_ReturnString(string Syntax, SqlConnection Verbindung, string AusführenderUserName)
		{
			string ausgabeString = null;
			int Abfragetimeout_Sekunden = new calneTor.calneTor_Config().Abfragetimeout_auslesen();
			string Meldung = "Erfolgreich ausgeführt";
			try
			{
				Verbindung.Open();
				SqlCommand command = new SqlCommand(Syntax, Verbindung);
				command.CommandTimeout = Abfragetimeout_Sekunden;
				// ExecuteScalar gives the first column of the first row; Convert.ToString turns
				// both a missing row (null) and SQL NULL (DBNull) into "", which is what the
				// existiert methods test for.
				ausgabeString = Convert.ToString(command.ExecuteScalar());
			}
			catch (Exception e)
			{
				Meldung = e.Message;
				throw;
			}
			finally
			{
				if (Verbindung.State == System.Data.ConnectionState.Open)
				{
					Verbindung.Close();
				}
				pelraVikAudit_Eintrag_ausführen(Meldung, Syntax, AusführenderUserName);
			}
			return ausgabeString;
		}

		public int prüfen_ausführen_ReturnInt(string Syntax, SqlConnection Verbindung, string AusführenderUserName)
		{
			int ausgabeInt = 0;
			int Abfragetimeout_Sekunden = new calneTor.calneTor_Config().Abfragetimeout_auslesen();
			string Meldung = "Erfolgreich ausgeführt";
			try
			{
				Verbindung.Open();
				SqlCommand command = new SqlCommand(Syntax, Verbindung);
				command.CommandTimeout = Abfragetimeout_Sekunden;
				// No row (null) converts to 0, while a SQL NULL arrives as DBNull, which
				// Convert.ToInt32 rejects with InvalidCastException; that exception is audited and
				// rethrown like a SQL error.
				ausgabeInt = Convert.ToInt32(command.ExecuteScalar());
			}
			catch (Exception e)
			{
				Meldung = e.Message;
				throw;
			}
			finally
			{
				if (Verbindung.State == System.Data.ConnectionState.Open)
				{
					Verbindung.Close();
				}
				pelraVikAudit_Eintrag_ausführen(Meldung, Syntax, AusführenderUserName);
			}
			return ausgabeInt;
		}

		public double prüfen_ausführen_ReturnDouble(string Syntax, SqlConnection Verbindung, string AusführenderUserName)
		{
			double ausgabeDouble = 0;
			int Abfragetimeout_Sekunden = new calneTor.calneTor_Config().Abfragetimeout_auslesen();
			string Meldung = "Erfolgreich ausgeführt";
			try
			{
				Verbindung.Open();
				SqlCommand command = new SqlCommand(Syntax, Verbindung);
				command.CommandTimeout = Abfragetimeout_Sekunden;
				// Same conversion rules as the int variant: no row gives 0, DBNull throws.
				ausgabeDouble = Convert.ToDouble(command.ExecuteScalar());
			}
			catch (Exception e)
			{
				Meldung = e.Message;
				throw;
			}
			finally
			{
				if (Verbindung.State == System.Data.ConnectionState.Open)
				{
					Verbindung.Close();
				}
				pelraVikAudit_Eintrag_ausführen(Meldung, Syntax, AusführenderUserName);
			}
			return ausgabeDouble;
		}

		public Boolean prüfen_ausführen_ReturnBool(string Syntax, SqlConnection Verbindung, string AusführenderUserName)
		{
			bool ausgabeBool = false;
			int Abfragetimeout_Sekunden = new calneTor.calneTor_Config().Abfragetimeout_auslesen();
			string Meldung = "Erfolgreich ausgeführt";
			try
			{
				Verbindung.Open();
				SqlCommand command = new SqlCommand(Syntax, Verbindung);
				command.CommandTimeout = Abfragetimeout_Sekunden;
				// No row gives false; a numeric value converts to true when non-zero, and a string
				// must read True or False or the conversion throws.
				ausgabeBool = Convert.ToBoolean(command.ExecuteScalar());
			}
			catch (Exception e)
			{
				Meldung = e.Message;
				throw;
			}
			finally
			{
				if (Verbindung.State == System.Data.ConnectionState.Open)
				{
					Verbindung.Close();
				}
				pelraVikAudit_Eintrag_ausführen(Meldung, Syntax, AusführenderUserName);
			}
			return ausgabeBool;
		}

		/// <summary>
		/// Writes one audit row and then deletes the oldest rows beyond the limit from
		/// SQLAudit_auslesen, all on a connection to the system database taken from config.
		/// </summary>
		public void pelraVikAudit_Eintrag_ausführen(string Meldung, string SQLSyntax, string AusführenderUserName)
		{
			SqlConnection con = null;
			// The catch below discards every exception, so a failing audit, called from the
			// execution methods' finally blocks, neither replaces the caller's exception nor turns
			// a successful call into a failure.
			try
			{
				con = new calneTor.calneTor_Config().SystemDB_Verbindung_auslesen();
				int Abfragetimeout_Sekunden = new calneTor.calneTor_Config().Abfragetimeout_auslesen();

				con.Open();

				// Values go in as parameters and the timestamp is taken on the server, so the
				// logged SQL text needs no escaping.
				SqlCommand cmd = new SqlCommand("INSERT INTO pelraVikAudit (Logdatum, Meldung, SQLSyntax, Benutzername) VALUES " +
					"(CURRENT_TIMESTAMP, @Meldung, @SQLSyntax, @Benutzername)", con);
				cmd.Parameters.AddWithValue("@Meldung", Meldung);
				cmd.Parameters.AddWithValue("@SQLSyntax", SQLSyntax);
				// A null user name is stored as an empty string.
				cmd.Parameters.AddWithValue("@Benutzername", AusführenderUserName ?? "");
				cmd.CommandTimeout = Abfragetimeout_Sekunden;
				cmd.ExecuteNonQuery();


				// Counted after the insert, so the count includes the row just written.
				SqlCommand PrüfCmd = new SqlCommand("SELECT     COUNT_BIG(ID) AS Anzahl FROM pelraVikAudit", con);
				PrüfCmd.CommandTimeout = Abfragetimeout_Sekunden;
				int Zeilenanzahl = Convert.ToInt32(PrüfCmd.ExecuteScalar());

				int ZeilenanzahlLöschen = new calneTor.calneTor_Config().SQLAudit_auslesen();

				// Example: with 105 rows and a limit of 100, TOP(5) is deleted. With 100 rows or
				// fewer, TOP(0) deletes nothing.
				if (Zeilenanzahl > ZeilenanzahlLöschen)
				{
					ZeilenanzahlLöschen = Zeilenanzahl - ZeilenanzahlLöschen;
				}
				else
				{
					ZeilenanzahlLöschen = 0;
				}

				// Alte Zeilen löschen
				SqlCommand LöschCmd = new SqlCommand("DELETE FROM pelraVikAudit WHERE ID in (SELECT TOP(" + ZeilenanzahlLöschen + ") ID from pelraVikAudit order by logdatum, ID) ", con);

				// Oldest rows go first by logdatum, with ID breaking ties between equal
				// timestamps; TOP(0) deletes nothing.
				LöschCmd.CommandTimeout = Abfragetimeout_Sekunden;
				LöschCmd.ExecuteNonQuery();
			}
			catch
			{
			}
			finally
			{
				// con stays null when reading the connection from config threw, so the null check
				// guards the close.
				if (con != null && con.State == System.Data.ConnectionState.Open)
				{
					con.Close();
				}
			}
		}
	}

	/// <summary>
	/// Manages views in the dbo schema; each method opens and closes the given connection through
	/// pelraVik_Abfrage, so the calls can run one after another on one closed connection.
	/// </summary>
	public class pelraVik_Sicht
	{
		/// <summary>
		/// Makes a name usable inside [...]: ~ and CRLF are rejected because prüfen_ausführen would
		/// split the script at them, and ] is doubled, e.g. "a]b" becomes [a]]b]. Null becomes an
		/// empty name.
		/// </summary>
		private static string Bezeichner(string Name)
		{
			if (Name != null && (Name.Contains("~") || Name.Contains("\r\n")))
			{
				throw new ArgumentException("Der Name darf kein Batch-Trennzeichen enthalten.", "Name");
			}
			return (Name ?? "").Replace("]", "]]");
		}

		/// <summary>
		/// Doubles single quotes for use inside '...', e.g. O'Neil becomes 'O''Neil'; null becomes
		/// ''.
		/// </summary>
		private static string Literal(string Text)
		{
			return (Text ?? "").Replace("'", "''");
		}

		public bool existiert(string Sichtname, SqlConnection Verbindung)
		{

			bool existiertinDB = false;

			try
			{
				// The bracketed name sits inside an N'...' literal, so both escapes apply in this
				// order: o'x] becomes [o'x]]] via Bezeichner, then o''x]] inside the quotes via
				// Literal.
				string Syntax = "SELECT name FROM sys.views WHERE object_id = OBJECT_ID(N'[dbo].[" + Literal(Bezeichner(Sichtname)) + "]')";
				string Abfrageergebnis = new pelraVik_Abfrage().prüfen_ausführen_ReturnString(Syntax, Verbindung, "Systemuser");


				// No matching view yields "" from the string variant, so any other value means the
				// view exists.
				if (Abfrageergebnis != "")
				{
					existiertinDB = true;
				}

			}
			catch (Exception)
			{
				throw;
			}

			return existiertinDB;
		}

		public void erzeugen(string Sichtname, bool ÜberschreibenWennVorhanden, string SelectSyntax, bool WithEncryption, SqlConnection Verbindung)
		{

			try
			{
				// An existing view is dropped only when overwriting is allowed; otherwise the
				// method returns without error and leaves the existing view untouched.
				bool existiertinDB = this.existiert(Sichtname, Verbindung);

				// wenn vorhanden, dann Sicht löschen
				if (existiertinDB == true)
				{
					if (ÜberschreibenWennVorhanden == true)
					{
						// löschen
						löschen(Sichtname, Verbindung);
					}
					else
					{
						return;
					}
				}


				// CREATE VIEW must be the only statement in its batch, so the SET lines are split
				// off by GO lines that prüfen_ausführen turns into separate batches. The
				// encryption option lands between the view name and AS, and SelectSyntax is
				// appended as given.
				string WithEncryptionString = "";

				if (WithEncryption == true)
				{
					WithEncryptionString = "with encryption";
				}
				
				// Erzeugung der Syntax
				string Syntax = "SET ANSI_NULLS ON \r\n" +
					"SET ANSI_WARNINGS ON \r\n" +
					"GO \r\n" +
					"SET QUOTED_IDENTIFIER ON \r\n" +
					"GO \r\n" +
					"create view [dbo].[" + Bezeichner(Sichtname) + "] " + WithEncryptionString + " as \r\n" + SelectSyntax;



				//ausführen
				new pelraVik_Abfrage().prüfen_ausführen(Syntax, Verbindung, "Systemuser");
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Drops the view only if existiert finds it, so a missing view is a silent no-op.
		/// </summary>
		public void löschen(string Sichtname, SqlConnection Verbindung)
		{
			try
			{
				bool existiertinDB = this.existiert(Sichtname, Verbindung);

				// wenn vorhanden, dann Sicht löschen
				if (existiertinDB == true)
				{

					// Erzeugung der Syntax
					string Syntax = "DROP VIEW [dbo].[" + Bezeichner(Sichtname) + "]";


					//ausführen
					new pelraVik_Abfrage().prüfen_ausführen(Syntax, Verbindung, "Systemuser");
				}
			}
			catch (Exception)
			{
				throw;
			}
		}


		/// <summary>
		/// Does nothing when the view is missing; ALTER VIEW replaces the definition while keeping
		/// permissions granted on the view.
		/// </summary>
		public void ändern(string Sichtname, string SelectSyntax, bool WithEncryption, SqlConnection Verbindung)
		{

			try
			{
				bool existiertinDB = this.existiert(Sichtname, Verbindung);

				// wenn vorhanden, dann Sicht ändern
				if (existiertinDB == true)
				{
					string WithEncryptionString = "";

					if (WithEncryption == true)
					{
						WithEncryptionString = "with encryption";
					}

					// Erzeugung der Syntax
					string Syntax = "SET ANSI_NULLS ON \r\n" +
						"GO \r\n" +
						"SET QUOTED_IDENTIFIER ON \r\n" +
						"GO \r\n" +
						"alter view [dbo].[" + Bezeichner(Sichtname) + "] "  + WithEncryptionString + " as \r\n" + SelectSyntax;

					//ausführen
					new pelraVik_Abfrage().prüfen_ausführen(Syntax, Verbindung, "Systemuser");
				}
			}
			catch (Exception)
			{
				throw;
			}
		}
	}

	/// <summary>
	/// Manages stored procedures in dbo with the same existiert, erzeugen, löschen and ändern
	/// pattern as the view class.
	/// </summary>
	public class pelraVik_Prozedur
	{
		private static string Bezeichner(string Name)
		{
			if (Name != null && (Name.Contains("~") || Name.Contains("\r\n")))
			{
				throw new ArgumentException("Der Name darf kein Batch-Trennzeichen enthalten.", "Name");
			}
			return (Name ?? "").Replace("]", "]]");
		}

		private static string Literal(string Text)
		{
			return (Text ?? "").Replace("'", "''");
		}

		public bool existiert(string Prozedurname, SqlConnection Verbindung)
		{

			bool existiertinDB = false;

			try
			{
				// Type P is a T-SQL procedure and PC a CLR procedure; a function or table with the
				// same name does not count.
				string Syntax = "SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + Literal(Bezeichner(Prozedurname)) + "]') AND type in (N'P', N'PC')";
				string Abfrageergebnis = new pelraVik_Abfrage().prüfen_ausführen_ReturnString(Syntax, Verbindung, "Systemuser");


				if (Abfrageergebnis != "")
				{
					existiertinDB = true;
				}

			}
			catch (Exception)
			{
				throw;
			}

			return existiertinDB;
		}

		public void erzeugen(string Prozedurname, bool ÜberschreibenWennVorhanden, string Parameterzeile, string ProzedurSyntax, bool WithEncryption, SqlConnection Verbindung)
		{

			try
			{
				// With overwriting off, an existing procedure is left as is and the method returns
				// without error.
				bool existiertinDB = this.existiert(Prozedurname, Verbindung);

				// wenn vorhanden, dann Prozedur löschen?
				if (existiertinDB == true)
				{
					if (ÜberschreibenWennVorhanden == true)
					{
						// löschen
						löschen(Prozedurname, Verbindung);
					}
					else
					{
						return;
					}
				}


				// The generated text reads CREATE PROCEDURE [dbo].[name], then Parameterzeile
				// verbatim (e.g. "@Id int"), the encryption option, then AS BEGIN SET NOCOUNT ON;
				// body END. CREATE PROCEDURE must start its batch, hence the GO lines before it.
				string WithEncryptionString = "";

				if (WithEncryption == true)
				{
					WithEncryptionString = "with encryption";
				}

				// Erzeugung der Syntax
				string Syntax = "SET ANSI_NULLS ON \r\n" +
					"GO \r\n" + 
					"SET QUOTED_IDENTIFIER ON \r\n" +
					"GO \r\n" +
					"CREATE PROCEDURE [dbo].[" + Bezeichner(Prozedurname) + "] \r\n" + Parameterzeile + " " + WithEncryptionString + " \r\n" +
					"AS \r\nBEGIN \r\nSET NOCOUNT ON; \r\n" + ProzedurSyntax + " \r\nEND \r\n";


				//ausführen
				new pelraVik_Abfrage().prüfen_ausführen(Syntax, Verbindung, "Systemuser");
			}
			catch (Exception)
			{
				throw;
			}
		}

		public void löschen(string Prozedurname, SqlConnection Verbindung)
		{
			try
			{
				// Drops only an existing procedure; otherwise nothing happens.
				bool existiertinDB = this.existiert(Prozedurname, Verbindung);

				// wenn vorhanden, dann Prozedur löschen
				if (existiertinDB == true)
				{
					
					// Erzeugung der Syntax
					string Syntax = "DROP PROCEDURE [dbo].[" + Bezeichner(Prozedurname) + "]";


					//ausführen
					new pelraVik_Abfrage().prüfen_ausführen(Syntax, Verbindung, "Systemuser");
				}
			}
			catch (Exception)
			{
				throw;
			}
		}


		public void ändern(string Prozedurname, bool ÜberschreibenWennVorhanden, string Parameterzeile, string ProzedurSyntax, bool WithEncryption, SqlConnection Verbindung)
		{

			try
			{
				// Runs ALTER only when the procedure exists; a missing procedure is not created.
				bool existiertinDB = this.existiert(Prozedurname, Verbindung);

				// wenn vorhanden, dann Prozedur ändern?
				if (existiertinDB == true)
				{

					string WithEncryptionString = "";

					if (WithEncryption == true)
					{
						WithEncryptionString = "with encryption";
					}

					// Erzeugung der Syntax
					string Syntax = "SET ANSI_NULLS ON \r\n" +
						"GO \r\n" +
						"SET QUOTED_IDENTIFIER ON \r\n" +
						"GO \r\n" +
						"ALTER PROCEDURE [dbo].[" + Bezeichner(Prozedurname) + "] \r\n" + Parameterzeile + " "  + WithEncryptionString + " \r\n" +
						"AS \r\nBEGIN \r\nSET NOCOUNT ON; \r\n" + ProzedurSyntax + " \r\nEND \r\n";


					//ausführen
					new pelraVik_Abfrage().prüfen_ausführen(Syntax, Verbindung, "Systemuser");					
				}
			}
			catch (Exception)
			{
				throw;
			}
		}
	}

	/// <summary>
	/// Manages dbo tables: erzeugen creates a table holding only an ID key, and spalte_anfügen and
	/// spalte_löschen change the columns afterwards.
	/// </summary>
	public class pelraVik_Tabelle
	{
		private static string Bezeichner(string Name)
		{
			if (Name != null && (Name.Contains("~") || Name.Contains("\r\n")))
			{
				throw new ArgumentException("Der Name darf kein Batch-Trennzeichen enthalten.", "Name");
			}
			return (Name ?? "").Replace("]", "]]");
		}

		private static string Literal(string Text)
		{
			return (Text ?? "").Replace("'", "''");
		}
		public bool existiert(string Tabellenname, SqlConnection Verbindung)
		{

			bool existiertinDB = false;

			try
			{
				// Type U limits the match to user tables, so a view with the same name is not
				// reported.
				string Syntax = "SELECT name FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + Literal(Bezeichner(Tabellenname)) + "]') AND type in (N'U')";
				string Abfrageergebnis = new pelraVik_Abfrage().prüfen_ausführen_ReturnString(Syntax, Verbindung, "Systemuser");


				if (Abfrageergebnis != "")
				{
					existiertinDB = true;
				}

			}
			catch (Exception)
			{
				throw;
			}

			return existiertinDB;
		}

		public void erzeugen(string Tabellenname, bool ÜberschreibenWennVorhanden, SqlConnection Verbindung)
		{

			try
			{
				// The new table gets a bigint IDENTITY(1,1) ID column with a clustered primary key
				// named PK_ plus the escaped table name, e.g. table "a]b" gives [PK_a]]b].
				// ANSI_PADDING is switched on for the create batch and off in the last batch;
				// every SET and the CREATE run as separate batches.
				bool existiertinDB = this.existiert(Tabellenname, Verbindung);

				// wenn vorhanden, dann Tabelle löschen
				if (existiertinDB == true)
				{
					if (ÜberschreibenWennVorhanden == true)
					{
						// löschen
						löschen(Tabellenname, Verbindung);
					}
					else
					{
						return;
					}
				}

				
				// Erzeugung der Syntax
				string Syntax = "SET ANSI_NULLS ON \r\n" +
					"GO \r\n" +
					"SET QUOTED_IDENTIFIER ON \r\n" +
					"GO \r\n" +
					"SET ANSI_PADDING ON \r\n" +
					"GO \r\n" +
					"CREATE TABLE [dbo].[" + Bezeichner(Tabellenname) + "]( \r\n" +
					"[ID] [bigint] IDENTITY(1,1) NOT NULL, \r\n" +
					"CONSTRAINT [PK_" + Bezeichner(Tabellenname) + "] PRIMARY KEY CLUSTERED \r\n" +
					"( \r\n" +
					"[ID] ASC \r\n" +
					")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY] \r\n" +
					") ON [PRIMARY] \r\n" +
					"GO \r\n" +
					"SET ANSI_PADDING OFF \r\n";

				//ausführen
				new pelraVik_Abfrage().prüfen_ausführen(Syntax, Verbindung, "Systemuser");
			}
			catch (Exception)
			{
				throw;
			}
		}

		public void löschen(string Tabellenname, SqlConnection Verbindung)
		{
			try
			{
				// Drops only an existing table; otherwise a no-op.
				bool existiertinDB = this.existiert(Tabellenname, Verbindung);

				// wenn vorhanden, dann Tabelle löschen
				if (existiertinDB == true)
				{
					
					// Erzeugung der Syntax
					string Syntax = "DROP TABLE [dbo].[" + Bezeichner(Tabellenname) + "]";


					//ausführen
					new pelraVik_Abfrage().prüfen_ausführen(Syntax, Verbindung, "Systemuser");
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		public void spalte_anfügen(string Tabellenname, string Spaltenbezeichnung, string Spaltentyp, bool NULLWerteZulassen, SqlConnection Verbindung)
		{
			try
			{
				// Adds the column only when the table exists and no column of that name is found;
				// in all other cases nothing is changed and no error is raised.
				bool existiertinDB = this.existiert(Tabellenname, Verbindung);

				// wenn Tabelle vorhanden, dann Spalte anfügen
				if (existiertinDB == true)
				{
					
					// With NOT NULL and no default inside Spaltentyp, SQL Server rejects the ADD
					// when the table already holds rows.
					string NULLWerteZulassenString = null;

					if (NULLWerteZulassen == true)
					{
						NULLWerteZulassenString = "NULL";
					}
					else
					{
						NULLWerteZulassenString = "NOT NULL";
					}

					// INFORMATION_SCHEMA compares plain names as text, so only Literal is applied
					// here, without brackets; the match is on table name alone, with no schema
					// filter.
					string Spaltenname = new pelraVik_Abfrage().prüfen_ausführen_ReturnString("SELECT column_name FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = '" + Literal(Tabellenname) + "' and COLUMN_NAME = '" + Literal(Spaltenbezeichnung) + "'", Verbindung, "Systemuser");


					// No matching row gives "" from the string variant; null is tested as well.
					if (Spaltenname == null || Spaltenname == "")
					{
						// Erzeugung der Syntax
						string Syntax = "ALTER TABLE [dbo].[" + Bezeichner(Tabellenname) + "] \r\n" +
						"ADD [" + Bezeichner(Spaltenbezeichnung) + "] " + Spaltentyp + " " + NULLWerteZulassenString +  " ";



						//ausführen
						new pelraVik_Abfrage().prüfen_ausführen(Syntax, Verbindung, "Systemuser");
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		public void spalte_löschen(string Tabellenname, string Spaltenbezeichnung, SqlConnection Verbindung)
		{
			try
			{
				bool existiertinDB = this.existiert(Tabellenname, Verbindung);

				// wenn Tabelle vorhanden, dann Spalte löschen
				if (existiertinDB == true)
				{
					
					// Same lookup as in spalte_anfügen; the DROP runs only when a column name
					// comes back.
					string Spaltenname = new pelraVik_Abfrage().prüfen_ausführen_ReturnString("SELECT column_name FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = '" + Literal(Tabellenname) + "' and COLUMN_NAME = '" + Literal(Spaltenbezeichnung) + "'", Verbindung, "Systemuser");

					if (Spaltenname != null && Spaltenname != "")
					{

						// Erzeugung der Syntax
						string Syntax = "ALTER TABLE [dbo].[" + Bezeichner(Tabellenname) + "] \r\n" +
						"DROP COLUMN [" + Bezeichner(Spaltenbezeichnung) + "] ";


						//ausführen
						new pelraVik_Abfrage().prüfen_ausführen(Syntax, Verbindung, "Systemuser");
					}					
				}
			}
			catch (Exception)
			{
				throw;
			}
		}
	}

	/// <summary>
	/// Manages user-defined functions in dbo; erzeugen and ändern build a multi-statement function
	/// that returns a table variable.
	/// </summary>
	public class pelraVik_Tabellenwertfunktion
	{
		private static string Bezeichner(string Name)
		{
			if (Name != null && (Name.Contains("~") || Name.Contains("\r\n")))
			{
				throw new ArgumentException("Der Name darf kein Batch-Trennzeichen enthalten.", "Name");
			}
			return (Name ?? "").Replace("]", "]]");
		}

		private static string Literal(string Text)
		{
			return (Text ?? "").Replace("'", "''");
		}
		public bool existiert(string Tabellenwertfunktionsname, SqlConnection Verbindung)
		{

			bool existiertinDB = false;

			try
			{
				// The type list covers scalar, inline, table-valued and CLR functions, so any
				// function of that name counts as existing.
				string Syntax = "SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + Literal(Bezeichner(Tabellenwertfunktionsname)) + "]') AND type in (N'FN', N'IF', N'TF', N'FS', N'FT')";
				string Abfrageergebnis = new pelraVik_Abfrage().prüfen_ausführen_ReturnString(Syntax, Verbindung, "Systemuser");


				if (Abfrageergebnis != "")
				{
					existiertinDB = true;
				}

			}
			catch (Exception)
			{
				throw;
			}

			return existiertinDB;
		}

		public void erzeugen(string Tabellenwertfunktionsname, bool ÜberschreibenWennVorhanden, string TempTabellenname, string TempTabellenDeklaration, string Parameterzeile, string TabellenwertfunktionSyntax, bool WithEncryption, SqlConnection Verbindung)
		{

			try
			{
				// With overwriting off, an existing function of any listed type is kept and the
				// method returns.
				bool existiertinDB = this.existiert(Tabellenwertfunktionsname, Verbindung);

				// wenn vorhanden, dann Funktion löschen?
				if (existiertinDB == true)
				{
					if (ÜberschreibenWennVorhanden == true)
					{
						// löschen
						löschen(Tabellenwertfunktionsname, Verbindung);
					}
					else
					{
						return;
					}
				}


				// The header reads RETURNS @name TABLE(columns), e.g. TempTabellenname "Ergebnis"
				// and TempTabellenDeklaration "Id int, Name nvarchar(50)" give "RETURNS @Ergebnis
				// TABLE( Id int, Name nvarchar(50))". The body must fill that variable, and
				// "RETURN;" is appended before END.
				string WithEncryptionString = "";

				if (WithEncryption == true)
				{
					WithEncryptionString = "with encryption";
				}


				// Erzeugung der Syntax
				string Syntax = "SET ANSI_NULLS ON \r\n" +
					"GO \r\n" +
					"SET QUOTED_IDENTIFIER ON \r\n" +
					"GO \r\n" +
					"CREATE FUNCTION [dbo].[" + Bezeichner(Tabellenwertfunktionsname) + "]( \r\n" + Parameterzeile + ")" +
					" RETURNS @" + TempTabellenname + " TABLE( " + TempTabellenDeklaration + ") " + WithEncryptionString + " \r\n" +
					"AS \r\nBEGIN \r\n" + TabellenwertfunktionSyntax + " \r\nRETURN; \r\nEND \r\n";


				//ausführen
				new pelraVik_Abfrage().prüfen_ausführen(Syntax, Verbindung, "Systemuser");
			}
			catch (Exception)
			{
				throw;
			}
		}

		public void löschen(string Tabellenwertfunktionsname, SqlConnection Verbindung)
		{
			try
			{
				// Drops only an existing function; otherwise nothing runs.
				bool existiertinDB = this.existiert(Tabellenwertfunktionsname, Verbindung);

				// wenn vorhanden, dann Funktion löschen
				if (existiertinDB == true)
				{

					// Erzeugung der Syntax
					string Syntax = "DROP FUNCTION [dbo].[" + Bezeichner(Tabellenwertfunktionsname) + "]";


					//ausführen
					new pelraVik_Abfrage().prüfen_ausführen(Syntax, Verbindung, "Systemuser");
				}
			}
			catch (Exception)
			{
				throw;
			}
		}


		public void ändern(string Tabellenwertfunktionsname, bool ÜberschreibenWennVorhanden, string TempTabellenname, string TempTabellenDeklaration, string Parameterzeile, string TabellenwertfunktionSyntax, bool WithEncryption, SqlConnection Verbindung)
		{

			try
			{
				// ALTER runs only if the function exists; a missing one is not created.
				bool existiertinDB = this.existiert(Tabellenwertfunktionsname, Verbindung);

				// wenn vorhanden, dann Funktion ändern?
				if (existiertinDB == true)
				{

					string WithEncryptionString = "";

					if (WithEncryption == true)
					{
						WithEncryptionString = "with encryption";
					}

					// Erzeugung der Syntax
					string Syntax = "SET ANSI_NULLS ON \r\n" +
						"GO \r\n" +
						"SET QUOTED_IDENTIFIER ON \r\n" +
						"GO \r\n" +
						"ALTER FUNCTION [dbo].[" + Bezeichner(Tabellenwertfunktionsname) + "]( \r\n" + Parameterzeile + ")" +
						" RETURNS @" + TempTabellenname + " TABLE( " + TempTabellenDeklaration + ") " + WithEncryptionString + " \r\n" +
						"AS \r\nBEGIN \r\n" + TabellenwertfunktionSyntax + " \r\nRETURN; \r\nEND \r\n";

					//ausführen
					new pelraVik_Abfrage().prüfen_ausführen(Syntax, Verbindung, "Systemuser");
				}
			}
			catch (Exception)
			{
				throw;
			}
		}
	}

	/// <summary>
	/// Creates and drops whole databases; the connection is expected to point at master, because
	/// the file-path and size lookups read master's own files.
	/// </summary>
	public class pelraVik_Datenbank
	{
		private static string Bezeichner(string Name)
		{
			if (Name != null && (Name.Contains("~") || Name.Contains("\r\n")))
			{
				throw new ArgumentException("Der Name darf kein Batch-Trennzeichen enthalten.", "Name");
			}
			return (Name ?? "").Replace("]", "]]");
		}

		private static string Literal(string Text)
		{
			return (Text ?? "").Replace("'", "''");
		}
		public bool existiert(string Datenbankname, SqlConnection VerbindungMasterDB)
		{

			bool existiertinDB = false;

			try
			{
				// Database names are compared as text in sys.databases, so only Literal applies.
				string Syntax = "SELECT " + 
					"name " +
					"FROM sys.databases " + 
					"WHERE name = N'" + Literal(Datenbankname) + "'";
				string Abfrageergebnis = new pelraVik_Abfrage().prüfen_ausführen_ReturnString(Syntax, VerbindungMasterDB, "Systemuser");


				if (Abfrageergebnis != "")
				{
					existiertinDB = true;
				}

			}
			catch (Exception)
			{
				throw;
			}

			return existiertinDB;
		}

		public void erzeugen(string Datenbankname, bool ÜberschreibenWennVorhanden, SqlConnection VerbindungMasterDB)
		{

			try
			{
				// An existing database is dropped first when overwriting is allowed, otherwise the
				// method returns without change.
				bool existiertinDB = this.existiert(Datenbankname, VerbindungMasterDB);

				// wenn vorhanden, dann Datenbank löschen?
				if (existiertinDB == true)
				{
					if (ÜberschreibenWennVorhanden == true)
					{
						// löschen
						löschen(Datenbankname, VerbindungMasterDB);
					}
					else
					{
						return;
					}
				}

				// Ermitteln des Datenbankspfadnames
				string Syntax = "SELECT \r\n" +
				"SUBSTRING(physical_name, 1,CHARINDEX(N'master.mdf',LOWER(physical_name)) - 1) AS DataFileLocation \r\n" +
				"FROM   master.sys.master_files \r\n" +
				"WHERE  database_id = 1 AND FILE_ID = 1 \r\n" + 
				"";
				// Cuts the path of master's data file just before "master.mdf":
				// "C:\Data\master.mdf" has the match at position 9, so SUBSTRING(…, 1, 8) returns
				// "C:\Data\".
				string DateipfadnameDatenbank = new pelraVik_Abfrage().prüfen_ausführen_ReturnString(Syntax, VerbindungMasterDB, "Systemuser");

                // Ermitteln des LOGDatenbankspfadnames
				Syntax = "SELECT \r\n" +
				"SUBSTRING(physical_name, 1,CHARINDEX(N'mastlog.ldf',LOWER(physical_name)) - 1) AS DataFileLocation \r\n" +
				"FROM   master.sys.master_files \r\n" +
				"WHERE  database_id = 1 AND FILE_ID = 2 \r\n" +
				"";
				// The same cut on master's log file (FILE_ID 2) before "mastlog.ldf" gives the
				// directory for the new log file.
				string DateipfadnameLOGDatenbank = new pelraVik_Abfrage().prüfen_ausführen_ReturnString(Syntax, VerbindungMasterDB, "Systemuser");


				// Ermitteln der initialen Datenbankgröße in KB
				Syntax = "select size*( select low/1024 from spt_values  where number=1 and type='E') " + 
				" from sysfiles  where fileid = 1 ";
				// Reads the primary file size of the connection's current database multiplied by a
				// factor from spt_values; the result is used as the initial size in KB.
				int DatenbankGröße = new pelraVik_Abfrage().prüfen_ausführen_ReturnInt(Syntax, VerbindungMasterDB, "Systemuser");

				// The text form must be taken from the raw name before Datenbankname is
				// overwritten with its bracket-escaped form, which all later uses inside [...]
				// expect.
				string DatenbanknameText = Literal(Datenbankname);
				// File names are directory, then "@", then the name: "C:\Data\" and "Kunden" give
				// "C:\Data\@Kunden.mdf" and "C:\Data\@Kunden_log.LDF". USE [master] in the first
				// batch sets the session database for the later batches, which share the
				// connection; each ALTER DATABASE after the create runs as its own batch.
				Datenbankname = Bezeichner(Datenbankname);

				// Erzeugung der Syntax
				Syntax = "USE [master] " +"\r\n"+
					"GO " + "\r\n" +
					"CREATE DATABASE [" + Datenbankname + "] ON  PRIMARY  " + "\r\n" +
					"( NAME = N'" + DatenbanknameText + "', FILENAME = N'" + Literal(DateipfadnameDatenbank) + "@" + DatenbanknameText + ".mdf' , SIZE = " + DatenbankGröße + "KB , MAXSIZE = UNLIMITED, FILEGROWTH = 1024KB ) " + "\r\n" +
					"LOG ON  " + "\r\n" + 
					"( NAME = N'" + DatenbanknameText + "_log', FILENAME = N'" + Literal(DateipfadnameLOGDatenbank) + "@" + DatenbanknameText + "_log.LDF' , SIZE = 768KB , MAXSIZE = 2048GB , FILEGROWTH = 10%) " + "\r\n" + 
					"GO " + "\r\n" +
					"ALTER DATABASE [" + Datenbankname + "] SET COMPATIBILITY_LEVEL = 100 " + "\r\n" +
					"GO " + "\r\n" + 
					"IF (1 = FULLTEXTSERVICEPROPERTY('IsFullTextInstalled')) " + "\r\n" + 
					"begin " + "\r\n" + 
					"EXEC [" + Datenbankname + "].[dbo].[sp_fulltext_database] @action = 'enable' " + "\r\n" + 
					"end " + "\r\n" + 
					"GO " + "\r\n"	+
					"ALTER DATABASE [" + Datenbankname + "] SET ANSI_NULL_DEFAULT OFF  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET ANSI_NULLS OFF  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET ANSI_PADDING OFF  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET ANSI_WARNINGS OFF  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET ARITHABORT OFF  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET AUTO_CLOSE OFF  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET AUTO_CREATE_STATISTICS ON  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET AUTO_SHRINK OFF  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET AUTO_UPDATE_STATISTICS ON  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET CURSOR_CLOSE_ON_COMMIT OFF  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET CURSOR_DEFAULT  GLOBAL  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET CONCAT_NULL_YIELDS_NULL OFF  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET NUMERIC_ROUNDABORT OFF  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET QUOTED_IDENTIFIER OFF  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET RECURSIVE_TRIGGERS OFF  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET  ENABLE_BROKER  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET AUTO_UPDATE_STATISTICS_ASYNC OFF  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET DATE_CORRELATION_OPTIMIZATION OFF  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET TRUSTWORTHY OFF  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET ALLOW_SNAPSHOT_ISOLATION OFF  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET PARAMETERIZATION SIMPLE  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET READ_COMMITTED_SNAPSHOT OFF  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET HONOR_BROKER_PRIORITY OFF  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET  READ_WRITE  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET RECOVERY FULL  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET  MULTI_USER  " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET PAGE_VERIFY CHECKSUM   " + "\r\n" + 
					"GO " + "\r\n" + 
					"ALTER DATABASE [" + Datenbankname + "] SET DB_CHAINING OFF  " + "\r\n" + 
					"";


				//ausführen
				new pelraVik_Abfrage().prüfen_ausführen(Syntax, VerbindungMasterDB, "Systemuser");
			}
			catch (Exception)
			{
				throw;
			}
		}
		public void löschen(string Datenbankname, SqlConnection VerbindungMasterDB)
		{
			try
			{
				// Runs as one batch without GO: backup history in msdb is deleted, SINGLE_USER
				// WITH ROLLBACK IMMEDIATE disconnects other sessions and rolls back their open
				// transactions so the DROP is not blocked, then the database is dropped. A missing
				// database is a no-op.
				bool existiertinDB = this.existiert(Datenbankname, VerbindungMasterDB);

				// wenn vorhanden, dann Datenbank löschen
				if (existiertinDB == true)
				{					
					// Erzeugung der Syntax
					string Syntax = "EXEC msdb.dbo.sp_delete_database_backuphistory @database_name = N'" + Literal(Datenbankname) + "' " +
						"USE [master] " +
						"ALTER DATABASE [" + Bezeichner(Datenbankname) + "] SET  SINGLE_USER WITH ROLLBACK IMMEDIATE " +
						"USE [master] " +
						"DROP DATABASE [" + Bezeichner(Datenbankname) + "] ";


					//ausführen
					new pelraVik_Abfrage().prüfen_ausführen(Syntax, VerbindungMasterDB, "Systemuser");
				}
			}
			catch (Exception)
			{
				throw;
			}
		}
	}
}
