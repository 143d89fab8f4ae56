using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Briraria.Installer;
using Microsoft.CSharp;
using Microsoft.Win32;
using Xunit;

namespace Briraria.Tests
{
    /// <summary>
    /// The built installer run as a child process in a temporary folder, against the stand-in
    /// API server on a folder the test makes.
    /// </summary>
    public class ProcesTests
    {
        /// <summary>
        /// The trailing separator is appended because AppFiles.Get is called that way. It is also
        /// trimmed from the folder before matching BrirariaApp's output.
        /// </summary>
        private static readonly char S = Path.DirectorySeparatorChar;

        /// <summary>
        /// The server's DesktopApp: the sample config, a file to add, a changed file, a subfolder
        /// with a file, and BrirariaApp.exe, a small program that says where it was started.
        /// </summary>
        private static string NapraviServer(Okruzenje okruzenje)
        {
            var desktopApp = Path.Combine(okruzenje.Koren, "server", "DesktopApp");
            Directory.CreateDirectory(Path.Combine(desktopApp, "lib"));
            File.Copy(Okruzenje.Repo("stubs/ApiServer/Datoteke/DesktopApp/BrirariaApp.exe.config"), Path.Combine(desktopApp, "BrirariaApp.exe.config"));
            // novi.txt is missing on the client and izmenjen.txt differs in content, and so in
            // MD5. Both must be downloaded.
            File.WriteAllText(Path.Combine(desktopApp, "novi.txt"), "novi");
            File.WriteAllText(Path.Combine(desktopApp, "izmenjen.txt"), "druga verzija");
            // lib/a.dll brings a folder and a file the client does not have yet.
            File.WriteAllText(Path.Combine(desktopApp, "lib", "a.dll"), "biblioteka");
            using (var kompajler = new CSharpCodeProvider())
            {
                // The program is compiled at test time so the installer has a real executable to
                // start. It prints its working directory, which ProveriInstalaciju waits for in
                // the captured output.
                var rezultat = kompajler.CompileAssemblyFromSource(new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(desktopApp, "BrirariaApp.exe") },
                    "class P { static void Main() { System.Console.WriteLine(\"BrirariaApp: \" + System.Environment.CurrentDirectory); } }");
                Assert.Empty(rezultat.Errors);
            }
            return Path.GetDirectoryName(desktopApp);
        }

        /// <summary>
        /// An installed folder to update: a changed file, a file and a folder the server lacks, and
        /// a "~" leftover.
        /// </summary>
        private static string NapraviKlijenta(Okruzenje okruzenje, string naziv)
        {
            var folder = Path.Combine(okruzenje.Koren, "BRIRARIA", naziv);
            // stari, its subfolder dublje and stari.txt exist only on the client, so the update
            // must delete them.
            Directory.CreateDirectory(Path.Combine(folder, "stari", "dublje"));
            // This holds the old content that the server's version must replace.
            File.WriteAllText(Path.Combine(folder, "izmenjen.txt"), "prva verzija");
            File.WriteAllText(Path.Combine(folder, "stari.txt"), "stari");
            File.WriteAllText(Path.Combine(folder, "stari", "dublje", "x.txt"), "x");
            // A tilde leftover, which must be gone after the install.
            File.WriteAllText(Path.Combine(folder, "~ostatak.txt"), "ostatak");
            return folder;
        }

