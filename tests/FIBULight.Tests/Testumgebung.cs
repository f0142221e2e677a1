using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Data.SqlClient;
using calneTor;
using FIBU_Light;
using pelraVik;

namespace FIBULight.Tests
{
    /// <summary>
    /// Shared helpers: the stand-in SQL Server's port, config.xml in the test folder (Application.StartupPath),
    /// message boxes closed and recorded, and the windows' controls by name.
    /// </summary>
    public static class Testumgebung
    {
        public static string Server => "127.0.0.1," + (Environment.GetEnvironmentVariable("FIBU_TEST_PORT") ?? "1433");

        /// <summary>
        /// Creates the database anew on the stand-in and writes config.xml for it. Meanwhile config.xml names master:
        /// the audit row of each query opens the configured database, and a failed open of a missing one would block
        /// this process's connection pool for it (as a new start after the Datenbankkonfiguration does not).
        /// </summary>
        public static void Datenbank(string Name)
        {
            new calneTor_Config().Config_speichern(Server, "master", "sa", "geheim", 30, 10000);
            SqlConnection master = new calneTor_Config().SystemMasterDB_Verbindung_auslesen();
            new pelraVik_Datenbank().löschen(Name, master);
            new pelraVik_Datenbank().erzeugen(Name, false, master);
            new calneTor_Config().Config_speichern(Server, Name, "sa", "geheim", 30, 10000);
        }

        /// <summary>
        /// Runs Program.Main as the program starts; the main window is closed as soon as it is shown.
        /// Returns the window that stood in it and the message boxes.
        /// </summary>
        public static (Form Aktiv, List<string> Meldungen) Programmstart()
        {
            Form aktiv = null;
            var vorher = Application.OpenForms.OfType<MainForm>().ToList();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var haupt = Application.OpenForms.OfType<MainForm>().FirstOrDefault(f => !vorher.Contains(f) && f.Visible && f.AktivesForm != null);
                if (haupt == null) return;
                timer.Stop();
                aktiv = haupt.AktivesForm;
                haupt.Close();
            };
            timer.Start();
            var meldungen = Meldungen(() => typeof(MainForm).Assembly.EntryPoint.Invoke(null, null));
            timer.Dispose();
            return (aktiv, meldungen);
        }

        /// <summary>Runs one statement on the configured database.</summary>
        public static void Sql(string Syntax)
        {
            new pelraVik_Abfrage().prüfen_ausführen(Syntax, Verbindung(), "Test");
        }

        public static string Wert(string Syntax)
        {
            return new pelraVik_Abfrage().prüfen_ausführen_ReturnString(Syntax, Verbindung(), "Test");
        }

        public static SqlConnection Verbindung()
        {
            return new calneTor_Config().SystemDB_Verbindung_auslesen();
        }

        /// <summary>Adds a user with an encrypted password (null: none yet) and returns its ID.</summary>
        public static int Benutzer(string Name, string Passwort, bool Superuser = false, bool Inaktiv = false)
        {
            string kennwort = Passwort == null ? "NULL" : "N'" + new calneTor_Schlüsselung().verschlüsseln(Passwort) + "'";
            Sql("INSERT INTO bsrBenutzerverwaltung (Benutzername, Vorname, Nachname, Inaktiv, Superuser, Typ, ZugehörigeGruppenID, Passwort) VALUES (N'"
                + Name + "', N'Vorname', N'" + Name + "', " + (Inaktiv ? 1 : 0) + ", " + (Superuser ? 1 : 0) + ", N'Benutzer', 0, " + kennwort + ")");
            return Convert.ToInt32(Wert("SELECT ID FROM bsrBenutzerverwaltung WHERE Benutzername = N'" + Name + "'"));
        }

        /// <summary>
        /// Runs the action on this thread while a timer answers every message box with the given answer.
        /// Returns caption and text of each box.
        /// </summary>
        public static List<string> Meldungen(Action Aktion, DialogResult Antwort = DialogResult.OK)
        {
            var meldungen = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name != "MessageBoxForm") continue;
                    string text = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    meldungen.Add(form.Text + ": " + text);
                    form.DialogResult = Antwort;
                }
            };
            timer.Start();
            try
            {
                Aktion();
                Warten(100);
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return meldungen;
        }

        /// <summary>Lets the message loop run, so that Shown, timers and layout happen.</summary>
        public static void Warten(int Millisekunden)
        {
            DateTime ende = DateTime.Now.AddMilliseconds(Millisekunden);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < ende);
        }

        /// <summary>
        /// Starts the real program as a user does, in a folder of its own under the temp folder with a copy of the
        /// program files (and of config.xml when asked).
        /// </summary>
        public static (string Ordner, System.Diagnostics.Process Programm) Programm_starten(string Name, bool MitKonfiguration)
        {
            string ordner = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Name);
            if (System.IO.Directory.Exists(ordner)) System.IO.Directory.Delete(ordner, true);
            System.IO.Directory.CreateDirectory(ordner);
            foreach (string datei in System.IO.Directory.GetFiles(Application.StartupPath))
                if (datei.EndsWith(".dll") || datei.EndsWith(".exe") || datei.EndsWith(".exe.config") || (MitKonfiguration && datei.EndsWith("config.xml")))
                    System.IO.File.Copy(datei, System.IO.Path.Combine(ordner, System.IO.Path.GetFileName(datei)));
            return (ordner, System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", "\"FIBU Light.exe\"") { WorkingDirectory = ordner, UseShellExecute = false }));
        }

        /// <summary>Types and clicks into the real program's window with xdotool, then waits.</summary>
        public static void Tasten(string Befehl, int Warten = 0)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool", Befehl) { UseShellExecute = false, RedirectStandardOutput = true }).WaitForExit();
            Thread.Sleep(Warten);
        }

        /// <summary>Raises a control's protected event method, as Windows Forms does on the user's input.</summary>
        public static void Auslösen(Control Element, string Methode, EventArgs Argumente)
        {
            Element.GetType().GetMethod(Methode, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { Argumente.GetType() }, null).Invoke(Element, new object[] { Argumente });
        }

        public static T Element<T>(Control Fenster, string Name) where T : Control
        {
            return (T)Fenster.Controls.Find(Name, true).Single();
        }

        public static void Klicken(Control Fenster, string Name)
        {
            Element<Button>(Fenster, Name).PerformClick();
        }

        public static T Fenster<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }
    }
}
