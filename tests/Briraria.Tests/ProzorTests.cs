using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Briraria.Installer;
using Microsoft.Win32;
using Xunit;

namespace Briraria.Tests
{
    /// <summary>
    /// The installer's window in this process, with no config beside it: nothing is updated here.
    /// </summary>
    public class ProzorTests
    {
        private static T Polje<T>(MainForm forma, string ime)
        {
            return (T)typeof(MainForm).GetField(ime, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(forma);
        }

        private static MainForm Otvori()
        {
            Assert.NotNull(Okruzenje.ProcesniKoren);
            using (var kljuc = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full"))
                kljuc.SetValue("Release", 461808);
            var forma = new MainForm();
            forma.Show();
            Application.DoEvents();
            return forma;
        }

        [Fact]
        public void BezKonfiguracijeProzorSeOtvaraSaPodacimaDemoServera()
        {
            using (var forma = Otvori())
            {
                Assert.Equal("Čarobnjak | BRIRARIA - Evidencija osnovnih sredstava", forma.Text);
                Assert.NotNull(forma.Icon);
                Assert.NotNull(Polje<PictureBox>(forma, "pictureEdit").Image);
                Assert.Equal("Unesite pristupne podatke", Polje<Label>(forma, "labelStatus").Text);
                Assert.Equal("DemoServer", Polje<TextBox>(forma, "textBoxServerNaziv").Text);
                Assert.Equal("briraria-api.example", Polje<TextBox>(forma, "textBoxServerAdresa").Text);
                Assert.Equal("demo", Polje<TextBox>(forma, "textBoxMasterLozinka").Text);
                Assert.True(Polje<Button>(forma, "buttonStart").Enabled);
            }
        }

        [Fact]
        public void StartJeOmogucenSamoDokSuSvaPoljaPopunjenaAPutanjaPratiNazivServera()
        {
            using (var forma = Otvori())
            {
                var start = Polje<Button>(forma, "buttonStart");
                foreach (var ime in new[] { "textBoxServerNaziv", "textBoxServerAdresa", "textBoxMasterLozinka" })
                {
                    var polje = Polje<TextBox>(forma, ime);
                    var tekst = polje.Text;
                    polje.Text = string.Empty;
                    Assert.False(start.Enabled, ime);
                    polje.Text = tekst;
                    Assert.True(start.Enabled, ime);
                }

                Polje<TextBox>(forma, "textBoxServerNaziv").Text = "Firma";
                var s = Path.DirectorySeparatorChar;
                Assert.EndsWith($"{s}BRIRARIA{s}Firma{s}", Polje<TextBox>(forma, "textBoxPutanja").Text);
            }
        }
    }
}