        private static void ProveriInstalaciju(Okruzenje okruzenje, string server, string folder, string naziv, string baseUrl, string lozinka)
        {
            // The config is left out on both sides because its values depend on the install.
            // baseUrl and masterPassword are checked separately below.
            var ocekivano = AppFiles.Get(Path.Combine(server, "DesktopApp") + S).Where(f => f.FilePath != "BrirariaApp.exe.config");
            // Top-level entries starting with "~" are also ignored on the client side, while
            // ~ostatak.txt is checked on its own just below.
            var dobijeno = AppFiles.Get(folder + S).Where(f => !f.FilePath.StartsWith("~") && f.FilePath != "BrirariaApp.exe.config");
            // Sorted path-plus-MD5 strings make listing order irrelevant, while a missing, extra
            // or changed file still fails the check.
            Assert.Equal(ocekivano.Select(f => f.FilePath + f.Md5).OrderBy(f => f), dobijeno.Select(f => f.FilePath + f.Md5).OrderBy(f => f));
            Assert.False(File.Exists(Path.Combine(folder, "~ostatak.txt")));

            // Every add element becomes a key/value pair. A duplicate key would make ToDictionary
            // throw.
            var podesavanja = XDocument.Load(Path.Combine(folder, "BrirariaApp.exe.config")).Descendants("add").ToDictionary(e => (string)e.Attribute("key"), e => (string)e.Attribute("value"));
            Assert.Equal(baseUrl, podesavanja["baseUrl"]);
            Assert.Equal(lozinka, podesavanja["masterPassword"]);

            var precica = Path.Combine(okruzenje.Home, "Desktop", $"BRIRARIA {naziv}.lnk");
            Assert.Equal(Path.Combine(folder, "BrirariaApp.exe"), File.ReadAllLines(precica)[0]);
            // BrirariaApp prints its working directory without a trailing separator. Seeing that
            // line within Cekaj's 60 seconds shows the installer started it from the install
            // folder.
            Okruzenje.Cekaj(() => okruzenje.Ispis().Contains("BrirariaApp: " + folder.TrimEnd(S)));
        }

        [Fact]
        public void SaCetiriArgumentaInstalacijaUFolderuPreuzimaRazlikuSaServera()
        {
            using (var okruzenje = new Okruzenje())
            {
                // .NET 4.7.1 is recorded first so the installer does not stop to offer the
                // framework install.
                okruzenje.UpisiDotNet();
                var server = NapraviServer(okruzenje);
                var port = okruzenje.PokreniServer(server, "tajna");
                var folder = NapraviKlijenta(okruzenje, "Firma");

                // The four arguments are the name, the API base URL, the master password and the
                // optimization flag, here False.
                var instaler = okruzenje.PokreniInstaler(folder, $"Firma http://127.0.0.1:{port}/api tajna False");

                // Allows 90 seconds for the download and install. On timeout, the captured output
                // becomes the failure message.
                Assert.True(instaler.WaitForExit(90000), okruzenje.Ispis());
                ProveriInstalaciju(okruzenje, server, folder, "Firma", $"http://127.0.0.1:{port}/api", "tajna");
            }
        }

        [Fact]
        public void KonfiguracijaPoredInstaleraDajeNazivFolderaIServerPaSeNadogradnjaSamaPokrece()
        {
            using (var okruzenje = new Okruzenje())
            {
                okruzenje.UpisiDotNet();
                var server = NapraviServer(okruzenje);
                var port = okruzenje.PokreniServer(server, "tajna");
                var folder = NapraviKlijenta(okruzenje, "Ogranak");
                // The server's sample config is pointed at this server and password, then saved
                // beside the installer. Started with no arguments, the installer must take the
                // address and password from this file and the name Ogranak from its folder.
                var config = XDocument.Load(Path.Combine(server, "DesktopApp", "BrirariaApp.exe.config"));
                config.Descendants("add").First(e => (string)e.Attribute("key") == "baseUrl").SetAttributeValue("value", $"http://127.0.0.1:{port}/api");
                config.Descendants("add").First(e => (string)e.Attribute("key") == "masterPassword").SetAttributeValue("value", "tajna");
                config.Save(Path.Combine(folder, "BrirariaApp.exe.config"));

                var instaler = okruzenje.PokreniInstaler(folder, string.Empty);

                Assert.True(instaler.WaitForExit(90000), okruzenje.Ispis());
                ProveriInstalaciju(okruzenje, server, folder, "Ogranak", $"http://127.0.0.1:{port}/api", "tajna");
            }
        }

