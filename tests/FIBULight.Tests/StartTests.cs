using System.Windows.Forms;
using FIBU_Light;
using Xunit;
using static FIBULight.Tests.Testumgebung;

namespace FIBULight.Tests
{
    public class StartTests
    {
        [Fact]
        public void Hauptfenster_öffnet_ohne_Konfiguration_die_Datenbankkonfiguration()
        {
            var haupt = new MainForm { ConfigÖffnen = true };
            haupt.Show();
            Warten(300);
            Assert.IsType<Datenbankkonfiguration>(haupt.AktivesForm);
            haupt.Close();
        }
    }
}
