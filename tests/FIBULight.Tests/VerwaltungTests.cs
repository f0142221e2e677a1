/*
 * Exercises the administration forms that a superuser opens from the main menu: the
 * Benutzerverwaltung tree, the Mandantenstamm with its lookup in a second database, the
 * information and planner windows, and the cockpit's manual. The invitation mail goes to a small
 * local SMTP sink. The helpers build a fresh database and show a MainForm that is signed in as
 * superuser 'chef' directly. They open each form through Formular_Öffnen and raise the controls'
 * protected event methods by reflection. The restart test drives the real executable with xdotool
 * and finds the restarted process through /proc.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using calneTor;
using FIBU_Light;
using pelraVik;
using Xunit;
using static FIBULight.Tests.Testumgebung;

namespace FIBULight.Tests
{
    public class VerwaltungTests : IDisposable
    {
        // a failed test leaves its main window open, and the next Programmstart would close that one instead of its own
        public void Dispose()
        {
            // Close runs on a copy of the list, because closing a form removes it from
            // Application.OpenForms.
            foreach (var haupt in Application.OpenForms.OfType<MainForm>().ToList())
                haupt.Close();
        }

        [Fact]
        public void Benutzerverwaltung_legt_Gruppe_und_Benutzer_an_benennt_um_speichert_verschlüsselt_und_sucht()
        {
            // Creates the database with user berta and opens the form; the discard is the main
            // window.
            var (_, bv, baum) = Benutzerverwaltung("FIBU_Benutzerverwaltung", "berta");
            Assert.Empty(Klick(bv, "buttonBenutzergruppeHinzufügen"));
            // Selecting the new group before adding puts the new user into that group, as the
            // Parent check below shows.
            baum.SelectedNode = Knoten(baum, "Neue Benutzergruppe");
            Assert.Empty(Klick(bv, "buttonBenutzerHinzufügen"));
            Assert.Equal("Neue Benutzergruppe", Knoten(baum, "Neuer Benutzer").Parent.Text);

            // renaming through the label edit; a cancelled edit (no label) changes nothing
            var gruppe = baum.SelectedNode = Knoten(baum, "Neue Benutzergruppe");
            // The second call passes no label, which is how a cancelled edit arrives. The name
            // from the first edit must survive it, and the node's Name serves as the row ID in the
            // query.
            Auslösen(baum, "OnAfterLabelEdit", new NodeLabelEditEventArgs(gruppe, "Vorstand"));
            Auslösen(baum, "OnAfterLabelEdit", new NodeLabelEditEventArgs(gruppe));
            Assert.Equal("Vorstand", Wert("SELECT Nachname FROM bsrBenutzerverwaltung WHERE ID = " + gruppe.Name));

            baum.SelectedNode = Knoten(baum, "Neuer Benutzer");
            // The WindowsAuthentifizierung box holds the Benutzername, as the queries below that
            // look up 'anna' show.
            foreach (var (feld, wert) in new[] { ("WindowsAuthentifizierung", "anna"), ("Vorname", "Anna"), ("Nachname", "Muster"), ("EMail", "anna@verein.example"), ("Kennwort", "geheim") })
                Element<TextBox>(bv, "textBox" + feld).Text = wert;
            Element<CheckBox>(bv, "checkBoxSuperUser").Checked = true;
            Assert.Empty(Klick(bv, "buttonSpeichern"));
            string kennwort = Wert("SELECT Passwort FROM bsrBenutzerverwaltung WHERE Benutzername = N'anna'");
            Assert.NotEqual("geheim", kennwort);
            Assert.Equal("geheim", new calneTor_Schlüsselung().entschlüsseln(kennwort));
            // Superuser is read with a second query because it is a bit column and the string
            // concatenation covers only the text columns.
            Assert.Equal("Muster|Anna|anna@verein.example|True", Wert("SELECT Nachname + N'|' + Vorname + N'|' + EMail FROM bsrBenutzerverwaltung WHERE Benutzername = N'anna'") + "|" + Wert("SELECT Superuser FROM bsrBenutzerverwaltung WHERE Benutzername = N'anna'"));
            baum.SelectedNode = Knoten(baum, "Vorstand");
            // Selecting a group disables the master data panel. Selecting the user loads its
            // fields again, with the password decrypted.
            Assert.False(Element<Panel>(bv, "panelStammdaten").Enabled);
            baum.SelectedNode = Knoten(baum, "Muster, Anna");
            Assert.Equal(("Vorstand", "geheim", true), (baum.SelectedNode.Parent.Text, Element<TextBox>(bv, "textBoxKennwort").Text, Element<CheckBox>(bv, "checkBoxSuperUser").Checked));

            // the search shows every group and the users whose first or last name matches
            Suchen(bv, "must");
            // The search is case-insensitive here ('must' finds Muster), keeps both groups and
            // drops berta. Knoten lists parents before their children.
            Assert.Equal(new[] { "Administration", "Vorstand", "Muster, Anna" }, Knoten(baum).Select(k => k.Text));
            Klicken(bv, "buttonSuchtextLöschen");
            Assert.Contains("berta, Vorname", Knoten(baum).Select(k => k.Text));

            // a user's label shows "Nachname, Vorname": the edit keeps the part before the comma as last name
            var anna = baum.SelectedNode = Knoten(baum, "Muster, Anna");
            Auslösen(baum, "OnAfterLabelEdit", new NodeLabelEditEventArgs(anna, "Mustermann, Anna"));
            Assert.Equal("Mustermann|Anna", Wert("SELECT Nachname + N'|' + Vorname FROM bsrBenutzerverwaltung WHERE Benutzername = N'anna'"));
        }

        [Fact]
        public void Benutzerverwaltung_zieht_Benutzer_in_eine_Gruppe_und_auf_einen_Benutzer_wieder_hinaus()
        {
            var (_, bv, baum) = Benutzerverwaltung("FIBU_Ziehen", "anna", "berta");
            string Gruppe() => Wert("SELECT ZugehörigeGruppenID FROM bsrBenutzerverwaltung WHERE Benutzername = N'anna'");
            Assert.Empty(Ziehen(baum, "anna, Vorname", "Administration"));
            // Dropping on a group moves the node under it, selects it and stores the group's ID,
            // which is 1 for the seeded Administration.
            Assert.Equal(("Administration", "anna, Vorname", "1"), (Knoten(baum, "anna, Vorname").Parent.Text, baum.SelectedNode.Text, Gruppe()));
            Assert.Empty(Ziehen(baum, "anna, Vorname", "berta, Vorname"));
            // Dropping on a user moves the node back to the top level, and the stored group
            // becomes 0.
            Assert.Equal(((TreeNode)null, "0"), (Knoten(baum, "anna, Vorname").Parent, Gruppe()));

            // a group stays where it is
            Assert.Empty(Ziehen(baum, "Administration", "berta, Vorname"));
            // The texts are sorted, so the check does not depend on the order in which the tree
            // adds nodes.
            Assert.Equal(new[] { "Administration", "anna, Vorname", "berta, Vorname" }, baum.Nodes.Cast<TreeNode>().Select(k => k.Text).OrderBy(t => t));
        }

        [Fact]
        public void Benutzerverwaltung_löscht_nur_leere_Gruppen_und_setzt_Kennwörter_zurück()
        {
            Datenbank("FIBU_Löschen");
            Programmstart();
            // Both groups are inserted directly; anna is then moved into Kassa, so only Leer is
            // empty.
            Sql("INSERT INTO bsrBenutzerverwaltung (Nachname, Inaktiv, Superuser, Typ, ZugehörigeGruppenID) VALUES (N'Kassa', 0, 0, N'Gruppe', 0), (N'Leer', 0, 0, N'Gruppe', 0)");
            int anna = Benutzer("anna", "a");
            Sql("UPDATE bsrBenutzerverwaltung SET ZugehörigeGruppenID = (SELECT ID FROM bsrBenutzerverwaltung WHERE Nachname = N'Kassa') WHERE ID = " + anna);
            // With null the helper keeps this database and only opens the form.
            var (_, bv, baum) = Benutzerverwaltung(null);

            baum.SelectedNode = Knoten(baum, "Kassa");
            // Deleting a group that still has a member shows nothing and removes nothing: Kassa
            // and anna both remain.
            Assert.Empty(Klick(bv, "buttonBenutzerGruppeLöschen"));
            Assert.Equal("Kassa", Knoten(baum, "anna, Vorname").Parent.Text);
            Assert.Equal("2", Wert("SELECT COUNT_BIG(ID) FROM bsrBenutzerverwaltung WHERE Nachname IN (N'Kassa', N'anna')"));

            baum.SelectedNode = Knoten(baum, "Leer");
            Assert.Empty(Klick(bv, "buttonBenutzerGruppeLöschen"));
            Assert.DoesNotContain("Leer", Knoten(baum).Select(k => k.Text));
            Assert.Equal("0", Wert("SELECT COUNT_BIG(ID) FROM bsrBenutzerverwaltung WHERE Nachname = N'Leer'"));

            baum.SelectedNode = Knoten(baum, "anna, Vorname");
            // Resetting shows one confirmation, empties the box and sets the column to NULL, the
            // state that makes the next sign-in ask for a new password.
            Assert.StartsWith("Kennwort zurückgesetzt: ", Assert.Single(Klick(bv, "buttonZurücksetzen")));
            Assert.Equal("", Element<TextBox>(bv, "textBoxKennwort").Text);
            Assert.Equal("1", Wert("SELECT COUNT_BIG(ID) FROM bsrBenutzerverwaltung WHERE Passwort IS NULL AND ID = " + anna));
        }

        [Fact]
        public void Benutzerverwaltung_sendet_die_Einladung_an_die_EMail_des_Benutzers()
        {
            // ohnepost gets no EMail, so its invitation has nowhere to go.
            var (_, bv, baum) = Benutzerverwaltung("FIBU_Einladung", "anna", "ohnepost");
            Sql("UPDATE Systeminformationen SET DownloadUri = N'http://download.example/FIBU.zip'");
            Sql("UPDATE bsrBenutzerverwaltung SET EMail = N'anna@verein.example' WHERE Benutzername = N'anna'");
            // the runner reads no exe.config, and Mono writes the application settings empty into its user.config once a
            // test saves a setting: App.config's server and port
            var einstellungen = FIBU_Light.Properties.Settings.Default;
            // The indexer sets the values in memory only, which is enough for the form to connect
            // to the sink below.
            einstellungen["SMTPServer"] = "localhost";
            einstellungen["SMTPPort"] = 25;
            var post = new StringBuilder();
            // The sink has to be listening before the click, or the send has nothing to connect
            // to.
            var senke = new TcpListener(IPAddress.Loopback, 25);
            senke.Start();
            new Thread(() => Smtp(senke, post)) { IsBackground = true }.Start();
            try
            {
                baum.SelectedNode = Knoten(baum, "ohnepost, Vorname");
                // For the user without an address no box is shown. For anna, exactly one
                // confirmation is shown.
                Assert.Empty(Klick(bv, "buttonUserDownloadEinladung"));
                baum.SelectedNode = Knoten(baum, "anna, Vorname");
                Assert.Equal(new[] { "Einladung versendet: Das Einladungs-E-Mail wurde erfolgreich versendet" }, Klick(bv, "buttonUserDownloadEinladung"));
            }
            finally
            {
                senke.Stop();
            }
            string mail;
            // The sink thread appends under the same lock, so reading under it gives a complete
            // copy.
            lock (post) mail = post.ToString();
            Assert.Contains("MAIL FROM:<info@beispielsoftware.example>\r\nRCPT TO:<anna@verein.example>\r\n", mail);
            Assert.Contains("Subject: FIBU Light: Benutzerneuanlage anna\r\n", mail);
            // Takes the text after the 10-character "base64" header end up to the first '.', which
            // can only be the line that ends DATA because '.' is not in the Base64 alphabet. It
            // then removes the line breaks and decodes.
            string text = Encoding.UTF8.GetString(Convert.FromBase64String(mail.Substring(mail.IndexOf("base64\r\n\r\n") + 10).Split('.')[0].Replace("\r\n", "")));
            Assert.StartsWith("anna, herzlich Willkommen", text);
            Assert.Contains("Ihr Benutzername lautet: anna", text);
            Assert.Contains("http://download.example/FIBU.zip", text);
        }

        [Fact]
        public void Mandantenstamm_speichert_den_in_WinLine_gefundenen_Mandanten_lädt_ihn_mit_Farbe_und_löscht_nach_Rückfrage()
        {
            var (_, ms) = Mandantenstamm("FIBU_Mandanten");
            var liste = Element<ListView>(ms, "ListViewMandantenauswahl");
            IEnumerable<string> Einträge() => liste.Items.Cast<ListViewItem>().Select(i => i.Text);
            var farbe = Element<Button>(ms, "buttonMandantenfarbe");
            // Mandantenfarbe stores the colour as its ARGB integer, so the checks compare ToArgb
            // values.
            int rot = Color.FromArgb(200, 0, 0).ToArgb();
            string M01(string Spalte) => Wert("SELECT " + Spalte + " FROM bsrMandantenstamm WHERE Mandantennummer = N'M01'");
            // Each entry reads number, name and year, and at the start only the M09 row from the
            // helper is listed.
            Assert.Equal(new[] { "M09 - Chor - 2025" }, Einträge());

            Klicken(ms, "buttonMandantHinzufügen");
            // A new entry starts with the current year and period 1 before Mandant overwrites
            // them.
            Assert.Equal((DateTime.Now.Year.ToString(), "1"), (Element<ComboBox>(ms, "comboBoxWirtschaftsjahr").Text, Element<ComboBox>(ms, "comboBoxPeriode").Text));
            // No name is typed: saving looks M01 up in T001 and stores the name found there,
            // Musikverein Muster.
            Mandant(ms, "M01", "3", "FIBU_Mandanten_WinLine");
            Farbe(ms, Color.FromArgb(rot), "OK");
            // Cancel must keep the red that OK chose before.
            Farbe(ms, Color.Blue, "Cancel");
            Assert.Equal(rot, farbe.BackColor.ToArgb());
            Assert.Empty(Klick(ms, "buttonMandantSpeichern"));
            Assert.Equal(new[] { "M09 - Chor - 2025", "M01 - Musikverein Muster - 2026" }, Einträge());
            // 1514 is the T001 value for 2026 period 3, and the stored password is encrypted.
            Assert.Equal("1514|3|FIBU_Mandanten_WinLine|" + rot, M01("CAST(mesoyear AS nvarchar(10)) + N'|' + CAST(Periode AS nvarchar(10)) + N'|' + Datenbankname + N'|' + CAST(Mandantenfarbe AS nvarchar(20))"));
            Assert.NotEqual("geheim", M01("Kennwort"));
            Assert.Equal("geheim", new calneTor_Schlüsselung().entschlüsseln(M01("Kennwort")));

            // a click on the entry loads it; saving it again with another colour updates it
            Wählen(liste, "M01 - Musikverein Muster - 2026");
            Assert.Equal(("M01", "3", "2026", "geheim", rot), (Element<TextBox>(ms, "TextBoxMandantennummer").Text, Element<ComboBox>(ms, "comboBoxPeriode").Text,
                Element<ComboBox>(ms, "comboBoxWirtschaftsjahr").Text, Element<TextBox>(ms, "TextBoxPasswort").Text, farbe.BackColor.ToArgb()));
            Farbe(ms, Color.Blue, "OK");
            Assert.Empty(Klick(ms, "buttonMandantSpeichern"));
            // The count stays 1, so saving a loaded entry updates its row rather than adding one.
            Assert.Equal("1|" + Color.Blue.ToArgb(), M01("CAST(COUNT_BIG(ID) AS nvarchar(10)) + N'|' + CAST(MAX(Mandantenfarbe) AS nvarchar(20))"));
            Wählen(liste, "M01 - Musikverein Muster - 2026");
            Klicken(ms, "buttonFarbenRückgängig");
            // Resetting the colour stores dark grey (64, 64, 64) at once, without a further save.
            Assert.Equal(Color.FromArgb(64, 64, 64).ToArgb().ToString(), M01("Mandantenfarbe"));

            // With No the row stays; with Yes it is deleted and its entry leaves the list.
            Assert.StartsWith("Mandant löschen?: Der Mandant: M01 wird", Assert.Single(Klick(ms, "buttonMandantLöschen", DialogResult.No)));
            Assert.Equal("1", M01("COUNT_BIG(ID)"));
            Assert.Single(Klick(ms, "buttonMandantLöschen", DialogResult.Yes));
            Assert.Equal("0", M01("COUNT_BIG(ID)"));
            Assert.Equal(new[] { "M09 - Chor - 2025" }, Einträge());
        }

        [Fact]
        public void Mandantenstamm_lehnt_unvollständige_und_in_WinLine_nicht_gefundene_Mandanten_ab()
        {
            var (_, ms) = Mandantenstamm("FIBU_Mandantenprüfung");
            // Each save must show exactly one box, and its text says why it was refused.
            string Speichern() => Assert.Single(Klick(ms, "buttonMandantSpeichern"));
            Mandant(ms, "", "3", "FIBU_Mandantenprüfung_WinLine");
            Assert.StartsWith("Fehler bei Mandantenspeicherung: Die Angabe der Mandantenstammdaten ist unvollständig", Speichern());
            // mesoyear (2026 - 1900) * 12 + 3 is not period 3's 1514
            Mandant(ms, "M01", "4", "FIBU_Mandantenprüfung_WinLine");
            Assert.StartsWith("Mandant nicht vorhanden: ", Speichern());
            // This database was never created, so the lookup fails with a warning instead of a
            // not-found message.
            Mandant(ms, "M01", "3", "FIBU_KeinWinLine");
            Assert.StartsWith("WarnMeldung: ", Speichern());
            // Only the helper's M09 row is left, so none of the three attempts saved anything.
            Assert.Equal("1", Wert("SELECT COUNT_BIG(ID) FROM bsrMandantenstamm"));
        }

        [Fact]
        public void Mandantenstamm_startet_das_Programm_nach_dem_letzten_gelöschten_Mandanten_und_beim_Beenden_neu()
        {
            // Application.Restart only out of process: the real program in its own folder, driven with xdotool
            Mandantenstamm("FIBU_Neustart").Haupt.Close();
            // chef is the user that Mandantenstamm_öffnen signs in as.
            Benutzer("chef", "geheim", Superuser: true);
            var (ordner, erstes) = Programm_starten("FIBU_Neustart", true);
            var programme = new List<Process> { erstes };
            try
            {
                Mandantenstamm_öffnen();
                // Fixed screen points that are valid only for the current layout; this sequence
                // deletes M09, the only entry, as the zero count below checks.
                Tasten("mousemove 76 380 click 1", 1000);
                Tasten("mousemove 234 244 click 1", 1000);
                Tasten("key Return");
                programme.Add(Neustart(ordner, programme.Last()));
                Assert.Equal("0", Wert("SELECT COUNT_BIG(ID) FROM bsrMandantenstamm"));
                Mandantenstamm_öffnen();
                // Neustart then has to find a further restart, this time after the form is left
                // through this click.
                Tasten("mousemove 612 244 click 1");
                programme.Add(Neustart(ordner, programme.Last()));
            }
            finally
            {
                // Kills whichever started or restarted programs are still running, even after a
                // failure.
                foreach (var programm in programme.Where(p => !p.HasExited))
                    programm.Kill();
            }
        }

        [Fact]
        public void Programminformation_und_Projektplaner_öffnen_aus_dem_Menü_und_schließen()
        {
            Datenbank("FIBU_Information");
            Programmstart();
            var haupt = Hauptfenster();
            var menü = ((ToolStripMenuItem)Element<MenuStrip>(haupt, "menuStripHauptmenü").Items[0]).DropDownItems.Cast<ToolStripItem>().ToList();
            // Entries are found by their Tag, not by position in the menu.
            menü.Single(m => (string)m.Tag == "Programminformation").PerformClick();
            Warten(200);
            var information = Fenster<Programminformation>();
            Assert.Same(haupt, information.Owner);
            Assert.Equal("FIBU Light Version: 1.0.0.0", Element<Label>(information, "labelProgrammversion").Text);
            // The label shows the name set on the main window, since no sign-in took place.
            Assert.Equal("chef", Element<Label>(information, "labelAktuellerBenutzer").Text);
            Klicken(information, "ButtonSchließen");

            menü.Single(m => (string)m.Tag == "Projektplaner").PerformClick();
            Warten(200);
            var planer = Fenster<Projektplaner>();
            Assert.True(planer.Visible);
            Assert.Equal("chef", planer.AktuellerBenutzername);
            Klicken(planer, "ButtonSchließen");
            Warten(100);
            // Forms opened with Show are disposed when closed, and the main window stays visible.
            Assert.True(information.IsDisposed && planer.IsDisposed && haupt.Visible);
        }

        [Fact]
        public void Cockpit_Anleitung_liegt_als_einseitiges_PDF_neben_dem_Programm_und_der_Knopf_findet_sie()
        {
            // Reading as ASCII keeps the binary bytes one character each, which is enough for
            // these text searches.
            string inhalt = File.ReadAllText(Path.Combine(Application.StartupPath, "Anleitung FIBU Light.pdf"), Encoding.ASCII);
            Assert.StartsWith("%PDF-", inhalt);
            // The \b keeps /Pages from matching, so exactly one page object must exist.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(inhalt, @"/Type\s*/Page\b"));
            Assert.Contains("/Count 1", inhalt);

            Datenbank("FIBU_Anleitung");
            Programmstart();
            var haupt = Hauptfenster();
            haupt.Formular_Öffnen("Cockpit", DockStyle.Fill, FormBorderStyle.None);
            // Mono 6.8 hands no document to xdg-open ("Access denied"); a missing file reads "Cannot find the specified file"
            var meldungen = Meldungen(() => Klicken(haupt.AktivesForm, "buttonAnleitungÖffnen"));
            Assert.DoesNotContain(meldungen, m => m.Contains("Cannot find"));
        }

        private static MainForm Hauptfenster()
        {
            // Signed in directly as superuser, without going through Login.
            var haupt = new MainForm { Verbindung = Verbindung(), AktuellerBenutzername = "chef", SuperUser = true };
            haupt.Show();
            Warten(200);
            return haupt;
        }

        // a fresh database (unless null) with the users, and the Benutzerverwaltung opened as the menu opens it
        private static (MainForm, Form, TreeView) Benutzerverwaltung(string Datenbankname, params string[] Benutzernamen)
        {
            if (Datenbankname != null)
            {
                Datenbank(Datenbankname);
                Programmstart();
            }
            foreach (string name in Benutzernamen)
                Benutzer(name, "x");
            var haupt = Hauptfenster();
            // Formular_Öffnen docks the form in the main window and makes it AktivesForm.
            haupt.Formular_Öffnen("Benutzerverwaltung", DockStyle.Fill, FormBorderStyle.None);
            Warten(100);
            return (haupt, haupt.AktivesForm, Element<TreeView>(haupt.AktivesForm, "treeViewBenutzerBenutzergruppen"));
        }

        // a fresh database with Mandant M09 (2025), a WinLine database (name + "_WinLine") whose table T001 holds Mandant M01 for
        // 2026 period 3 and for 2025, and the Mandantenstamm opened as the menu opens it
        private static (MainForm Haupt, Form) Mandantenstamm(string Name)
        {
            Datenbank(Name);
            Programmstart();
            Sql("INSERT INTO bsrMandantenstamm (Mandantennummer, Mandantenbezeichnung, Periode, Wirtschaftsjahr, mesoyear, Servername, Datenbankname, Benutzer, Kennwort, Mandantenfarbe) VALUES (N'M09', N'Chor', 1, 2025, 1500, N'x', N'y', N'sa', N'"
                + new calneTor_Schlüsselung().verschlüsseln("geheim") + "', -1)");
            // master is needed because the T001 database is dropped and created anew.
            var master = new calneTor_Config().SystemMasterDB_Verbindung_auslesen();
            new pelraVik_Datenbank().löschen(Name + "_WinLine", master);
            new pelraVik_Datenbank().erzeugen(Name + "_WinLine", false, master);
            var winline = new pelraVik_Verbindung().prüfen_erstellen(Server, Name + "_WinLine", false, "sa", "geheim");
            new pelraVik_Abfrage().prüfen_ausführen("CREATE TABLE T001 (mesocomp nvarchar(6), mesoyear int, c000 nvarchar(80))", winline, "Test");
            new pelraVik_Abfrage().prüfen_ausführen("INSERT INTO T001 (mesocomp, mesoyear, c000) VALUES (N'M01', 1514, N'Musikverein Muster'), (N'M01', 1502, N'Vorjahr')", winline, "Test");
            var haupt = Hauptfenster();
            haupt.Formular_Öffnen("Mandantenstamm", DockStyle.Fill, FormBorderStyle.None);
            return (haupt, haupt.AktivesForm);
        }

        private static void Mandant(Form ms, string Nummer, string Periode, string Datenbankname)
        {
            // Combo boxes are set through Text as well, so the period and year need not be among
            // their items.
            foreach (var (feld, wert) in new[] { ("TextBoxMandantennummer", Nummer), ("comboBoxPeriode", Periode), ("comboBoxWirtschaftsjahr", "2026"), ("TextBoxServerbezeichnung", Server),
                ("TextboxDatenbankbezeichnung", Datenbankname), ("TextBoxBenutzername", "sa"), ("TextBoxPasswort", "geheim") })
                Element<Control>(ms, feld).Text = wert;
        }

        // picks the colour in the dialog that the colour button opens, and leaves it with OK or Cancel
        private static void Farbe(Form ms, Color Farbe, string Knopf)
        {
            ((ColorDialog)typeof(Mandantenstamm).GetField("colorDialogHintergrundfarbe", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ms)).Color = Farbe;
            // The colour dialog is modal, so the click below blocks. This timer presses the button
            // from inside the dialog's loop, finding the form by its type name.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                if (dialog == null) return;
                timer.Stop();
                dialog.Controls.OfType<Button>().Single(b => b.Text == Knopf).PerformClick();
            };
            timer.Start();
            Klicken(ms, "buttonMandantenfarbe");
            // Runs only after the dialog is closed and the click has returned.
            timer.Dispose();
        }

        private static void Wählen(ListView liste, string Text)
        {
            liste.Items.Cast<ListViewItem>().Single(i => i.Text == Text).Selected = true;
            // Setting Selected does not run the form's click handler, so OnClick is raised too.
            Auslösen(liste, "OnClick", EventArgs.Empty);
        }

        // signs in as chef and opens the Mandantenstamm from the menu
        private static void Mandantenstamm_öffnen()
        {
            // The pauses let the window appear, the sign-in finish and the forms open before the
            // next click.
            Tasten("search --sync --onlyvisible --name \"^FIBU Light$\"", 2000);
            Tasten("mousemove 334 225 click 1", 300);
            Tasten("key ctrl+a type --delay 30 chef");
            Tasten("key Tab type --delay 30 geheim");
            Tasten("mousemove 530 224 click 1", 2500);
            Tasten("mousemove 99 51 click 1", 1000);
            Tasten("mousemove 159 228 click 1", 1500);
        }

        // waits until the program has ended and another one runs from its folder, and returns that one
        private static Process Neustart(string ordner, Process alt)
        {
            // Tries 150 times, 200 ms apart, which is about 30 seconds. /proc is searched only
            // after the old process has ended.
            for (int i = 0; i < 150; i++, Thread.Sleep(200))
                if (alt.HasExited)
                    foreach (string pfad in Directory.GetDirectories("/proc"))
                        try
                        {
                            // Application.Restart starts mono with the program's full path
                            if (int.TryParse(Path.GetFileName(pfad), out int id) && id != alt.Id && File.ReadAllText(pfad + "/cmdline").Contains(ordner + "/FIBU Light.exe"))
                                return Process.GetProcessById(id);
                        }
                        catch (Exception) { }
            // Reached when no new process runs from the folder within that time.
            throw new Xunit.Sdk.XunitException("kein Neustart");
        }

        /// <summary>
        /// Every box shown during the click gets the same answer.
        /// </summary>
        private static List<string> Klick(Form Fenster, string Knopf, DialogResult Antwort = DialogResult.OK) => Meldungen(() => Klicken(Fenster, Knopf), Antwort);

        private static void Suchen(Form bv, string Begriff)
        {
            Element<TextBox>(bv, "textBoxSuchbegriff").Text = Begriff;
            // Return in the search box starts the search.
            Auslösen(Element<TextBox>(bv, "textBoxSuchbegriff"), "OnKeyDown", new KeyEventArgs(Keys.Return));
        }

        private static IEnumerable<TreeNode> Knoten(TreeView baum)
        {
            // Depth-first, with each node before its children, so the order matches what the tree
            // shows.
            IEnumerable<TreeNode> Alle(TreeNodeCollection knoten) => knoten.Cast<TreeNode>().SelectMany(k => new[] { k }.Concat(Alle(k.Nodes)));
            return Alle(baum.Nodes).ToList();
        }

        private static TreeNode Knoten(TreeView baum, string Text) => Knoten(baum).Single(k => k.Text == Text);

        // drags the node onto the target node (null: below all nodes): DragEnter, DragOver and DragDrop at its screen point
        private static List<string> Ziehen(TreeView baum, string Was, string Wohin)
        {
            // Without a target it drops near the bottom left of the empty area. Bounds are client
            // coordinates, while DragEventArgs carry screen coordinates.
            Rectangle ziel = Wohin == null ? new Rectangle(5, baum.ClientSize.Height - 10, 0, 0) : Knoten(baum, Wohin).Bounds;
            Point punkt = baum.PointToScreen(new Point(ziel.Left + 5, ziel.Top + ziel.Height / 2));
            // Key state 1 is the left mouse button; the same arguments go to all three events.
            var e = new DragEventArgs(new DataObject(Knoten(baum, Was)), 1, punkt.X, punkt.Y, DragDropEffects.Move, DragDropEffects.None);
            return Meldungen(() =>
            {
                foreach (string ereignis in new[] { "OnDragEnter", "OnDragOver", "OnDragDrop" })
                    Auslösen(baum, ereignis, e);
            });
        }

        // a minimal SMTP server for one connection: records every line it receives
        private static void Smtp(TcpListener senke, StringBuilder post)
        {
            try
            {
                // Accepts a single connection, so one sending attempt can be recorded.
                using (var verbindung = senke.AcceptTcpClient())
                {
                    var leser = new StreamReader(verbindung.GetStream(), Encoding.ASCII);
                    var schreiber = new StreamWriter(verbindung.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                    schreiber.WriteLine("220 Senke");
                    bool daten = false;
                    // Reads until the client sends QUIT or closes the stream.
                    for (string zeile; (zeile = leser.ReadLine()) != null && !zeile.StartsWith("QUIT");)
                    {
                        lock (post) post.Append(zeile).Append("\r\n");
                        // Outside DATA each line gets an answer, and the DATA line switches to
                        // data mode with 354. Inside, only the '.' line is answered, which
                        // switches back and returns 250.
                        if (!daten || zeile == ".")
                            schreiber.WriteLine((daten = !daten && zeile.StartsWith("DATA")) ? "354 weiter" : "250 OK");
                    }
                    // The answer to QUIT ends the session before the connection is disposed.
                    schreiber.WriteLine("221 Ende");
                }
            }
            catch (Exception) { }
        }
    }
}