        [Fact]
        public void GreskeServeraVracajuProzorSaPorukom()
        {
            using (var okruzenje = new Okruzenje())
            {
                okruzenje.UpisiDotNet();
                var port = okruzenje.PokreniServer(NapraviServer(okruzenje), "tajna");
                var slucajevi = new Dictionary<string, string>
                {
                    { "http://127.0.0.1:1/api tajna", "Nije moguće ostvariti vezu sa serverom. Proverite da li je adresa servera ispravna." },
                    { $"http://127.0.0.1:{port}/api pogresna", "Pogrešna master lozinka." }
                };
                foreach (var slucaj in slucajevi)
                {
                    // Each case gets a fresh client folder, which is deleted at the end of the
                    // loop.
                    var folder = NapraviKlijenta(okruzenje, "Greska");
                    var instaler = okruzenje.PokreniInstaler(folder, $"Greska {slucaj.Key} False");

                    // After OK on the error box, the credentials window must return and the
                    // installer must keep running.
                    Assert.Contains(slucaj.Value, Okruzenje.TekstDijaloga("Greška"));
                    Okruzenje.Klikni("OK");
                    Okruzenje.Prozor("Unesite pristupne podatke");
                    Assert.False(instaler.HasExited);
                    // stari.txt still being there shows that nothing was deleted before the
                    // failure.
                    Assert.True(File.Exists(Path.Combine(folder, "stari.txt")));
                    // The installer is waiting for new credentials rather than exiting, so it is
                    // killed here.
                    instaler.Kill();
                    instaler.WaitForExit();
                    Directory.Delete(folder, true);
                }
            }
        }

        [Fact]
        public void IzborFolderaIStartKopirajuInstalerUNoviFolderIPokrecuGaSaCetiriArgumenta()
        {
            using (var okruzenje = new Okruzenje())
            {
                okruzenje.UpisiDotNet();
                var server = NapraviServer(okruzenje);
                var port = okruzenje.PokreniServer(server, "demo");
                var env = new Dictionary<string, string>
                {
                    { "http_proxy", $"http://127.0.0.1:{port}" }, { "no_proxy", "127.0.0.1,localhost" }, { "WINDIR", Okruzenje.Repo("stubs/Ngen/bin/Windows") }
                };
                // With no arguments and no config beside it, the installer shows its window.
                var instaler = okruzenje.PokreniInstaler(Path.Combine(okruzenje.Koren, "preuzimanje"), string.Empty, env);

                // The clicks open the folder picker, select the Personal node, confirm it and
                // press Start.
                Okruzenje.Klikni("···");
                Okruzenje.Klikni("Make New Folder", "-- 85 -199");
                Okruzenje.Klikni("OK");
                Okruzenje.Klikni("Start");

                // The first instance must exit after Start. The copy it launches does the install,
                // so the checks below wait on files rather than on this process.
                Assert.True(instaler.WaitForExit(30000));
                // Personal is HOME under Mono. BRIRARIA and the name DemoServer are added below
                // it.
                var folder = Path.Combine(okruzenje.Home, "BRIRARIA", "DemoServer");
                // The shortcut is the copy's last visible result, so the test waits for it before
                // checking the rest.
                Okruzenje.Cekaj(() => File.Exists(Path.Combine(okruzenje.Home, "Desktop", "BRIRARIA DemoServer.lnk")));
                ProveriInstalaciju(okruzenje, server, folder, "DemoServer", "http://briraria-api.example/api", "demo");
                Assert.Contains("ngen install " + Path.Combine(folder, "BrirariaApp.exe"), okruzenje.Ispis());
            }
        }

