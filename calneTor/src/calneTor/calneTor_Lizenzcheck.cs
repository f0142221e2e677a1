/*
 * Validates Lizenz.xml in the application startup folder and answers queries about its contents.
 * On first run, DoLizenzCheck creates a 30-day demo license through calneTor_LizenzErstellung. It
 * then checks version, product and expiry, and joins the plain fields into one string that must
 * equal the decrypted Lizenzcode minus its last six characters. Those six characters are the
 * module flags, one digit each, read by the Lizenziertes_Universum methods. ENCRYPT and DECRYPT
 * share one key derivation and one set of TripleDES settings, and every query reloads the file
 * from disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;
using System.Reflection;

namespace calneTor
{
    public class calneTor_Lizenzcheck
    {
        //Überprüfung der Lizenz und Freischaltung des Systems
        public Boolean DoLizenzCheck(string Produktbezeichnung, string Produktversion)
        {
            // Starts as granted. Each failed check below sets it to false and returns at once, so
            // reaching the end without an early return means the license passed.
            Boolean Freigabe = true;

            try
            {
                string Licenceinternal = null;
                string Licenceinternalping = null;
                DateTime DemoDate;
                string DemoDateString;

                //Wenn keine LicenceFile und keine save.evtador vorhanden sind...
                if (!File.Exists(Application.StartupPath + "\\Lizenz.xml") && !File.Exists(Application.StartupPath + "\\save.evtador"))
                {
                    // The demo runs 30 days from now. In the format, '/' becomes the current
                    // culture's date separator, and the expiry check later parses the text back
                    // with Convert.ToDateTime under the current culture.
                    DemoDate = DateTime.Now.AddDays(30);
                    DemoDateString = DemoDate.ToString("dd/MM/yyyy");

                    //Demolizenz erzeugen
                    calneTor_LizenzErstellung Lizenzerstellen = new calneTor_LizenzErstellung();
                    // Issues the demo as license ID 1 with 100 users, 100 clients and all six
                    // modules off. Its plain code therefore ends in 000000, and every
                    // Lizenziertes_Universum query returns 0.
                    Lizenzerstellen.LIZENZ_ERZEUGEN(Produktversion, 1, Produktbezeichnung, "30 Tage Demolizenz", DemoDateString, 100, 100, Application.StartupPath + "\\Lizenz.xml", false, false, false, false, false, false);

                    //erzeuge Datei "save.evtador"
                    File.AppendAllText(Application.StartupPath + "\\save.evtador", " ø$\u0011USystem" + " \u0016 " + "$\u0011USystem.Collections" + " \u001E " + "$\u0011USystem.evtador.Collate");
                }

                //Wenn keine Lizenz, aber die Datei save.evtador vorhanden ist
                if (!File.Exists(Application.StartupPath + "\\Lizenz.xml") && File.Exists(Application.StartupPath + "\\save.evtador"))
                {
                    // The marker file written after the first demo is what keeps a deleted
                    // Lizenz.xml from producing a fresh 30-day demo. With the marker present and
                    // no license, the check is refused.
                    MessageBox.Show("Es existiert keine Lizenz! \r\n\r\nBitte wenden Sie sich an Ihren Softwarehändler bzw. den Softwarehersteller! ", "Lizenz abgelaufen", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Freigabe = false;
                    return Freigabe;
                }

                //Überprüfung der Lizenz
                XDocument Licence = XDocument.Load(Application.StartupPath + "\\Lizenz.xml");

                //lade Informationen aus der Lizenzdatei (zb Lizenzcode)
                foreach (string Code in from item in Licence.Descendants("Lizenz") select DECRYPT(item.Element("Lizenzcode").Value, true))
                {
                    // The decrypted code is the license fields followed by six module digits. If
                    // the last six characters parse as an integer, they are cut off, so
                    // X12<date>100100100000 leaves X12<date>100100. A code shorter than six
                    // characters, or one with a non-numeric tail, makes Substring or ToInt32
                    // throw, and the whole code is compared instead.
                    int LICodeeLen = Code.ToString().Length - 6;

                    try
                    {
                        Convert.ToInt32(Code.ToString().Substring(LICodeeLen, 6));
                        Licenceinternal = Code.ToString().Substring(0, LICodeeLen);
                    }
                    catch
                    {
                        Licenceinternal = Code.ToString();
                    }
                }

                //lade Informationen aus der Lizenzdatei (zb Lizenzinhaber)
                foreach (string item in from item in Licence.Descendants("Lizenz") select item.Element("Lizenzinhaber").Value)
                {
                    // The holder starts the comparison string with an assignment, and every later
                    // field is appended. The order must match the one LIZENZ_ERZEUGEN used before
                    // encrypting: holder, ID, version, validity date, users, clients.
                    Licenceinternalping = item.ToString();
                }
                //lade ID aus der Lizenzdatei
                foreach (string item in from item in Licence.Descendants("Lizenz") select item.Attribute("ID").Value)
                    Licenceinternalping += item.ToString();

                //lade Version aus der Lizenzdatei
                foreach (string item in from item in Licence.Descendants("Lizenz") select item.Attribute("Version").Value)
                {
                    // The version attribute must equal Produktversion exactly as a string. The
                    // message text reports the executing assembly's version, not the value that
                    // was compared.
                    if (item.ToString() != Produktversion)
                    {
                        MessageBox.Show("Die Version " + item + " der Lizenz stimmt nicht mit der Produktversion " + Assembly.GetExecutingAssembly().GetName().Version.ToString() + " überein. Bitte wenden Sie sich an den Hersteller",
                            "Fehler",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        Freigabe = false;
                        return Freigabe;
                    }
                    Licenceinternalping += item.ToString();
                }

                //lade Produkt aus der Lizenzdatei
                foreach (string item in from item in Licence.Descendants("Lizenz") select item.Element("Produkt").Value)
                {
                    // The product name is checked but not appended, because LIZENZ_ERZEUGEN leaves
                    // it out of the encrypted code.
                    if (item.ToString() != Produktbezeichnung)
                    {
                        MessageBox.Show("Die Lizenz wurde nicht für dieses Produkt ausgestellt! Bitte wenden Sie sich an den Hersteller.",
                            "Fehler",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        Freigabe = false;
                        return Freigabe;
                    }
                }

                //lade Gültigkeit der Demolizenz aus der Lizenzdatei
                foreach (string item in from item in Licence.Descendants("Lizenz") select item.Element("Optionen").Element("DemolizenzGueltigBis").Value)
                {
                    // Only the date parts are compared, so a license stays valid through its last
                    // day and fails from the next day on.
                    if (Convert.ToDateTime(item).Date < DateTime.Now.Date)
                    {
                        MessageBox.Show("Die Demolizenz war bis " + Convert.ToDateTime(item).Date +" für Sie freigeschalten und und ist somit nicht mehr gültig! Bitte wenden Sie sich an den Hersteller.",
                            "Fehler",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        Freigabe = false;
                        Licenceinternalping += item.ToString();
                        return Freigabe;
                    }
                    Licenceinternalping += item.ToString();
                }

                //lade Benutzeranzahl aus der Lizenzdatei
                try
                {
                    // A missing Optionen or Benutzeranzahl element throws here and is ignored.
                    // That field is then absent from the comparison string, so the tamper check
                    // below fails instead.
                    foreach (string item in from item in Licence.Descendants("Lizenz") select item.Element("Optionen").Element("Benutzeranzahl").Value)
                    {
                        
                        Licenceinternalping += item.ToString();
                    }
                }
                catch
                {
                }

                //lade Mandantenanzahl aus der Lizenzdatei
                try
                {
                    // Same handling as for the user count: a missing element leaves the client
                    // count out, and the final comparison rejects the license.
                    foreach (string item in from item in Licence.Descendants("Lizenz") select item.Element("Optionen").Element("Mandantenanzahl").Value)
                    {
                        
                            Licenceinternalping += item.ToString();
                        
                    }
                }
                catch
                {
                }


                //prüfe ob der Lizenzcode verändert wurde
                if (Licenceinternal != Licenceinternalping)
                {
                    // Editing the holder, ID, version, date or either count in the XML changes the
                    // rebuilt string but not the decrypted one, so the two no longer match.
                    MessageBox.Show("Die Lizenzdatei wurde manipuliert und ist somit ungültig! Bitte informieren Sie den Hersteller!" + Licenceinternal,
                        "Fehler",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    Freigabe = false;
                    return Freigabe;
                }
            }
            
            catch (Exception ex)
            {
                // Any exception here ends the check and denies the license instead of propagating.
                // This includes a missing Lizenzcode or Lizenzinhaber element, invalid Base64, a
                // failed decryption or an unparseable date.
                MessageBox.Show("Funktion: calneTor_Lizenzcheck_DoLizenzCheck \r\n\r\nFehlermeldung:\r\n" + ex.Message,
                "Fehler",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
                Freigabe = false;
            }
            return Freigabe;
        }

        #region Lizenzpaket
        
            //gibt wieder, ob die Finanzbuchhaltung lizensiert wurde
            public int Lizenziertes_UniversumFIBU()
            {
                // Stays 0 when the file has no Lizenz element. Otherwise the flag of the last
                // Lizenz element wins.
                int OU = 0;
                try
                {
                    XDocument Licence = XDocument.Load(Application.StartupPath + "\\Lizenz.xml");

                    foreach (string item in from item in Licence.Descendants("Lizenz") select DECRYPT(item.Element("Lizenzcode").Value, true))
                    {
                        int LiceLen = (item.ToString().Length - 6);
                        // The flag digits sit at offsets 0 to 5 counted from Length - 6, in the
                        // order FIBU, FAKT, ANBU, KORE, PROD, LOHN. This method reads offset 0, so
                        // a code ending in 100000 yields 1.
                        OU =Convert.ToInt32(item.ToString().Substring(LiceLen, 1));
                    }
                }
                catch (Exception ex)
                {
                    // The error is shown and still rethrown, so callers must handle a missing or
                    // unreadable license. The PROD and LOHN variants rethrow without showing a
                    // message.
                    MessageBox.Show("Funktion: calneTor_Lizenzcheck_Lizenziertes_UniversumFIBU \r\n\r\nFehlermeldung:\r\n" + ex.Message,
                    "Fehler",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                    throw;
                }
                    return OU;
            }

            //gibt wieder, ob die Fakturierung lizensiert wurde
            public int Lizenziertes_UniversumFAKT()
            {
                int OU = 0;
                try
                {
                    XDocument Licence = XDocument.Load(Application.StartupPath + "\\Lizenz.xml");

                    foreach (string item in from item in Licence.Descendants("Lizenz") select DECRYPT(item.Element("Lizenzcode").Value, true))
                    {
                        int LiceLen = (item.ToString().Length - 6);
                        // Offset 1 holds the FAKT flag. A code ending in 010000 yields 1 here.
                        OU = Convert.ToInt32(item.ToString().Substring(LiceLen + 1, 1));
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Funktion: calneTor_Lizenzcheck_Lizenziertes_UniversumFAKT \r\n\r\nFehlermeldung:\r\n" + ex.Message,
                    "Fehler",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                    throw;
                }
                return OU;
            }

            //gibt wieder, ob die ANBU lizensiert wurde
            public int Lizenziertes_UniversumANBU()
            {
                int OU = 0;
                try
                {
                    XDocument Licence = XDocument.Load(Application.StartupPath + "\\Lizenz.xml");

                    foreach (string item in from item in Licence.Descendants("Lizenz") select DECRYPT(item.Element("Lizenzcode").Value, true))
                    {
                        int LiceLen = (item.ToString().Length - 6);
                        // Offset 2 holds the ANBU flag.
                        OU = Convert.ToInt32(item.ToString().Substring(LiceLen + 2, 1));
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Funktion: calneTor_Lizenzcheck_Lizenziertes_UniversumANBU \r\n\r\nFehlermeldung:\r\n" + ex.Message,
                    "Fehler",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                    throw;
                }
                return OU;
            }

            //gibt wieder, ob die Kostenrechnung lizensiert wurde
            public int Lizenziertes_UniversumKORE()
            {
                int OU = 0;
                try
                {
                    XDocument Licence = XDocument.Load(Application.StartupPath + "\\Lizenz.xml");

                    foreach (string item in from item in Licence.Descendants("Lizenz") select DECRYPT(item.Element("Lizenzcode").Value, true))
                    {
                        int LiceLen = (item.ToString().Length - 6);
                        // Offset 3 holds the KORE flag.
                        OU = Convert.ToInt32(item.ToString().Substring(LiceLen + 3, 1));
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Funktion: calneTor_Lizenzcheck_Lizenziertes_UniversumKORE \r\n\r\nFehlermeldung:\r\n" + ex.Message,
                    "Fehler",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                    throw;
                }
                return OU;
            }

            //gibt wieder, ob die Produktion lizensiert wurde
            public int Lizenziertes_UniversumPROD()
            {
                int OU = 0;
                try
                {
                    XDocument Licence = XDocument.Load(Application.StartupPath + "\\Lizenz.xml");

                    foreach (string item in from item in Licence.Descendants("Lizenz") select DECRYPT(item.Element("Lizenzcode").Value, true))
                    {
                        int LiceLen = (item.ToString().Length - 6);
                        // Offset 4 holds the PROD flag.
                        OU = Convert.ToInt32(item.ToString().Substring(LiceLen + 4, 1));
                    }
                }
                catch
                {
                    throw;
                }
                return OU;
            }

            //gibt wieder, ob die Lohnbuchhaltung lizensiert wurde
            public int Lizenziertes_UniversumLOHN()
            {
                int OU = 0;
                try
                {
                    XDocument Licence = XDocument.Load(Application.StartupPath + "\\Lizenz.xml");

                    foreach (string item in from item in Licence.Descendants("Lizenz") select DECRYPT(item.Element("Lizenzcode").Value, true))
                    {
                        int LiceLen = (item.ToString().Length - 6);
                        // Offset 5, the last character of the code, holds the LOHN flag.
                        OU = Convert.ToInt32(item.ToString().Substring(LiceLen + 5, 1));
                    }
                }
                catch
                {
                    throw;
                }
                return OU;
            }
        #endregion

        #region Mandanten- / Benutzeranzahl / Gutligkeit der Demolizenz

            /// <summary>
            /// Returns the plain Mandantenanzahl from Optionen, or 0 if no Lizenz element exists.
            /// The value is not compared with the code here; DoLizenzCheck is what ties it to the
            /// encrypted fields.
            /// </summary>
            public int Lizenzierte_Mandantenanzahl()
            {
                int i = 0;

                try
                {
                    XDocument Licence = XDocument.Load(System.Windows.Forms.Application.StartupPath + "\\Lizenz.xml");

                    foreach (string item in from item in Licence.Descendants("Lizenz") select item.Element("Optionen").Element("Mandantenanzahl").Value)
                    {
                        i = Convert.ToInt32(item.ToString());
                    }
                }
                catch
                {
                    throw;
                }
                return i;
            }

            /// <summary>
            /// Returns the expiry date, parsed under the current culture. Without a Lizenz element
            /// it falls back to the current time.
            /// </summary>
            public DateTime Gueltig_Bis()
            {
                DateTime i = DateTime.Now;
                try
                {
                    XDocument Licence = XDocument.Load(System.Windows.Forms.Application.StartupPath + "\\Lizenz.xml");

                    foreach (string item in from item in Licence.Descendants("Lizenz") select item.Element("Optionen").Element("DemolizenzGueltigBis").Value)
                    {
                        i = Convert.ToDateTime(item.ToString());
                    }
                }
                catch
                {
                    throw;
                }
                return i;
            }

            /// <summary>
            /// Returns the plain Benutzeranzahl, or 0 if no Lizenz element exists. A non-numeric
            /// value throws from Convert.ToInt32.
            /// </summary>
            public int Lizenzierte_Benutzeranzahl()
            {
                int i = 0;

                try
                {
                    XDocument Licence = XDocument.Load(System.Windows.Forms.Application.StartupPath + "\\Lizenz.xml");

                    foreach (string item in from item in Licence.Descendants("Lizenz") select item.Element("Optionen").Element("Benutzeranzahl").Value)
                    {
                        i = Convert.ToInt32(item.ToString());
                    }
                }
                catch
                {
                    throw;
                }

                return i;
            }
        #endregion

        #region Verschlüsselung und Entschlüsselung

            /// <summary>
            /// Encrypts the UTF-8 bytes of the text and returns them as Base64. Every call shown
            /// passes useHasing as true.
            /// </summary>
            public string ENCRYPT(string Lizenzcode, Boolean useHasing)
            {
                byte[] _out = null;

                try
                {
                    //Wandle die Lizenz in einen Byte-Anzahl um
                    byte[] input = UTF8Encoding.UTF8.GetBytes(Lizenzcode);

                    //Encryptionkey
                    string KEY = "LICENSE_KEY_PLACEHOLDER";

                    //Hashingprozess (Erstellt logischen Verknüpfungen, der Bytes, in den MD5HASH, dieser ist nicht umkehrbar...)
                    //weitere Infos Hashing: http://www.bettercrypto.de/wiki/index.php/Hash-Funktionen
                    byte[] HASH;

                    if (useHasing)
                    {
                        MD5CryptoServiceProvider MD5HASH = new MD5CryptoServiceProvider();

                        // MD5 turns the key string into 16 bytes, which TripleDES accepts as a
                        // two-key key. Without hashing, the raw UTF-8 bytes are used, and the Key
                        // setter accepts them only if their length is a valid TripleDES key size.
                        HASH = MD5HASH.ComputeHash(UTF8Encoding.UTF8.GetBytes(KEY));
                        MD5HASH.Clear();
                    }
                    else
                    { HASH = UTF8Encoding.UTF8.GetBytes(KEY); }

                    //Initialiseren und werte zuordnen für den Triple DSS Crypto Provider
                    TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                    tdes.Key = HASH;
                    // ECB needs no IV, and PKCS7 pads to 8-byte blocks. For example, a 21-byte
                    // input becomes 24 bytes, which is 32 Base64 characters. DECRYPT must use the
                    // same mode, padding and key derivation, or existing codes cannot be read.
                    tdes.Mode = CipherMode.ECB;
                    tdes.Padding = PaddingMode.PKCS7;

                    //Encryptings - Prozess...fertig
                    ICryptoTransform transformer = tdes.CreateEncryptor();
                    _out = transformer.TransformFinalBlock(input, 0, input.Length);
                    tdes.Clear();

                }
                catch
                {
                    throw;
                }
                return Convert.ToBase64String(_out, 0, _out.Length);
            }

            public string DECRYPT(string Lizenzcode, Boolean useHasing)
            {

                // Text that is not valid Base64 throws FormatException here, before any key is
                // built.
                byte[] _in = Convert.FromBase64String(Lizenzcode);

                //Encryptionkey
                string KEY = "LICENSE_KEY_PLACEHOLDER";

                //Hashingprozess (Erstellt logischen Verknüpfungen, der Bytes, in den MD5HASH, dieser ist nicht umkehrbar...)
                //weitere Infos Hashing: http://www.bettercrypto.de/wiki/index.php/Hash-Funktionen
                byte[] HASH;
                if (useHasing)
                {
                    MD5CryptoServiceProvider MD5HASH = new MD5CryptoServiceProvider();

                    HASH = MD5HASH.ComputeHash(UTF8Encoding.UTF8.GetBytes(KEY));
                    MD5HASH.Clear();
                }
                else
                { HASH = UTF8Encoding.UTF8.GetBytes(KEY); }

                //Initialiseren und werte zuordnen für den Triple DSS Crypto Provider
                TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                tdes.Key = HASH;
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;

                ICryptoTransform transformer = tdes.CreateDecryptor();

                byte[] _out = null;

                // A wrong key or altered ciphertext usually fails the padding check and throws
                // CryptographicException. DoLizenzCheck turns that into a denial, and the module
                // queries rethrow it.
                try
                {
                    //Encryptings - Prozess...fertig
                    _out = transformer.TransformFinalBlock(_in, 0, _in.Length);
                    tdes.Clear();

                }
                catch
                {
                    throw;
                }

                // Decodes the bytes as UTF-8, the inverse of ENCRYPT's first step.
                return Encoding.UTF8.GetString(_out, 0, _out.Length);
               
            }
        #endregion

    }
}
