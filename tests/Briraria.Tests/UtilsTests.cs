/*
 * Tests the two registry lookups in Utils by writing keys, calling the lookup and deleting the
 * keys again. The .NET check is tested around its Release boundary, and the application search at
 * each of four uninstall and product locations.
 */
using Briraria.Installer;
using Microsoft.Win32;
using Xunit;

namespace Briraria.Tests
{
    /// <summary>
    /// The registry checks, on this process's temporary Mono registry.
    /// </summary>
    public class UtilsTests
    {
        [Fact]
        public void DotNet471JeInstaliranTekOdRelease461308()
        {
            Assert.NotNull(Okruzenje.ProcesniKoren);
            const string putanja = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full";
            // With false, deleting a key that is not there does not throw. With no key at all, the
            // check must return false.
            Registry.LocalMachine.DeleteSubKeyTree(putanja, false);
            Assert.False(Utils.IsDotNet471PlusInstalled());

            // 461307 and 461308 sit on either side of the boundary. CreateSubKey reopens the
            // existing key, so the second pass overwrites Release.
            foreach (var (release, instaliran) in new[] { (461307, false), (461308, true) })
            {
                using (var kljuc = Registry.LocalMachine.CreateSubKey(putanja)) kljuc.SetValue("Release", release);
                Assert.Equal(instaliran, Utils.IsDotNet471PlusInstalled());
            }
        }

        [Fact]
        public void AplikacijaSeNalaziNaSvakomOdCetiriMestaPoDeluNazivaBezObziraNaVelicinuSlova()
        {
            Assert.NotNull(Okruzenje.ProcesniKoren);
            var mesta = new[]
            {
                (Registry.CurrentUser, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Paket", "DisplayName"),
                (Registry.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Paket", "DisplayName"),
                (Registry.LocalMachine, @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\Paket", "DisplayName"),
                (Registry.LocalMachine, @"SOFTWARE\Classes\Installer\Products\Paket", "ProductName")
            };
            foreach (var (koren, putanja, vrednost) in mesta)
            {
                // "DEVEXPRESS Components 19.2" contains "DevExpress" only when case is ignored.
                // The non-matching name is written first and is then overwritten in the same key.
                foreach (var (naziv, instaliran) in new[] { ("Neki drugi paket", false), ("DEVEXPRESS Components 19.2", true) })
                {
                    using (var kljuc = koren.CreateSubKey(putanja)) kljuc.SetValue(vrednost, naziv);
                    Assert.Equal(instaliran, Utils.IsApplicationInstalled("DevExpress"));
                }
                // If this key were left behind, its matching name would make the next place's
                // false case fail.
                koren.DeleteSubKeyTree(putanja);
            }
        }
    }
}
