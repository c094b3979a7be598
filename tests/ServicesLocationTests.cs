using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DrataTec.Constants;
using DrataTec.Function;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Location against the LocationServer stand-in (stubs/LocationServer), started on a free loopback
	/// port with the setting "Location" pointing at it. The code reads numbers in German notation, as
	/// on the machines it was written for, so the tests run under de-DE.
	/// </summary>
	public class ServicesLocationTests : IDisposable
	{
		private const string cRegPath = @"SOFTWARE\EvreRel\Installation";
		private readonly HttpListener Listener;
		private readonly CultureInfo OldCulture = Thread.CurrentThread.CurrentCulture;

		public ServicesLocationTests()
		{
			int port = FreePort();
			Listener = LocationServer.Program.Start(port);
			SetLocation("http://127.0.0.1:" + port + "/");
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
		}

		public void Dispose()
		{
			Thread.CurrentThread.CurrentCulture = OldCulture;
			Listener.Close();
			using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(cRegPath))
				key.DeleteValue("Location", false);
		}

		private static int FreePort()
		{
			var tcp = new TcpListener(IPAddress.Loopback, 0);
			tcp.Start();
			int port = ((IPEndPoint)tcp.LocalEndpoint).Port;
			tcp.Stop();
			return port;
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
			Assert.Equal("Europe/Berlin", loc.Zeitzone);
			Assert.Equal(49.0134, loc.Breitengrad, 4);
			Assert.Equal(12.1016, loc.Laengengrad, 4);
			Assert.Equal("Germany - Deutsche Telekom AG", loc.Provider);

			Assert.Equal(WeatherState.LeichterRegen, loc.WetterZustand);
			Assert.Equal(11, loc.Windstaerke);
			Assert.Equal(2, loc.MinTemp);
			Assert.Equal(8, loc.MaxTemp);
			Assert.InRange(loc.Temperatur, 2, 8);
			// The day's mean over all 24 hours, and the mean rain of the hours with rain, in 1/100 mm.
			Assert.Equal(82, loc.Luftfeuchtigkeit);
			Assert.Equal(40, loc.Niederschlag);
		}

		[Fact]
		public void ByCoordinates_ReadsNearestPlaceWeatherAndWorldID()
		{
			var loc = new Location(13.40, 52.52);

			Assert.Equal("", loc.IP);
			Assert.Equal("Berlin", loc.Stadt);
			Assert.Equal("Land Berlin", loc.Region);
			Assert.Equal(WeatherState.LeichtBewoelkt, loc.WetterZustand);
			Assert.Equal(0, loc.Niederschlag);
			Assert.Equal(0, loc.WoeID);

			loc.SetWorldLocationID();
			Assert.Equal(638242, loc.WoeID);
		}

		[Fact]
		public void ServiceUnreachable_KeepsUnloadedValues()
		{
			SetLocation("http://127.0.0.1:" + FreePort() + "/");
			var loc = new Location();

			Assert.Equal("", loc.IP);
			Assert.Equal("", loc.Stadt);
			Assert.Equal(-100, loc.Temperatur);
			Assert.Equal(-100, loc.Luftfeuchtigkeit);
			Assert.Equal(WeatherState.Sonnig, loc.WetterZustand);
		}
	}
}