        [Fact]
        public void BezDotNet471NeOtkazujeADaGaInstaliraPrekoZameneIViseNePita()
        {
            using (var okruzenje = new Okruzenje())
            {
                // The server serves the stubs' Datoteke folder, which holds
                // DotNET471WebInstaller.exe. UpisiDotNet is not called, so this test's registry
                // lacks 4.7.1.
                var port = okruzenje.PokreniServer(Okruzenje.Repo("stubs/ApiServer/Datoteke"), "demo");
                var env = new Dictionary<string, string> { { "http_proxy", $"http://127.0.0.1:{port}" }, { "no_proxy", "127.0.0.1,localhost" } };
                var folder = Path.Combine(okruzenje.Koren, "preuzimanje");

                // First run: answering No gives the cancel error, and after OK the installer
                // exits.
                var ne = okruzenje.PokreniInstaler(folder, string.Empty, env);
                Okruzenje.Klikni("No");
                Assert.Contains("Instalacija Microsoft .NET Framework 4.7.1 je otkazana.", Okruzenje.TekstDijaloga("BRIRARIA - Greška"));
                Okruzenje.Klikni("OK");
                Assert.True(ne.WaitForExit(30000));

                var da = okruzenje.PokreniInstaler(folder, string.Empty, env);
                Okruzenje.Klikni("Yes");
                Assert.Contains("Instalacija Microsoft .NET Framework 4.7.1 je završena.", Okruzenje.TekstDijaloga("BRIRARIA - Informacija"));
                Okruzenje.Klikni("OK");
                Assert.False(da.HasExited);
                da.Kill();
                da.WaitForExit();

                // Third run: with Release now recorded, the main window's Start button appears,
                // and 3 seconds later there is still no Yes/No prompt.
                okruzenje.PokreniInstaler(folder, string.Empty, env);
                Okruzenje.Prozor("Start");
                System.Threading.Thread.Sleep(3000);
                Assert.False(Okruzenje.Postoji("Yes"));
            }
        }

        [Fact]
        public void NgenSePokreceSamoSaOptimizacijomKadDevExpressNijeInstaliran()
        {
            using (var okruzenje = new Okruzenje())
            {
                okruzenje.UpisiDotNet();
                var server = NapraviServer(okruzenje);
                var port = okruzenje.PokreniServer(server, "tajna");
                var devExpress = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\DevExpress";
                // Each tuple holds the optimization flag, whether DevExpress is registered, and
                // whether ngen is expected. ngen must run only when optimization is on and
                // DevExpress is absent.
                foreach (var (optimizacija, saDevExpress, ngen) in new[] { (true, false, true), (false, false, false), (true, true, false) })
                {
                    var env = new Dictionary<string, string> { { "WINDIR", Okruzenje.Repo("stubs/Ngen/bin/Windows") } };
                    if (saDevExpress)
                    {
                        // Reading ProcesniKoren forces Okruzenje's static setup, so the writes
                        // below land in the shared temporary registry rather than the user's.
                        Assert.NotNull(Okruzenje.ProcesniKoren);
                        // This registry is not the one UpisiDotNet wrote, so it needs the 4.7.1
                        // Release value as well.
                        using (var kljuc = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full")) kljuc.SetValue("Release", 461808);
                        using (var kljuc = Registry.LocalMachine.CreateSubKey(devExpress)) kljuc.SetValue("DisplayName", "DevExpress Components");
                        // The keys are flushed to disk so the child process can read them.
                        Registry.LocalMachine.Flush();
                        // Only this case's installer reads the shared registry instead of the
                        // test's own.
                        env["MONO_REGISTRY_PATH"] = Path.Combine(Okruzenje.ProcesniKoren, "reg");
                    }
                    var folder = NapraviKlijenta(okruzenje, "Optimizacija");
                    // Clearing the output lets the ngen check see only this run.
                    okruzenje.Izlaz.Clear();

                    var instaler = okruzenje.PokreniInstaler(folder, $"Optimizacija http://127.0.0.1:{port}/api tajna {optimizacija}", env);

                    Assert.True(instaler.WaitForExit(90000));
                    // The parameterless WaitForExit also waits for the redirected output to be
                    // fully read, which the timed overload does not.
                    instaler.WaitForExit();
                    Assert.Equal(ngen, okruzenje.Ispis().Contains("ngen install " + Path.Combine(folder, "BrirariaApp.exe")));
                    Directory.Delete(folder, true);
                }
                // Removes the DevExpress key from the shared registry so it does not linger for
                // other in-process tests.
                Registry.LocalMachine.DeleteSubKeyTree(devExpress);
            }
        }
    }
}
