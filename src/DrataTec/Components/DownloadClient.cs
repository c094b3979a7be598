using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using DrataTec.Constants;
using DrataTec.Function;

namespace DrataTec.Components
{
	/// <summary>
	/// Downloads files and text over a WebClient, keeps the state of the download and the
	/// message of its last error, and reports progress with speed and remaining time.
	/// </summary>
	internal class DownloadClient
	{
		private const string cProjectName = "DrataTec.Components";
		private const string cClassName = "DownloadClient";
		private const string cTitle = "MELNOLIO-EVRATIX";

		private readonly WebClient _Client;
		private readonly Stopwatch _Watch = new Stopwatch();
		private DownloadState _State = DownloadState.NotStarted;
		private string _ErrorMessage = "";

		public event EventHandler DownloadCompleted;
		public event DownloadClientProgressChangedEventHandler DownloadProgressChanged;

		public DownloadClient()
		{
			_Client = new WebClient();
			_Client.DownloadProgressChanged += Client_DownloadProgressChanged;
			_Client.DownloadFileCompleted += Client_DownloadFileCompleted;
		}

		public IWebProxy Proxy
		{
			get { return _Client.Proxy; }
			set { _Client.Proxy = value; }
		}

		public DownloadState State
		{
			get { return _State; }
		}

		public string ErrorMessage
		{
			get { return _ErrorMessage; }
		}

		/// <summary>Downloads address into strFile; false when it failed (ErrorMessage says why).</summary>
		public bool DownloadFile(Uri address, string strFile)
		{
			try
			{
				_State = DownloadState.Downloading;
				_ErrorMessage = "";
				_Client.DownloadFile(address, strFile);
				_State = DownloadState.Downloaded;
				return true;
			}
			catch (Exception ex)
			{
				_State = DownloadState.ErrorMessage;
				_ErrorMessage = ex.Message;
			}
			return false;
		}

		/// <summary>The text at address; "" when it could not be loaded (ErrorMessage says why).</summary>
		public string DownloadString(Uri address)
		{
			try
			{
				_State = DownloadState.Downloading;
				_ErrorMessage = "";
				string result = _Client.DownloadString(address);
				_State = DownloadState.Downloaded;
				return result;
			}
			catch (Exception ex)
			{
				_State = DownloadState.ErrorMessage;
				_ErrorMessage = ex.Message;
			}
			return "";
		}

		/// <summary>Starts the download and returns; DownloadCompleted tells when it has ended.</summary>
		public void DownloadFileAsync(Uri address, string strFile)
		{
			try
			{
				_State = DownloadState.Downloading;
				_ErrorMessage = "";
				_Watch.Restart();
				_Client.DownloadFileAsync(address, strFile);
			}
			catch (Exception ex)
			{
				_State = DownloadState.ErrorMessage;
				_ErrorMessage = ex.Message;
				DownloadCompleted?.Invoke(this, EventArgs.Empty);
			}
		}

		private void Client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			try
			{
				double seconds = _Watch.Elapsed.TotalSeconds;
				int speed = seconds > 0 ? (int)Math.Min(int.MaxValue, e.BytesReceived / seconds) : 0;
				int remaining = speed > 0 && e.TotalBytesToReceive > 0 ? (int)Math.Min(int.MaxValue, (e.TotalBytesToReceive - e.BytesReceived) / speed) : 0;
				DownloadProgressChanged?.Invoke(this, new DownloadClientProgressChangedEventArgs(e.BytesReceived, e.TotalBytesToReceive, (int)seconds, remaining, speed, e.ProgressPercentage));
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
			}
		}

		private void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
		{
			_Watch.Stop();
			if (e.Cancelled)
				_State = DownloadState.Cancelled;
			else if (e.Error != null)
			{
				_State = DownloadState.ErrorMessage;
				_ErrorMessage = e.Error.Message;
			}
			else
				_State = DownloadState.Downloaded;
			DownloadCompleted?.Invoke(this, EventArgs.Empty);
		}
	}
}
