using System;
using System.IO;
using System.Net;
using DrataTec.Function;
using Xunit;

namespace Tests
{
	public class CoreProxyTests
	{
		[Fact]
		public void Proxy2SaveAndReadKeepsTheSettingsAndThePassword()
		{
			// Proxy2 keeps its file in the program folder, without one in the user's AppData\IxlaVia.
			string strDir = MAllgemein.dwRP.tfProgPfad;
			if (!Directory.Exists(strDir))
				strDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IxlaVia");
			string strFile = Path.Combine(strDir.TrimEnd('\\'), "proxyv2_" + Environment.UserName + ".txt");
			string strBackup = File.Exists(strFile) ? File.ReadAllText(strFile) : null;
			try
			{
				File.Delete(strFile);
				var proxy = new Proxy2();
				proxy.Typ = Proxy2.ProxyTyp.Manuell;
				proxy.Server = "http://proxy.local";
				proxy.Port = "3128";
				proxy.Username = "anna";
				proxy.Password = "ge;heim|:=1";
				proxy.Exceptions.Add("http://intern/");
				proxy.Save();

				Assert.DoesNotContain("ge;heim", File.ReadAllText(strFile));

				var read = new Proxy2();
				Assert.Equal(Proxy2.ProxyTyp.Manuell, read.Typ);
				Assert.Equal("http://proxy.local", read.Server);
				Assert.Equal("3128", read.Port);
				Assert.Equal("anna", read.Username);
				Assert.Equal("ge;heim|:=1", read.Password);
				Assert.Equal(new Uri("http://proxy.local:3128"), read.ProxyObj.Address);
				Assert.Equal("ge;heim|:=1", ((NetworkCredential)read.ProxyObj.Credentials).Password);
				Assert.Equal(new[] { "http://intern/" }, read.Exceptions);
			}
			finally
			{
				if (strBackup == null)
					File.Delete(strFile);
				else
					File.WriteAllText(strFile, strBackup);
			}
		}
	}
}
