/*
 * Shows the installer's MainForm in the test process and checks its controls by reading the form's
 * private fields through reflection. Each test builds and shows a fresh form in the constructor
 * and closes it in Dispose. The tests check the starting values, and how the Start button and the
 * install path follow the text boxes.
 */
using System;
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
    public class ProzorTests : IDisposable
    {
        private readonly MainForm _forma;

        /// <summary>
        /// Reads a private instance field of the form by name. A misspelled name makes GetField
        /// return null and the call throw, and a wrong T throws on the cast.
        /// </summary>
        private T Polje<T>(string ime)
        {
            return (T)typeof(MainForm).GetField(ime, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_forma);
        }

        public ProzorTests()
        {
            Assert.NotNull(Okruzenje.ProcesniKoren);
            // Release 461808 is above 461308, the lowest value that UtilsTests shows
            // IsDotNet471PlusInstalled accepting.
            using (var kljuc = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full"))
                kljuc.SetValue("Release", 461808);
            _forma = new MainForm();
            _forma.Show();
            // Lets pending window messages run, so the shown form's events are handled before a
            // test reads it.
            Application.DoEvents();
        }

        /// <summary>
        /// Closes the window, so that no window of it is left for the installer's tests to find.
        /// </summary>
        public void Dispose()
        {
            _forma.Close();
            Application.DoEvents();
        }

        [Fact]
        public void BezKonfiguracijeProzorSeOtvaraSaPodacimaDemoServera()
        {
            Assert.Equal("Čarobnjak | BRIRARIA - Evidencija osnovnih sredstava", _forma.Text);
            Assert.NotNull(_forma.Icon);
            Assert.NotNull(Polje<PictureBox>("pictureEdit").Image);
            Assert.Equal("Unesite pristupne podatke", Polje<Label>("labelStatus").Text);
            Assert.Equal("DemoServer", Polje<TextBox>("textBoxServerNaziv").Text);
            Assert.Equal("briraria-api.example", Polje<TextBox>("textBoxServerAdresa").Text);
            Assert.Equal("demo", Polje<TextBox>("textBoxMasterLozinka").Text);
            Assert.True(Polje<Button>("buttonStart").Enabled);
        }

        [Fact]
        public void StartJeOmogucenSamoDokSuSvaPoljaPopunjenaAPutanjaPratiNazivServera()
        {
            var start = Polje<Button>("buttonStart");
            foreach (var ime in new[] { "textBoxServerNaziv", "textBoxServerAdresa", "textBoxMasterLozinka" })
            {
                var polje = Polje<TextBox>(ime);
                var tekst = polje.Text;
                polje.Text = string.Empty;
                // Emptying any one field must disable Start. Putting its text back restores the
                // state before the next field is tried.
                Assert.False(start.Enabled, ime);
                polje.Text = tekst;
                Assert.True(start.Enabled, ime);
            }

            Polje<TextBox>("textBoxServerNaziv").Text = "Firma";
            // The separator comes from the platform, so the path must end in \BRIRARIA\Firma\ on
            // Windows and in /BRIRARIA/Firma/ on Unix.
            var s = Path.DirectorySeparatorChar;
            Assert.EndsWith($"{s}BRIRARIA{s}Firma{s}", Polje<TextBox>("textBoxPutanja").Text);
        }
    }
}
