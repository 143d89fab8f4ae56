/*
 * Installs or updates the desktop application in a per-server folder by comparing local files with
 * a list of differences returned by the server. When run from any folder other than the target, it
 * copies itself there and relaunches with four arguments (server name, address, master password,
 * optimization flag), so the real update always runs inside the target folder. There, StartUpdate
 * posts the local file list, stores the reply in Res, and hands it to backgroundWorker1, which
 * deletes, creates and downloads entries. On success the completion handler creates a desktop
 * shortcut, optionally runs ngen on backgroundWorker2, then starts the application and exits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Briraria.Installer.Properties;
using Briraria.Modeli.Dtos;
using ServiceStack;

namespace Briraria.Installer {
	public partial class MainForm : Form {
		/// <summary>
		/// Overwritten in MainForm_Load; when false and _optimizacija is true, the ngen step runs
		/// after a successful update.
		/// </summary>
		private bool _devExpressInstalled = true;
		/// <summary>
		/// Parent folder with a trailing separator; SetPutanja appends the server name to it to
		/// form _putanja.
		/// </summary>
		private string _basePutanja = string.Empty;
		/// <summary>
		/// Target install folder; StartUpdate compares it with the running base directory to choose
		/// between relaunching and updating in place.
		/// </summary>
		private string _putanja = string.Empty;
		private string _serverNaziv = string.Empty;
		private string _server = string.Empty;
		private string _masterLozinka = string.Empty;
		/// <summary>
		/// Gates the automatic start in MainForm_Shown and the framework install prompt.
		/// </summary>
		private bool _dotNet471Installed;
		private bool _optimizacija = true;
		/// <summary>
		/// Set when no config file was found and demo defaults were used; it blocks the automatic
		/// start, so the user must press Start.
		/// </summary>
		private bool _noConfigFile;

		private const string ExeFile = "BrirariaApp.exe";

		public MainForm() {
			InitializeComponent();
			// Only backgroundWorker1 reports progress and completion; backgroundWorker2 is awaited
			// by polling IsBusy in the completion handler, so it needs only DoWork.
			backgroundWorker1.DoWork += backgroundWorker1_DoWork;
			backgroundWorker1.ProgressChanged += backgroundWorker1_ProgressChanged;
			backgroundWorker1.RunWorkerCompleted += backgroundWorker1_RunWorkerCompleted;
			backgroundWorker1.WorkerReportsProgress = true;

			backgroundWorker2.DoWork += backgroundWorker2_DoWork;

			// Starts empty so Res.Count is valid before any server reply.
			Res = new List<AppFileDiff>();
		}

		private void MainForm_Load(object sender, EventArgs e) {
			Icon = Resources.appIcon;

			SetVisualElements(Resources.logo, "Unesite pristupne podatke", false, 0, false, true, true, true, true, true, true);

			_dotNet471Installed = Utils.IsDotNet471PlusInstalled();
			_devExpressInstalled = Utils.IsApplicationInstalled("DevExpress");

			var args = Environment.GetCommandLineArgs();
			// GetCommandLineArgs includes the program path, so a length of 5 means the four
			// arguments passed by StartUpdate's relaunch.
			if (args.Length == 5) {
				_basePutanja = AppDomain.CurrentDomain.BaseDirectory.ParentDirectory() + Path.DirectorySeparatorChar;
				_serverNaziv = args[1];
				_server = args[2];
				_masterLozinka = args[3];
				// Matches bool.ToString output written by StartUpdate, so "False" or any other
				// value turns optimization off.
				_optimizacija = args[4] == "True";
				SetVisualElements(Resources.loading_1, "Uređivanje...", true, 1, false, false, false, false, false, false, false);
			}
			else {
				// Default base is Program Files (x86) on 64-bit systems and Program Files
				// otherwise, each followed by BRIRARIA and a separator.
				_basePutanja = Environment.Is64BitOperatingSystem ? $"{Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86)}{Path.DirectorySeparatorChar}BRIRARIA{Path.DirectorySeparatorChar}" : $"{Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles)}{Path.DirectorySeparatorChar}BRIRARIA{Path.DirectorySeparatorChar}";
				// The relative name is resolved against the current directory; finding the config
				// means an existing installation, whose folder name is taken as the server name.
				if (File.Exists(ExeFile + ".config")) {
					_basePutanja = AppDomain.CurrentDomain.BaseDirectory.ParentDirectory() + Path.DirectorySeparatorChar;
					_putanja = AppDomain.CurrentDomain.BaseDirectory;
					_serverNaziv = new DirectoryInfo(_putanja).Name;
					var config =
						ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = ExeFile + ".config" },
							ConfigurationUserLevel.None);
					_server = config.AppSettings.Settings["baseUrl"].Value;
					_masterLozinka = config.AppSettings.Settings["masterPassword"].Value;
				}
				else {
					_serverNaziv = "DemoServer";
					_server = "http://briraria-api.example/api";
					_masterLozinka = "demo";
					_noConfigFile = true;
				}
			}

			textBoxPutanja.Text = _putanja;
			// Setting this text fires textBoxServerNaziv_TextChanged, which recomputes _putanja as
			// _basePutanja plus the server name, overriding the value shown one line earlier; in
			// both the relaunch and config branches this yields the running folder again.
			textBoxServerNaziv.Text = _serverNaziv;
			textBoxServerAdresa.Text = _server.Replace("http://", string.Empty).Replace("/api", string.Empty);
			textBoxMasterLozinka.Text = _masterLozinka;
			checkBoxOptimizacija.Checked = _optimizacija;
		}

		private void MainForm_Shown(object sender, EventArgs e) {
			// The update starts without user input only when the framework is present, credentials
			// exist and they came from a config file or the relaunch arguments.
			if (_dotNet471Installed && !_server.IsNullOrEmpty() && !_masterLozinka.IsNullOrEmpty() && !_noConfigFile)
				StartUpdate();

			buttonStart.Focus();

			if (!_dotNet471Installed) {
				var dr = MessageBox.Show(@"Program zahteva Microsoft .NET Framework 4.7.1. Da li želite da ga instalirate?", @"BRIRARIA - Obaveštenje", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if (dr != DialogResult.Yes) {
					MessageBox.Show(@"Instalacija Microsoft .NET Framework 4.7.1 je otkazana.", @"BRIRARIA - Greška", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					Application.Exit();
					return;
				}

				SetVisualElements(Resources.loading_1, "Instalacija zavisnih paketa...", false, 0, true, false, false, false, false, false, false);

				// Removes any leftover copy before downloading a fresh installer from the server.
				File.Delete("DotNET471WebInstaller.exe");
				using (var client = new JsonServiceClient(@"http://briraria-api.example/api"))
					File.WriteAllBytes("DotNET471WebInstaller.exe", client.Get<byte[]>(@"/datoteke/DotNET471WebInstaller.exe"));
				// On success the input layout is restored, but the update is not started
				// automatically.
				if (!Install("DotNET471WebInstaller.exe", "/passive /norestart")) {
					MessageBox.Show(@"Instalacija Microsoft .NET Framework 4.7.1 nije uspela.", @"BRIRARIA - Greška", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					Application.Exit();
					return;
				}

				SetVisualElements(Resources.logo, "Unesite pristupne podatke", false, 0, false, true, true, true, true, true, true);
				MessageBox.Show(@"Instalacija Microsoft .NET Framework 4.7.1 je završena.", @"BRIRARIA - Informacija", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
			}
		}

		private bool Install(string installApp, string installArgs) {
			var p = new Process { StartInfo = { FileName = installApp, Arguments = installArgs } };
			p.Start();
			p.WaitForExit();
			File.Delete("DotNET471WebInstaller.exe");
			// Exit codes 1641 and 3010 are accepted as success alongside 0.
			return p.ExitCode == 0 || p.ExitCode == 1641 || p.ExitCode == 3010;
		}

		// ------------------- Desktop App ------------------
		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e) {
			var i = 0;
			// Order is DEL, then INS, then UPD (string order), directories before files within
			// each (false sorts first), then by path; so directories are created before the files
			// placed in them.
			foreach (var appFileDiff in Res.OrderBy(x => x.Operacija).ThenBy(x => !x.Md5.IsNullOrEmpty()).ThenBy(x => x.FilePath).ToList()) {
				i++;
				// Throws ApplicationException for paths outside the base directory, which ends the
				// worker and reaches RunWorkerCompleted as e.Error.
				EnsureInsideBaseDirectory(appFileDiff.FilePath);
				using (var client = new JsonServiceClient(_server)) {
					// An empty Md5 marks a directory entry; UPD entries for directories need no
					// action.
					if (appFileDiff.Md5.IsNullOrEmpty()) {
						switch (appFileDiff.Operacija) {
							case "UPD":
								break;

							case "DEL":
								if (!Directory.Exists(appFileDiff.FilePath))
									break;
								try {
									Directory.Delete(appFileDiff.FilePath, true);
								}
								catch (Exception exception) {
									// Rethrown so the failure surfaces as e.Error in
									// RunWorkerCompleted, which shows the message and leaves the
									// form open.
									throw new ApplicationException(exception.Message);
								}
								break;

							case "INS":
								try {
									Directory.CreateDirectory(appFileDiff.FilePath);
								}
								catch (Exception exception) {
									throw new ApplicationException(exception.Message);
								}
								break;
						}
					}
					else {
						// The local name drops ".deploy", while the download URI below still uses
						// the server's FilePath.
						var filePath = appFileDiff.FilePath.Replace(".deploy", string.Empty);
						EnsureInsideBaseDirectory(filePath);
						switch (appFileDiff.Operacija) {
							case "DEL":
								if (!File.Exists(filePath))
									break;
								try {
									try {
										File.Delete(filePath);
									}
									catch {
										var fileName = Path.GetFileName(filePath);
										File.Move(filePath, filePath.Replace(fileName, "~" + fileName));
									}
								}
								catch (Exception ex) {
									MessageBox.Show(ex.Message, @"Greška", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
									Application.Exit();
									// Setting Cancel makes RunWorkerCompleted skip the shortcut,
									// ngen and launch steps.
									e.Cancel = true;
									return;
								}
								break;

							case "INS":
								try {
									var fileName = Path.GetFileName(filePath);
									var tempFilePath = filePath.Replace(fileName, "~" + fileName);
									if (File.Exists(filePath)) {
										// An existing file is moved aside to the "~" name before
										// the new bytes are written to its path.
										File.Move(filePath, tempFilePath);
									}
									var uri = @"/datoteke/DesktopApp/" + appFileDiff.FilePath.Replace("\\\\", "/");
									File.WriteAllBytes(filePath, client.Get<byte[]>(uri));

									// A downloaded application config is rewritten with the
									// current server URL and master password, so the updated app
									// talks to the same server.
									if (Path.GetFileName(filePath).ToLower() == (ExeFile + ".config").ToLower() && File.Exists(filePath)) {
										var config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = filePath }, ConfigurationUserLevel.None);
										config.AppSettings.Settings["baseUrl"].Value = _server;
										config.AppSettings.Settings["masterPassword"].Value = _masterLozinka;
										config.Save(ConfigurationSaveMode.Modified);
									}
								}
								catch (Exception ex) {
									MessageBox.Show(ex.Message, @"Greška", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
									Application.Exit();
									e.Cancel = true;
									return;
								}
								break;
						}
					}

					// Reports a running count rather than a percentage; progressBar.Maximum was
					// set to Res.Count before the worker started.
					backgroundWorker1.ReportProgress(i);
				}
			}
		}

		/// <summary>
		/// Requires the full path to lie strictly below the base directory: with base C:\A\,
		/// C:\A\x.dll passes, while C:\AB\x fails because the base has a trailing separator and
		/// C:\A\ itself fails the length check.
		/// </summary>
		private static void EnsureInsideBaseDirectory(string path) {
			var baseDir = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory);
			if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
				baseDir += Path.DirectorySeparatorChar;
			var fullPath = Path.GetFullPath(path);
			if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) || fullPath.Length <= baseDir.Length)
				throw new ApplicationException("Putanja je izvan instalacione fascikle: " + path);
		}

		private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e) {
			// For example, 3 of 10 entries shows as "3 / 10".
			labelStatus.Text = $"Preuzimanje podataka: {e.ProgressPercentage} / {Res.Count}";
			progressBar.Value = e.ProgressPercentage;
		}

		// ------------------- Ngen ------------------
		private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e) {
			Ngen();
		}

		private void Ngen() {
			var windowsDirectory = Environment.GetEnvironmentVariable("WINDIR");
			var process = new Process();
			// Makes the relative ExeFile argument resolve inside the installation folder.
			Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
			process.EnableRaisingEvents = false;
			process.StartInfo.CreateNoWindow = false;
			process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			// Uses the 32-bit framework v4.0.30319 ngen.exe; the exit code is not checked.
			process.StartInfo.FileName = $"{windowsDirectory}\\Microsoft.NET\\Framework\\v4.0.30319\\ngen.exe";
			process.StartInfo.Arguments = "install " + ExeFile + " /nologo /silent";
			process.Start();
			process.WaitForExit();
		}

		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			if (e.Error != null) {
				MessageBox.Show(e.Error.Message, @"Greška", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return;
			}
			if (!e.Cancelled) {
				CreateShortcut();
				if (!_devExpressInstalled && _optimizacija) {
					SetVisualElements(Resources.loading_1, "Optimizacija...", false, 0, true, false, false, false, false, false, false);
					backgroundWorker2.RunWorkerAsync();
					// Pumps messages while waiting so the form keeps repainting during ngen.
					while (backgroundWorker2.IsBusy) {
						Thread.Sleep(1);
						Application.DoEvents();
					}
				}

				SetVisualElements(Resources.success, "Završeno. Aplikacija će se automatski pokrenuti.", true, 0, false, false, false, false, false, false, false);
				Thread.Sleep(1000);
				// ExeFile is relative, so this checks the current directory before starting the
				// app in _putanja.
				if (File.Exists(ExeFile))
					new Process { StartInfo = { FileName = ExeFile, WorkingDirectory = _putanja } }.Start();
				Application.Exit();
			}
		}

		private List<AppFileDiff> Res { get; set; }

		private void buttonStart_Click(object sender, EventArgs e) {
			StartUpdate();
		}

		private void StartUpdate() {
			// Running from another folder means a fresh install: the installer copies itself into
			// _putanja and continues there through the argument path in MainForm_Load.
			if (_putanja != AppDomain.CurrentDomain.BaseDirectory) {
				try {
					Directory.CreateDirectory(_putanja);
					// Any older copy of the installer in the target is deleted first so File.Copy
					// does not fail on an existing file.
					var exeNewPath = Path.Combine(_putanja, Path.GetFileName(Application.ExecutablePath));
					File.Delete(exeNewPath);
					File.Copy(Application.ExecutablePath, exeNewPath);
					var process = new Process();
					process.StartInfo.FileName = exeNewPath;
					process.StartInfo.Arguments = $"{QuoteArgument(_serverNaziv)} {QuoteArgument(_server)} {QuoteArgument(_masterLozinka)} {_optimizacija}";
					process.StartInfo.WorkingDirectory = _putanja;
					process.Start();
					Application.Exit();
				}
				catch (Exception ex) {
					SetVisualElements(Resources.logo, "Unesite pristupne podatke", false, 0, false, true, true, true, true, true, true);
					MessageBox.Show(ex.Message, @"Greška", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
			else {
				try {
					SetVisualElements(Resources.loading_1, "Uređivanje...", true, 1, false, false, false, false, false, false, false);
					AppFiles.TempDeleteFiles(AppDomain.CurrentDomain.BaseDirectory, AppDomain.CurrentDomain.BaseDirectory);
					// Maximum is 1 for these two steps, so each increment fills the bar.
					progressBar.Value++;
					Application.DoEvents();

					SetVisualElements(Resources.loading_1, "Zahtevam podatke...", true, 1, false, false, false, false, false, false, false);
					var appFiles = AppFiles.Get(AppDomain.CurrentDomain.BaseDirectory);
					var client = new JsonServiceClient(_server);
					// The server receives the local file list and master password and returns the
					// differences the worker applies.
					Res = client.Post(new DesktopAppVerzijaRequest { MasterPassword = _masterLozinka, ClientAppFiles = appFiles }).Response;
					progressBar.Value++;
					Application.DoEvents();

					SetVisualElements(Resources.loading_1, "Zahtevam podatke...", true, Res.Count, false, false, false, false, false, false, false);
					backgroundWorker1.RunWorkerAsync();
				}
				catch (WebException) {
					SetVisualElements(Resources.logo, "Unesite pristupne podatke", false, 0, false, true, true, true, true, true, true);
					MessageBox.Show(@"Nije moguće ostvariti vezu sa serverom. Proverite da li je adresa servera ispravna.",
						@"Greška", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
				catch (Exception ex) {
					SetVisualElements(Resources.logo, "Unesite pristupne podatke", false, 0, false, true, true, true, true, true, true);
					MessageBox.Show(ex.Message, @"Greška", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
		}

		/// <summary>
		/// Doubles backslashes before each quote and escapes the quote, then doubles trailing
		/// backslashes, following the Windows argument parsing rules: a\"b becomes "a\\\"b" and
		/// C:\d\ becomes "C:\d\\".
		/// </summary>
		private static string QuoteArgument(string value) {
			var escaped = Regex.Replace(value ?? string.Empty, @"(\\*)""", @"$1$1\""");
			escaped = Regex.Replace(escaped, @"(\\+)$", @"$1$1");
			return "\"" + escaped + "\"";
		}

		private bool ToUnlock() {
			if (!string.IsNullOrEmpty(textBoxServerNaziv.Text.Trim()) && !string.IsNullOrEmpty(textBoxServerAdresa.Text.Trim()) && !string.IsNullOrEmpty(textBoxMasterLozinka.Text)) {
				_serverNaziv = textBoxServerNaziv.Text.Trim();
				_server = "http://" + textBoxServerAdresa.Text.Trim() + "/api";
				_masterLozinka = textBoxMasterLozinka.Text;
				return true;
			}
			return false;
		}

		private void NazivAdresaLozinka_TextChanged(object sender, EventArgs e) {
			// The button is enabled only while it is visible and all three fields are filled.
			buttonStart.Enabled = buttonStart.Visible && ToUnlock();
		}

		private void buttonSelectFolder_Click(object sender, EventArgs e) {
			using (var dialog = new FolderBrowserDialog()) {
				if (dialog.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(dialog.SelectedPath)) {
					// Example: D:\Apps gives D:\Apps\BRIRARIA\, and SetPutanja then adds the
					// server name, e.g. D:\Apps\BRIRARIA\Srv1\.
					_basePutanja = Path.Combine(dialog.SelectedPath, "BRIRARIA") + Path.DirectorySeparatorChar;
					SetPutanja();
				}
			}
		}

		private void SetPutanja() {
			// With an empty server name the base folder itself becomes the target.
			_putanja = _serverNaziv.IsNullOrEmpty() ? _basePutanja : _basePutanja + _serverNaziv + Path.DirectorySeparatorChar;
			textBoxPutanja.Text = _putanja;
		}

		private void textBoxServerNaziv_TextChanged(object sender, EventArgs e) {
			NazivAdresaLozinka_TextChanged(sender, e);
			SetPutanja();
		}

		/// <summary>
		/// Switches the form between the input layout and the progress layouts; each call resets
		/// the bar to zero with a new maximum.
		/// </summary>
		private void SetVisualElements(Bitmap image, string status, bool pBar, int maxValue, bool mBar, bool putanja, bool serverNaziv, bool serverAdresa, bool masterLozinka, bool optimizacija, bool start) {
			pictureEdit.Image = image;
			labelStatus.Text = status;
			progressBar.Visible = pBar;
			progressBar.Value = 0;
			progressBar.Maximum = maxValue;
			marqueeProgressBar.Visible = mBar;
			labelPutanja.Visible = putanja;
			textBoxPutanja.Visible = putanja;
			buttonSelectFolder.Visible = putanja;
			labelServerNaziv.Visible = serverNaziv;
			textBoxServerNaziv.Visible = serverNaziv;
			labelServerAdresa.Visible = serverAdresa;
			textBoxServerAdresa.Visible = serverAdresa;
			labelMasterLozinka.Visible = masterLozinka;
			textBoxMasterLozinka.Visible = masterLozinka;
			checkBoxOptimizacija.Visible = optimizacija;
			buttonStart.Visible = start;
			buttonStart.Enabled = buttonStart.Visible && ToUnlock();
			// Repaints at once because callers run long blocking steps on the UI thread.
			Application.DoEvents();
		}

		private void CreateShortcut() {
			// One desktop shortcut per server name, so installations for different servers do not
			// overwrite each other's shortcut.
			var shortcutPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), $"BRIRARIA {_serverNaziv}.lnk");
			var shell = new IWshRuntimeLibrary.WshShell();
			// Cast with "as"; if the result is not an IWshShortcut, no shortcut is saved.
			var shortcut = shell.CreateShortcut(shortcutPath) as IWshRuntimeLibrary.IWshShortcut;
			if (shortcut != null) {
				shortcut.TargetPath = Path.Combine(_putanja, ExeFile);
				shortcut.WorkingDirectory = _putanja;
				shortcut.Description = "Server: " + _serverNaziv;
				shortcut.Save();
			}
		}

		private void checkBoxOptimizacija_CheckedChanged(object sender, EventArgs e) {
			_optimizacija = checkBoxOptimizacija.Checked;
		}
	}
}
