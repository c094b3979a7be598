/*
 * Runs the service classes against servers that each test starts for itself: an FTP server run by
 * python3 with pyftpdlib in a temporary home folder, a TCP server from IServer, and HTTP listeners
 * from LocationServer and VendorServer whose addresses are written into the current user's
 * registry. GPS and ComServer run without their devices. xUnit makes a new class instance for each
 * test, so each constructor gives its test a fresh server and port, and Dispose stops the server
 * and removes the registry values and folders. Several tests check the fallback results when
 * nothing answers, by pointing a setting at a port from FreePort where nobody listens.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DrataTec.Constants;
using DrataTec.Function;
using DrataTec.Server;
using Xunit;

namespace Tests
{
	/// <summary>
	/// FTP against Debian's pyftpdlib (package python3-pyftpdlib), started here on 127.0.0.1 with
	/// a free port and a temporary home folder.
	/// </summary>
	public class ServicesFtpTests : IDisposable
	{
		/// <summary>
		/// The script registers this name as its only user (sys.argv[1]) with an empty password,
		/// and every FTP client in these tests logs in with it.
		/// </summary>
		private const string cUser = "ixla";
		/// <summary>
		/// Port 0 lets the operating system pick a free port. The script prints that port as its
		/// first output line and flushes it, so the constructor can read it before serve_forever
		/// blocks. The permission letters are given to the single user, whose home is sys.argv[2].
		/// </summary>
		private const string cServerScript =
			"import sys\n" +
			"from pyftpdlib.authorizers import DummyAuthorizer\n" +
			"from pyftpdlib.handlers import FTPHandler\n" +
			"from pyftpdlib.servers import FTPServer\n" +
			"a = DummyAuthorizer()\n" +
			"a.add_user(sys.argv[1], '', sys.argv[2], perm='elradfmw')\n" +
			"FTPHandler.authorizer = a\n" +
			"s = FTPServer(('127.0.0.1', 0), FTPHandler)\n" +
			"print(s.address[1], flush=True)\n" +
			"s.serve_forever()\n";

		/// <summary>
		/// The FTP user's root folder, which the tests also read directly from disk to check what
		/// the server stored.
		/// </summary>
		private readonly string _Home;
		private readonly Process _Server;
		private readonly string _Port;

		public ServicesFtpTests()
		{
			// A GUID in the name keeps concurrently running test instances out of each other's
			// folders.
			_Home = Path.Combine(Path.GetTempPath(), "ServicesFtp_" + Guid.NewGuid().ToString("N"));
			// "ablage" is the remote folder the FTP clients open, so it must exist before the
			// server starts.
			Directory.CreateDirectory(Path.Combine(_Home, "ablage"));
			var psi = new ProcessStartInfo("/usr/bin/python3")
			{
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			};
			// The script goes in as one -c argument with its double quotes escaped. The user and
			// home follow as argv[1] and argv[2], with the home in quotes so a temp path with
			// spaces stays one argument.
			psi.Arguments = "-c \"" + cServerScript.Replace("\"", "\\\"") + "\" " + cUser + " \"" + _Home + "\"";
			_Server = Process.Start(psi);
			// Standard error is drained and thrown away, so the server's log output cannot fill
			// the redirected pipe and stall the server.
			_Server.ErrorDataReceived += (s, e) => { };
			_Server.BeginErrorReadLine();
			// Waits at most 20 seconds for the port line. A timeout, or a line that is not a
			// number, counts as a failed start.
			var line = _Server.StandardOutput.ReadLineAsync();
			if (!line.Wait(TimeSpan.FromSeconds(20)) || !int.TryParse(line.Result, out _))
			{
				// The constructor throws, so no instance reaches the test framework's cleanup; it
				// kills the process and deletes the folder itself first.
				Dispose();
				throw new InvalidOperationException("the FTP server (python3-pyftpdlib) did not start");
			}
			// Kept as the printed string, because the FTP class takes its port as a string.
			_Port = line.Result;
		}

		public void Dispose()
		{
			// Each step has its own try, so a failed kill does not stop the folder deletion. The
			// wait lets the process end before its home is deleted.
			try { _Server.Kill(); _Server.WaitForExit(5000); } catch (Exception) { }
			try { Directory.Delete(_Home, true); } catch (Exception) { }
		}

		[Fact]
		public void CreateListSizeRenameDelete()
		{
			// Arguments, in order: host, port, user, empty password, remote folder "ablage", and
			// an empty last argument.
			var ftp = new FTP("127.0.0.1", _Port, cUser, "", "ablage", "");
			// A random name means the fresh folder's listing must hold exactly this one file.
			string strName = "bericht_" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt";

			Assert.True(ftp.Create(strName, "Hallo FTP"));
			string strPath = Path.Combine(_Home, "ablage", strName);
			// Create is checked against the file on the server's disk, not only against its return
			// value.
			Assert.Equal("Hallo FTP", File.ReadAllText(strPath));
			Assert.Equal(new[] { strName }, ftp.GetFileList());
			// The size is compared with the stored file's length on disk, so it holds whatever
			// bytes Create actually sent.
			Assert.Equal(new FileInfo(strPath).Length, ftp.GetSize(strName));

			// After the rename, the listing shows only the new name.
			Assert.True(ftp.Rename(strName, "neu_" + strName));
			Assert.Equal(new[] { "neu_" + strName }, ftp.GetFileList());

			Assert.True(ftp.Delete("neu_" + strName));
			// An emptied folder lists as an empty array, not null.
			Assert.Empty(ftp.GetFileList());
		}

		[Fact]
		public void MissingFileOrServer_GivesFalseZeroOrNull()
		{
			var ftp = new FTP("127.0.0.1", _Port, cUser, "", "ablage", "");
			// Failing operations on a file that does not exist give false, or 0 for the size,
			// rather than throwing.
			Assert.False(ftp.Delete("fehlt.txt"));
			Assert.False(ftp.Rename("fehlt.txt", "auch.txt"));
			Assert.Equal(0L, ftp.GetSize("fehlt.txt"));
			// The static Delete takes the folder as a Uri ending in '/', followed by user,
			// password and file name.
			Assert.False(FTP.Delete(new Uri("ftp://127.0.0.1:" + _Port + "/ablage/"), cUser, "", "fehlt.txt"));

			// With an empty user the login is refused.
			var ohneUser = new FTP("127.0.0.1", _Port, "", "", "ablage", "");
			Assert.False(ohneUser.Create("x.txt", "x"));
			// A refused login lists as an empty array, in contrast to the null below.
			Assert.Empty(ohneUser.GetFileList());

			var falscherOrdner = new FTP("127.0.0.1", _Port, cUser, "", "gibtesnicht", "");
			// A folder that does not exist gives null, not an empty array.
			Assert.Null(falscherOrdner.GetFileList());
		}

		[Fact]
		public void StaticGetSize_ReadsTheLineOfTheFile()
		{
			// Two files of different sizes, 5 and 3 bytes, so the static GetSize must pick the
			// line of b.txt and return 3, not 5.
			File.WriteAllText(Path.Combine(_Home, "ablage", "a.txt"), "12345");
			File.WriteAllText(Path.Combine(_Home, "ablage", "b.txt"), "123");
			Assert.Equal(3L, FTP.GetSize(new Uri("ftp://127.0.0.1:" + _Port + "/ablage/"), cUser, "", "b.txt"));
		}
	}

	/// <summary>
	/// IServer on 127.0.0.1: it hands a client to the connection handler and raises
	/// ClientConnected and ClientDisconnected.
	/// </summary>
	public class ServicesServerTests
	{
		/// <summary>
		/// Binds port 0 so the operating system assigns a free loopback port, reads that port and
		/// releases it for the caller to bind.
		/// </summary>
		internal static int FreePort()
		{
			var tcp = new TcpListener(IPAddress.Loopback, 0);
			tcp.Start();
			int port = ((IPEndPoint)tcp.LocalEndpoint).Port;
			tcp.Stop();
			return port;
		}

		[Fact]
		public void AnswersClient_RaisesConnectedAndDisconnected()
		{
			int port = FreePort();
			var connected = new ManualResetEventSlim();
			var disconnected = new ManualResetEventSlim();
			string strEndPoint = null;
			// The first delegate does nothing. The connection handler reads one line and answers
			// "Antwort: " plus that line. It is followed by address, port, 2 and 100.
			var server = new IServer(m => { }, (client, stream) =>
			{
				var reader = new StreamReader(stream);
				// AutoFlush sends the reply at once; otherwise the client's ReadLine would wait
				// for data that stays buffered.
				var writer = new StreamWriter(stream) { AutoFlush = true };
				writer.WriteLine("Antwort: " + reader.ReadLine());
			}, "127.0.0.1", port, 2, 100);
			server.ClientConnected += (s, e) => connected.Set();
			// Keeps the end point the server reports at disconnect, to compare it with the
			// client's own local end point.
			server.ClientDisconnected += (s, e) => { strEndPoint = e.EndPoint; disconnected.Set(); };
			// Run blocks, so it gets its own thread. IsBackground keeps a hung server from holding
			// the test process open.
			var thread = new Thread(server.Run) { IsBackground = true };
			thread.Start();
			try
			{
				string strLocal;
				using (var client = new TcpClient())
				{
					// Connects with a 10-second bound instead of a blocking connect.
					Assert.True(client.ConnectAsync("127.0.0.1", port).Wait(10000));
					strLocal = client.Client.LocalEndPoint.ToString();
					var stream = client.GetStream();
					// With a read timeout, a missing reply fails the test after 10 seconds instead
					// of hanging it.
					stream.ReadTimeout = 10000;
					new StreamWriter(stream) { AutoFlush = true }.WriteLine("Hallo");
					Assert.Equal("Antwort: Hallo", new StreamReader(stream).ReadLine());
				}
				Assert.True(connected.Wait(10000));
				Assert.True(disconnected.Wait(10000));
				// The server reports the client's address and port, which equal the client's local
				// end point.
				Assert.Equal(strLocal, strEndPoint);
			}
			finally
			{
				// Stop in finally ends the server thread even when an assertion failed. Join then
				// checks that Run returns within 10 seconds.
				server.Stop();
				Assert.True(thread.Join(10000));
			}
			// IsRunning is false once Run has returned.
			Assert.False(server.IsRunning);
		}
	}

	/// <summary>
	/// GPS.GetCurrentPosition through the System.Device stand-in (stubs/SystemDevice), which reports
	/// the position it is given.
	/// </summary>
	public class ServicesGpsTests : IDisposable
	{
		/// <summary>
		/// GivenPosition is static, so it is reset after each test; a later test then starts
		/// without a fix.
		/// </summary>
		public void Dispose()
		{
			System.Device.Location.GeoCoordinateWatcher.GivenPosition = null;
		}

		[Fact]
		public void GetCurrentPosition_GivesTheWatchersFirstPosition_NoneWithoutFix()
		{
			// GeoCoordinate takes latitude first (49.0134), while GetCurrentPosition fills
			// longitude first, so 12.1016 must arrive in lon.
			System.Device.Location.GeoCoordinateWatcher.GivenPosition = new System.Device.Location.GeoCoordinate(49.0134, 12.1016);
			double lon = 0, lat = 0;

			Assert.True(GPS.GetCurrentPosition(ref lon, ref lat));
			Assert.Equal(12.1016, lon);
			Assert.Equal(49.0134, lat);

			// No fix within the 15 seconds: 0,0 and false, not the previous call's position.
			System.Device.Location.GeoCoordinateWatcher.GivenPosition = null;
			Assert.False(GPS.GetCurrentPosition(ref lon, ref lat));
			Assert.Equal(0, lon);
			Assert.Equal(0, lat);
		}
	}

	/// <summary>
	/// Location against the LocationServer stand-in (stubs/LocationServer), started on a free loopback
	/// port with the setting "Location" pointing at it. The tests run under de-DE, as on the machines
	/// the code was written for; one runs under en-US, where ',' is the group separator.
	/// </summary>
	public class ServicesLocationTests : IDisposable
	{
		/// <summary>
		/// The same key the API tests write their Server value under.
		/// </summary>
		private const string cRegPath = @"SOFTWARE\EvreRel\Installation";
		private readonly HttpListener Listener;
		/// <summary>
		/// Captured when the instance is built, so Dispose restores the thread's culture from
		/// before the test.
		/// </summary>
		private readonly CultureInfo OldCulture = Thread.CurrentThread.CurrentCulture;

		public ServicesLocationTests()
		{
			int port = ServicesServerTests.FreePort();
			// Start returns a listener that is already listening; Dispose closes it.
			Listener = LocationServer.Program.Start(port);
			SetLocation("http://127.0.0.1:" + port + "/");
			// de-DE uses ',' as its decimal separator, so the service's '.' numbers must be parsed
			// independently of the thread culture.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
		}

		public void Dispose()
		{
			Thread.CurrentThread.CurrentCulture = OldCulture;
			Listener.Close();
			// CreateSubKey opens the key or creates it. DeleteValue with false does not throw when
			// the value is absent.
			using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(cRegPath))
				key.DeleteValue("Location", false);
		}

		private static void SetLocation(string strAdresse)
		{
			using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(cRegPath))
				key.SetValue("Location", strAdresse);
		}

		[Fact]
		public void ByOwnAddress_ReadsPlaceProviderAndWeather()
		{
			// The stand-in places 127.x in Regensburg: rain code 61, mean 4.5 °C swinging by 3,
			// humidity 82 %, 0.4 mm in every even hour, wind 11.2 km/h.
			var loc = new Location();

			Assert.Equal("127.0.0.1", loc.IP);
			Assert.Equal("Regensburg", loc.Stadt);
			Assert.Equal("93047", loc.Postleitzahl);
			Assert.Equal("Bayern", loc.Region);
			Assert.Equal("DE", loc.LaenderCode);
			Assert.Equal("Germany", loc.Land);
			Assert.Equal("Europe/Berlin", loc.Zeitzone);
			// The coordinates are compared to 4 decimal places.
			Assert.Equal(49.0134, loc.Breitengrad, 4);
			Assert.Equal(12.1016, loc.Laengengrad, 4);
			Assert.Equal("Germany - Deutsche Telekom AG", loc.Provider);

			Assert.Equal(WeatherState.LeichterRegen, loc.WetterZustand);
			// 11.2 km/h gives 11, and the mean 4.5 ± 3 gives 1.5 and 7.5, which come out as 2 and
			// 8.
			Assert.Equal(11, loc.Windstaerke);
			Assert.Equal(2, loc.MinTemp);
			Assert.Equal(8, loc.MaxTemp);
			// The current temperature depends on the clock hour, so only its range is checked.
			Assert.InRange(loc.Temperatur, 2, 8);
			// The day's mean over all 24 hours, and the mean rain of the hours with rain, in 1/100 mm.
			Assert.Equal(82, loc.Luftfeuchtigkeit);
			// 0.4 mm in the hours with rain gives 40 in 1/100 mm.
			Assert.Equal(40, loc.Niederschlag);

			// Without the address lookup the place comes from the reverse geocoder.
			Assert.Equal("Germany", new Location(true).Land);
		}

		[Fact]
		public void ByCoordinates_ReadsNearestPlaceWeatherAndWorldID()
		{
			// Longitude comes first (13.40), then latitude (52.52).
			var loc = new Location(13.40, 52.52);

			// This constructor does no address lookup, so IP stays empty.
			Assert.Equal("", loc.IP);
			Assert.Equal("Berlin", loc.Stadt);
			Assert.Equal("Land Berlin", loc.Region);
			Assert.Equal("Germany", loc.Land);
			Assert.Equal(WeatherState.LeichtBewoelkt, loc.WetterZustand);
			Assert.Equal(0, loc.Niederschlag);
			// WoeID stays 0 until SetWorldLocationID asks for it.
			Assert.Equal(0, loc.WoeID);

			loc.SetWorldLocationID();
			Assert.Equal(638242, loc.WoeID);
		}

		[Fact]
		public void UnderEnglishCulture_ReadsNumbersWithPoint()
		{
			// Under en-US the same values as under de-DE are expected, so parsing must not read
			// '.' or ',' by the thread culture.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			var loc = new Location();

			Assert.Equal(49.0134, loc.Breitengrad, 4);
			Assert.Equal(12.1016, loc.Laengengrad, 4);
			Assert.Equal(11, loc.Windstaerke);
			Assert.Equal(2, loc.MinTemp);
			Assert.Equal(8, loc.MaxTemp);
			Assert.Equal(40, loc.Niederschlag);
		}

		[Fact]
		public void ServiceUnreachable_KeepsUnloadedValues()
		{
			// The port from FreePort has no listener, so every request fails.
			SetLocation("http://127.0.0.1:" + ServicesServerTests.FreePort() + "/");
			var loc = new Location();

			Assert.Equal("", loc.IP);
			Assert.Equal("", loc.Stadt);
			// -100 marks values that were never loaded; Sonnig is the state left without data.
			Assert.Equal(-100, loc.Temperatur);
			Assert.Equal(-100, loc.Luftfeuchtigkeit);
			Assert.Equal(WeatherState.Sonnig, loc.WetterZustand);
		}
	}

	/// <summary>
	/// APIServer against the VendorServer stand-in, started on a free loopback port with the Server
	/// setting pointing at it.
	/// </summary>
	public class ServicesApiTests : IDisposable
	{
		private const string cRegPath = @"SOFTWARE\EvreRel\Installation";
		/// <summary>
		/// The VendorServer listener, closed in Dispose.
		/// </summary>
		private readonly HttpListener Listener;

		public ServicesApiTests()
		{
			int port = ServicesServerTests.FreePort();
			Listener = VendorServer.Program.Start(port);
			using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(cRegPath))
				key.SetValue("Server", "http://127.0.0.1:" + port + "/");
		}

		public void Dispose()
		{
			// APIServer keeps its session in static state, so logging out here keeps one test's
			// session from reaching the next.
			APIServer.LogoutFromServer();
			Listener.Close();
			using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(cRegPath))
				key.DeleteValue("Server", false);
		}

		[Fact]
		public void Login_ReadsNewsAndUpdateVersion_LogoutEndsSession()
		{
			// The order matters: probe, then log in, after which the server hash counts as
			// validated.
			Assert.Equal(APIServerStatus.Success, APIServer.IsDatabaseAvailable());
			Assert.Equal(APIServerStatus.Success, APIServer.LoginToServer());
			Assert.True(APIServer.IsServerHashValidated());

			Assert.Equal(new[] { "Neue Version 24.1 steht zum Download bereit.", "Wartungsarbeiten am Server am Samstag von 8 bis 12 Uhr." }, APIServer.GetLatestNews());
			Assert.Equal("V2024R15062024", APIServer.GetDWUpdateVersion());
			Assert.True(APIServer.SetDWUStatus());

			// After logout the hash is no longer validated, and later calls run without a session.
			Assert.True(APIServer.LogoutFromServer());
			Assert.False(APIServer.IsServerHashValidated());
			// Without a session the server refuses, and the news stay empty.
			Assert.Empty(APIServer.GetLatestNews());
			Assert.Equal("", APIServer.GetDWUpdateVersion());
			// ErrorText keeps the code the server refused with.
			Assert.Equal("201", APIServer.ErrorText);
		}

		[Fact]
		public void Update_ReportsProductStatusInASession()
		{
			// The hash from GetServerHash is passed to every status call and to the logout below.
			string strHash = Update.GetServerHash();
			Assert.NotEqual("", strHash);

			// Download start and end, then install start and end, reported in that order for
			// product "1".
			Assert.True(Update.SetProductDownloadStartStatus("1", false, strHash));
			Assert.True(Update.SetProductDownloadEndStatus("1", true, strHash));
			Assert.True(Update.SetProductInstallStartStatus("1", false, strHash));
			Assert.True(Update.SetProductInstallEndStatus("1", true, strHash));

			Assert.True(Update.LogoutFromServer(strHash));
		}

		[Fact]
		public void Update_DownloadsUnpacksAndCopiesPatch()
		{
			string strDir = Path.Combine(Path.GetTempPath(), "ServicesPatch_" + Guid.NewGuid().ToString("N"));
			// A trailing '/' is added because the paths taken from the registry are used as folder
			// prefixes.
			string strSys = Path.Combine(strDir, "SYS") + "/", strProg = Path.Combine(strDir, "PROG") + "/";
			Directory.CreateDirectory(strSys);
			Directory.CreateDirectory(strProg);
			// The program's Sys and Prog paths are pointed at the temporary folders, under
			// LocalMachine.
			using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\EvreRel\EVRATIX\5.0\Pfade"))
			{
				key.SetValue("SysPfad", strSys);
				key.SetValue("ProgPfad", strProg);
			}
			try
			{
				string strPatch = ServerAdresse.URL("https://www.vendor.example/patch2024/");
				// The download runs as a task with a 30-second bound, so a hang fails the test
				// instead of blocking it.
				var job = System.Threading.Tasks.Task.Run(() => Update.DownloadEVRATIXPackage(strPatch, "Patch2401", UpdateState.OK));
				Assert.True(job.Wait(30000), "the patch download did not end");

				// The files arrive in SYS/2024 and PROG/Vorlagen, so the package was downloaded,
				// unpacked and copied into both paths before the final step.
				Assert.Equal("Update 24.0.1 fuer EVRATIX\r\n", File.ReadAllText(Path.Combine(strSys, "2024", "Liesmich.txt")));
				Assert.True(File.Exists(Path.Combine(strProg, "Vorlagen", "Brief.dot")));
				// The package brings no update program (TUPDStart.exe, a Windows program), so the last step reports it.
				Assert.False(job.Result);
				Assert.Equal("Beim Kopieren der Daten aus dem Update-Verzeichnis ist ein Fehler aufgetreten.", Update.ErrorMessage);
			}
			finally
			{
				// Runs in finally so the LocalMachine values and the folder are removed even when
				// an assertion failed.
				using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\EvreRel\EVRATIX\5.0\Pfade"))
				{
					key.DeleteValue("SysPfad", false);
					key.DeleteValue("ProgPfad", false);
				}
				try { Directory.Delete(strDir, true); } catch (Exception) { }
			}
		}

		[Fact]
		public void Update_WithoutServer_ChecksTheDVDInTheDownloadFolder()
		{
			using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(cRegPath))
				key.SetValue("Server", "http://127.0.0.1:" + ServicesServerTests.FreePort() + "/");
			string strDir = Path.Combine(Path.GetTempPath(), "ServicesDVD_" + Guid.NewGuid().ToString("N")) + "/";
			string strProg = strDir + "PROG/", strDVD = strDir + "DVD/EVRATIX/";
			Directory.CreateDirectory(strProg);
			Directory.CreateDirectory(strDVD);
			// Bauen compiles an empty program carrying the given AssemblyFileVersion into the
			// given file, and asserts the compile has no errors. This gives the files real version
			// numbers to compare.
			Action<string, string> Bauen = (strFile, strVersion) => Assert.False(new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(new System.CodeDom.Compiler.CompilerParameters() { GenerateExecutable = true, OutputAssembly = strFile }, "[assembly: System.Reflection.AssemblyFileVersion(\"" + strVersion + "\")] class P { static void Main() { } }").Errors.HasErrors);
			Bauen(strProg + "TFMAIN.exe", "24.0.0.0");
			// KBMOBIL.exe is a copy of TFMAIN.exe, so it also carries version 24.0.0.0.
			File.Copy(strProg + "TFMAIN.exe", strProg + "KBMOBIL.exe");
			Bauen(strProg + "Modul.dll", "10.0.0.0");
			Bauen(strDVD + "Modul.dll", "9.0.0.0");
			// The installed Modul.dll is also dated a day ahead, so it is newer than the DVD's
			// copy by date as well as by version.
			File.SetLastWriteTime(strProg + "Modul.dll", DateTime.Now.AddDays(1));
			File.WriteAllText(strDVD + "Setup32.002", "Name:=S&K-EVRATIX 2024|Version:=25.0.0.0|CheckFile:=TFMAIN.exe|");
			// The product file lists Modul.dll under its section with OV_ALWAYS, the entry
			// CheckFilesOfProductLocal compares.
			File.WriteAllText(strDVD + "Setup32.001", "[setcdromid]\r\nOV_ALWAYS 'Modul.dll' --> '%3\\Modul.dll'\r\n");
			using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(cRegPath))
				key.SetValue("DownloadPath", strDir + "DVD/");
			using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\EvreRel\EVRATIX\5.0\Pfade"))
				foreach (string strName in new[] { "ProgPfad", "SysPfad", "DatPfad" })
					key.SetValue(strName, strProg);
			try
			{
				// The DVD brings 25.0 for TFMAIN 24.0; KB-MOBIL, checked after it, is not on the DVD.
				string strPDF = "", strOld = "", strNew = "";
				Assert.Equal(UpdateState.NeedUpdateMOBIL, Update.CheckUpdateAvailable(ref strPDF, ref strOld, ref strNew));
				Assert.Equal("25.0.0.0", strNew);
				// The installed Modul.dll 10.0 is newer than the DVD's 9.0 and stays.
				var lstFiles = new System.Collections.Generic.List<DrataTec.Components.File>();
				bool bClient = true;
				// Both the 32-bit and 64-bit entries point at the same Setup32.001 and DVD folder.
				// False means no file needs copying.
				Assert.False(Update.CheckFilesOfProductLocal(new DrataTec.Components.Product() { PCHFilePath = strDVD + "Setup32.001", PCHFilex64Path = strDVD + "Setup32.001", DVDPath = "EVRATIX", DVDPathx64 = "EVRATIX" }, ref lstFiles, ref bClient));
			}
			finally
			{
				using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\EvreRel\EVRATIX\5.0\Pfade"))
					foreach (string strName in new[] { "ProgPfad", "SysPfad", "DatPfad" })
						key.DeleteValue(strName, false);
				using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(cRegPath))
					key.DeleteValue("DownloadPath", false);
				try { Directory.Delete(strDir, true); } catch (Exception) { }
			}
		}

		[Fact]
		public void Upload_DeletesExpired_LoginStaysBehindTheLicence()
		{
			// Deleting expired files succeeds without a login.
			Assert.True(UploadAPIServer.DeleteExpiredFiles());
			// The customer number comes from the licence (native tf0001.dll), which is not here.
			Assert.Equal(UploadAPIServerStatus.WrongParameter, UploadAPIServer.LoginToServer());
			string strFile = Path.GetTempFileName();
			try
			{
				File.WriteAllText(strFile, "Bericht");
				bool bCancel = false;
				// Without a login the upload returns false; bCancel stays false, so it was not
				// cancelled.
				Assert.False(UploadAPIServer.UploadFile(strFile, ref bCancel));
			}
			finally
			{
				File.Delete(strFile);
			}
		}

		[Fact]
		public void ServerUnreachable_IsOffline()
		{
			using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(cRegPath))
				key.SetValue("Server", "http://127.0.0.1:" + ServicesServerTests.FreePort() + "/");
			// The probe asks the set address too, so an unreachable server reads as no connection.
			Assert.Equal(APIServerStatus.NoInternetConnection, APIServer.IsDatabaseAvailable());
			Assert.Equal(APIServerStatus.NoInternetConnection, APIServer.LoginToServer());
			Assert.Equal("", Update.GetServerHash());
		}
	}

	/// <summary>
	/// ComServer without the native SK_UT3.DLL (a Windows DLL): the shared text buffer stays empty
	/// and no message reaches another workstation.
	/// </summary>
	public class ServicesComServerTests
	{
		[Fact]
		public void WithoutTheDll_BufferEmpty_NothingSent()
		{
			// On its own thread with a bound: an error path here would show a message box.
			var job = System.Threading.Tasks.Task.Run(() =>
			{
				// Runs with a 10-second bound, so a blocked ComServer fails the test instead of
				// stalling the run.
				var com = new ComServer();
				com.SetString("USER1|KomHWND:=42");
				var result = new object[] { com.GetString(), com.SendEVRATIX("USER1", "Projekt"), com.SendGBS("USER1", "Hallo"), com.GetCOMHwndByUser("USER1") };
				com.Dispose();
				return result;
			});
			Assert.True(job.Wait(10000), "ComServer did not return");
			// GetString stays empty despite SetString, both sends give false, and the handle
			// lookup gives 0.
			Assert.Equal(new object[] { "", false, false, 0 }, job.Result);
		}
	}
}
