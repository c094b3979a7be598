/*
 * Runs mDatabase's server calls against VendorServer.Program, started in this process on a free
 * loopback port. The constructor saves the current-user Server registry value, points it at the
 * listener, and resets gDWString and the server hash. Dispose closes the listener, then restores
 * the saved value or removes it. xUnit builds a new instance for each test, so each test gets its
 * own listener and an empty hash.
 */
using System;
using System.Net;
using System.Net.Sockets;
using IxlaVia.Function;
using Xunit;
using ServerStatus = DrataTec.Function.Update.ServerStatus;

namespace Tests
{
    /// <summary>
    /// IxlaVia's server calls (mDatabase on Update's protocol code) against the VendorServer stand-in,
    /// started on a free loopback port with the Server setting pointing at it.
    /// </summary>
    public class VendorTests : IDisposable
    {
        private const string cRegPath = @"SOFTWARE\EvreRel\Installation";
        private readonly HttpListener Listener;
        /// <summary>
        /// Null when no Server value existed before the tests.
        /// </summary>
        private readonly object Previous;

        public VendorTests()
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(cRegPath))
                Previous = key.GetValue("Server");
            int port = FreePort();
            Listener = VendorServer.Program.Start(port);
            SetServer("http://127.0.0.1:" + port + "/");
            mVariablen.gDWString = new DrataTec.Function.GString();
            // An empty hash means no session from an earlier test carries over.
            mDatabase.SetServerHash("");
        }

        public void Dispose()
        {
            Listener.Close();
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(cRegPath))
            {
                // Deletes the value instead of writing null when none existed, and ignores the
                // case where it is already gone.
                if (Previous is null)
                    key.DeleteValue("Server", false);
                else
                    key.SetValue("Server", Previous);
            }
        }

        private static int FreePort()
        {
            // Port 0 makes the system pick an unused port; Stop releases it again, so the returned
            // number is free but not held.
            var tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            int port = ((IPEndPoint)tcp.LocalEndpoint).Port;
            tcp.Stop();
            return port;
        }

        private static void SetServer(string strServer)
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(cRegPath))
                key.SetValue("Server", strServer);
        }

        [Fact]
        public void Login_GivesSession_ReadsInstallerVersion_LogoutEndsIt()
        {
            Assert.Equal(ServerStatus.Success, mDatabase.LoginToServer());
            string strHash = mDatabase.GetServerHash();
            Assert.NotEqual("", strHash);
            Assert.True(mDatabase.IsServerHashValidated());
            Assert.Equal("24.1.0.0", mDatabase.GetIxlaViaVersion());

            // The hash is put back after logout to show that the server no longer accepts that
            // session.
            Assert.True(mDatabase.LogoutFromServer());
            mDatabase.SetServerHash(strHash);
            Assert.False(mDatabase.IsServerHashValidated());
        }

        [Fact]
        public void FailedConnection_GivesErrorPath()
        {
            // A freshly freed port has no listener, so the login fails to connect.
            SetServer("http://127.0.0.1:" + FreePort() + "/");
            Assert.Equal(ServerStatus.NoInternetConnection, mDatabase.LoginToServer());
            Assert.False(mDatabase.IsServerHash());
            // Without a connection, CheckKey gives -1 and the version query gives an empty string.
            Assert.Equal(-1, mDatabase.CheckKey("ABCDE-12345-FGHIJ-67890"));
            Assert.Equal("", mDatabase.GetIxlaViaVersion());
        }

        [Fact]
        public void Products_AndFolderDetails_AreRead()
        {
            Assert.Equal(ServerStatus.Success, mDatabase.LoginToServer());
            var Products = mDatabase.GetAllProductList("1");
            Assert.Equal(2, Products.Count);
            Assert.Equal("EVRATIX", Products[0].Name);
            Assert.True(Products[0].BitX64);
            Assert.Equal("EVRATIX64", Products[0].DVDPathx64);
            Assert.Equal("TIFF32\\", Products[0].ProgPath);

            var Files = mDatabase.GetFolderSizeDetails("EVRATIX", true);
            var Setup = Assert.Single(Files);
            Assert.Equal("Setup.ini", Setup.SourceObj);
            Assert.Equal(24L, Setup.FileSize);
            // The same 24 bytes come back when the file is asked for by its path below DVD.
            Assert.Equal(24L, mDatabase.GetSystemFileSize("DVD/EVRATIX/Setup.ini"));
        }
    }
}
