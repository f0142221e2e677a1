using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using calneTor;

namespace FIBULight.Tests
{
    /// <summary>
    /// Shared helpers: the stand-in SQL Server's port, config.xml in the test folder (Application.StartupPath),
    /// message boxes closed and recorded, and the windows' controls by name.
    /// </summary>
    public static class Testumgebung
    {
        public static string Server => "127.0.0.1," + (Environment.GetEnvironmentVariable("FIBU_TEST_PORT") ?? "1433");

        /// <summary>Writes config.xml for the database on the stand-in and creates the database.</summary>
        public static void Datenbank(string Name)
        {
            new calneTor_Config().Config_speichern(Server, Name, "sa", "geheim", 30, 10000);
            new calneTor_pelraVik().Datenbank_prüfen_erzeugen();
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
