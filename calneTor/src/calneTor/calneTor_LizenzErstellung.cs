/*
 * Builds a license XML and saves it to the given path. Its Lizenzcode is the encrypted
 * concatenation of holder, ID, version, validity date, user count, client count and six module
 * flags. All of these except the flags are also written in plain text. calneTor_Lizenzcheck
 * rebuilds the plain fields in this same order and compares them with the decrypted code, so both
 * sides must keep the order.
 */
using System.Xml.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace calneTor
{
    public class calneTor_LizenzErstellung
    {
        public void LIZENZ_ERZEUGEN(string Version, int LizenzID, string Produktbezeichnung, string Lizenzinhaber, string DemolizenzGültigBis, int Benutzeranzahl, int Mandantenanzahl, string Exportpfad, bool UniversumFIBU, bool UniversumFAKT, bool UniversumANBU, bool UniversumKORE, bool UniversumPROD, bool UniversumLOHN)
        {
            // Each bool becomes a single 0 or 1 digit, so the plain code always ends in six digits
            // in the order FIBU, FAKT, ANBU, KORE, PROD, LOHN. For example, holder X, ID 1,
            // version 2, 100 users, 100 clients and only FIBU gives X12<date>100100100000 before
            // encryption.
            string Lizencode = new calneTor_Lizenzcheck().ENCRYPT(Lizenzinhaber + LizenzID + Version + DemolizenzGültigBis + Benutzeranzahl + Mandantenanzahl + System.Convert.ToInt32(UniversumFIBU) + System.Convert.ToInt32(UniversumFAKT) + System.Convert.ToInt32(UniversumANBU) + System.Convert.ToInt32(UniversumKORE) + System.Convert.ToInt32(UniversumPROD) + System.Convert.ToInt32(UniversumLOHN), true); ;


            //LicenceXML
            XDocument Licence = new XDocument(
                new XDeclaration("1.0", "utf-8", "yes"),
                new XComment("EVTADOR Software GmbH Lizenzdatei"),
                new XElement("Lizenz",
                    new XAttribute("Version", Version),
                    new XAttribute("ID", LizenzID),
                    new XElement("Produkt", Produktbezeichnung),
                    new XElement("Lizenzinhaber", Lizenzinhaber),
                    new XElement("Lizenzcode", Lizencode),
                    new XElement("Optionen",
                        new XElement("DemolizenzGueltigBis", DemolizenzGültigBis),
                        new XElement("Benutzeranzahl", Benutzeranzahl),
                        new XElement("Mandantenanzahl", Mandantenanzahl)
                        ))
                        );

            //Datei erstellen und Exportieren
            try
            {
                Licence.Save(Exportpfad);
            }
            catch
            {
                // The user sees the message, and the exception is still rethrown to the caller.
                MessageBox.Show("Die Lizenz konnte unter dem Pfad " + Exportpfad + " nicht gespeichert werden. Bitte kontrollieren Sie die Windows-Berechtigungen",
            "Fehler",
            MessageBoxButtons.OK,
            MessageBoxIcon.Error);
                throw;
            }
        }


        }
    }
