using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Briraria.Tests
{
    /// <summary>
    /// A test's own temporary folders (registry, HOME), the stand-in API server and the built
    /// installer run as child processes in the test's X display, and xdotool/xclip to use its windows.
    /// </summary>
    internal sealed class Okruzenje : IDisposable
    {
        public readonly string Koren = Path.Combine(Path.GetTempPath(), "briraria-" + Guid.NewGuid().ToString("N"));
        public string Registar => Path.Combine(Koren, "reg");
        public string Home => Path.Combine(Koren, "home");
        public readonly StringBuilder Izlaz = new StringBuilder();
        private readonly List<Process> _procesi = new List<Process>();

        public Okruzenje()
        {
            Directory.CreateDirectory(Koren);
        }

        public static string Bin(string ime) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ime);

        public static string Repo(string putanja)
        {
            var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(folder.FullName, "Briraria.slnx"))) folder = folder.Parent;
            return Path.Combine(folder.FullName, putanja);
        }

        /// <summary>
        /// Process-wide: Mono reads the registry's place once, so the in-process tests share one
        /// temporary registry and HOME, set before anything touches them.
        /// </summary>
        public static readonly string ProcesniKoren = PostaviProces();

        private static string PostaviProces()
        {
            var koren = Path.Combine(Path.GetTempPath(), "briraria-proces");
            if (Directory.Exists(koren)) Directory.Delete(koren, true);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(koren, "reg"));
            Environment.SetEnvironmentVariable("HOME", Path.Combine(koren, "home"));
            return koren;
        }

        /// <summary>
        /// Records Release of .NET 4.7.1 in this test's registry, as the web installer's stand-in does.
        /// </summary>
        public void UpisiDotNet()
        {
            Pokreni(Repo("stubs/ApiServer/Datoteke/DotNET471WebInstaller.exe"), "", Koren).WaitForExit();
        }

        public int PokreniServer(string folder, string lozinka)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Pokreni(Bin("ApiServer.exe"), $"\"{folder}\" \"{lozinka}\" {port}", Koren);
            Cekaj(() =>
            {
                try { using (new TcpClient("127.0.0.1", port)) return true; }
                catch (SocketException) { return false; }
            });
            return port;
        }

        /// <summary>
        /// Copies the built installer into folder and starts it there.
        /// </summary>
        public Process PokreniInstaler(string folder, string argumenti, IDictionary<string, string> env = null)
        {
            Directory.CreateDirectory(folder);
            File.Copy(Bin("Briraria.Installer.exe"), Path.Combine(folder, "Briraria.Installer.exe"), true);
            return Pokreni(Path.Combine(folder, "Briraria.Installer.exe"), argumenti, folder, env);
        }

        private Process Pokreni(string exe, string argumenti, string folder, IDictionary<string, string> env = null)
        {
            var info = new ProcessStartInfo("mono", $"\"{exe}\" {argumenti}")
            {
                WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            };
            info.EnvironmentVariables["MONO_REGISTRY_PATH"] = Registar;
            info.EnvironmentVariables["HOME"] = Home;
            foreach (var par in env ?? new Dictionary<string, string>()) info.EnvironmentVariables[par.Key] = par.Value;
            var proces = new Process { StartInfo = info };
            proces.OutputDataReceived += (s, e) => { lock (Izlaz) Izlaz.AppendLine(e.Data); };
            proces.ErrorDataReceived += (s, e) => { lock (Izlaz) Izlaz.AppendLine(e.Data); };
            proces.Start();
            proces.BeginOutputReadLine();
            proces.BeginErrorReadLine();
            _procesi.Add(proces);
            return proces;
        }

        public string Ispis()
        {
            lock (Izlaz) return Izlaz.ToString();
        }

        public static void Cekaj(Func<bool> uslov, string sta = null)
        {
            var kraj = DateTime.Now.AddSeconds(60);
            while (!uslov())
            {
                Assert.True(DateTime.Now < kraj, "Isteklo vreme čekanja: " + sta);
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Mono gives each control an X window named by its text; waits for the one named ime.
        /// </summary>
        public static string Prozor(string ime)
        {
            string prozor = null;
            Cekaj(() => (prozor = Nadji(ime)) != null, ime);
            return prozor;
        }

        public static bool Postoji(string ime) => Nadji(ime) != null;

        private static string Nadji(string ime)
        {
            return Komanda("xdotool", "search --onlyvisible --name .").Split('\n')
                .FirstOrDefault(id => id.Length > 0 && Komanda("xdotool", "getwindowname " + id).TrimEnd('\n') == ime);
        }

        /// <summary>
        /// Clicks the window named ime, or a point beside it (the folder dialog's "Personal" node
        /// lies at -- 85 -199 from its "Make New Folder" button).
        /// </summary>
        public static void Klikni(string ime, string tacka = "5 5")
        {
            Komanda("xdotool", $"mousemove --window {Prozor(ime)} {tacka} click 1");
        }

        public static void Taster(string prozor, string taster)
        {
            Komanda("xdotool", $"key --window {Prozor(prozor)} {taster}");
        }

        /// <summary>
        /// The message of the open dialog titled naslov: Ctrl+C copies it, xclip reads it back.
        /// </summary>
        public static string TekstDijaloga(string naslov)
        {
            Taster(naslov, "ctrl+c");
            Thread.Sleep(500);
            return Komanda("xclip", "-o -selection clipboard");
        }

        private static string Komanda(string program, string argumenti)
        {
            var info = new ProcessStartInfo(program, argumenti) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var proces = Process.Start(info))
            {
                var izlaz = proces.StandardOutput.ReadToEnd();
                proces.WaitForExit();
                return izlaz;
            }
        }

        public void Dispose()
        {
            foreach (var proces in _procesi.Where(p => !p.HasExited)) proces.Kill();
            foreach (var proces in Process.GetProcesses().Where(p => KomandnaLinija(p).Contains(Koren))) proces.Kill();
            Directory.Delete(Koren, true);
        }

        private static string KomandnaLinija(Process proces)
        {
            try { return File.ReadAllText($"/proc/{proces.Id}/cmdline"); }
            catch (Exception) { return string.Empty; }
        }
    }
}
