/*
 * Uploads files in chunks to a web API and wraps the API's other session actions. Each public call
 * first runs IsDatabaseAvailable, which probes general internet access, then the API address, then
 * a status request; only on Success does it send its own action. ConnectDB sends every request and
 * returns the raw body, GetResult strips the "Errorcode: " or "Result: " prefix, and CheckResult
 * maps the rest to an UploadAPIServerStatus. LoginToServer stores the decoded session hash in the
 * static ServerHash, which ConnectDB appends for logout, hash validation, upload and
 * end-of-upload. Until a login succeeds, that hash is empty. Failures are reported through ErrorF
 * and ErrorText rather than thrown.
 */
using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Function;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace DrataTec.Function
{
	internal class UploadAPIServer
	{
		// Fields
		private static CookieContainer CookieContainer;
		private const string cProjectName = "DrataTec.Function";
		private const string cClassName = "UploadAPIServer";
		/// <summary>
		/// Evaluated on every access; ServerAdresse.URL decides the final address.
		/// </summary>
		private static string cAPIURL => ServerAdresse.URL("https://www.vendor.example/api/upload.php");
		/// <summary>
		/// Session hash from the last successful LoginToServer; it is empty until then.
		/// </summary>
		private static string ServerHash = "";
		public static Proxy2 Proxy = new Proxy2();
		/// <summary>
		/// Last error message, set by the catch blocks and by CheckResult for code 600. It is never
		/// cleared here, so it may describe an earlier call.
		/// </summary>
		public static string ErrorText = "";

		// Events
		[Browsable(true)]
		[ReadOnly(false)]
		public static event UploadClientProgressChangedEventHandler UploadProgressChanged;

		// Methods
		internal static void OnUploadProgressChanged(UploadClientProgressChangedEventArgs e)
		{
			try
			{
				// Copying the delegate to a local before the null check keeps a handler removed in
				// between from causing a null invoke. The sender is null because the event is
				// static.
				UploadClientProgressChangedEventHandler UploadProgressChangedEvent = UploadProgressChanged;
				if (UploadProgressChangedEvent != null)
				{
					UploadProgressChangedEvent.Invoke(null, e);
				}
			}
			catch (Exception exception2)
			{
				ProjectData.SetProjectError(exception2);
				Exception exception = exception2;
				ErrorF.Show(MessageTyp.Console, "DrataTec.Function", "UploadAPIServer", ErrorF.GetCalledMethod("UploadAPIServer", 1), exception, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Sends one request and returns the raw response body. It returns "103" for an action with
		/// no mapping, and "ServerOffline" when ErrorF.ErrorNumber() reports the one handled number
		/// after an exception. Any other failure gives an empty string.
		/// </summary>
		private static string ConnectDB(UploadAPIDBAction Action, string Value, System.Net.Http.MultipartFormDataContent FormContent)
		{
			try
			{
				byte[] buffer = null;
				string secretHash = "<hash>";
				string cAction;
				// Decides whether the session hash is appended as hashserver. Login, status and
				// deleteexpired requests go without it.
				bool isServerHashVisible;
				if (Action == UploadAPIDBAction.Login)
				{
					cAction = "opensession";
					isServerHashVisible = false;
				}
				else if (Action == UploadAPIDBAction.Logout)
				{
					cAction = "endsession";
					isServerHashVisible = true;
				}
				else if (Action == UploadAPIDBAction.ServerHashValidated)
				{
					cAction = "serverhashvalidated";
					isServerHashVisible = true;
				}
				else if (Action == UploadAPIDBAction.Status)
				{
					cAction = "status";
					isServerHashVisible = false;
				}
				else if (Action == UploadAPIDBAction.UploadFile)
				{
					cAction = "uploadfile";
					isServerHashVisible = true;
				}
				else if (Action == UploadAPIDBAction.EndUploadFile)
				{
					cAction = "enduploadfile";
					isServerHashVisible = true;
				}
				else if (Action == UploadAPIDBAction.DeleteExpired)
				{
					cAction = "deleteexpired";
					isServerHashVisible = false;
				}
				else
				{
					return "103";
				}
				// Action and value are sent Base64-encoded, and the value is wrapped in literal
				// double quotes. For example, action "status" becomes "c3RhdHVz".
				string strRequest = cAPIURL + "?hash=" + secretHash + "&action=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(cAction)) + "&value=\"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(Value)) + "\"";
				if (isServerHashVisible)
				{
					strRequest = strRequest + "&hashserver=" + UploadAPIServer.ServerHash;
				}
				HttpWebRequest webrequest = (HttpWebRequest) WebRequest.Create(new Uri(strRequest));
				string strResult;
				if (webrequest != null)
				{
					// With form content the request becomes a multipart POST whose Content-Type
					// carries the boundary. Without it, the request stays a GET.
					if (FormContent != null)
					{
						webrequest.Method = "POST";
						webrequest.ContentType = FormContent.Headers.ContentType.ToString();
						webrequest.ContentLength = FormContent.Headers.ContentLength.Value;
						webrequest.KeepAlive = true;
						if (CookieContainer != null)
						{
							webrequest.CookieContainer = CookieContainer;
						}
						// The body is read into memory synchronously here so its bytes can be
						// written after the proxy has been applied.
						buffer = FormContent.ReadAsByteArrayAsync().Result;
					}
					// The proxy is set before GetRequestStream, because opening the request stream
					// commits the request settings.
					if (Proxy != null)
					{
						Proxy.SetProxyToObject(ref webrequest, strRequest);
					}
					if (FormContent != null)
					{
						using (Stream webstream = webrequest.GetRequestStream())
						{
							if (buffer != null)
							{
								webstream.Write(buffer, 0, buffer.Length);
							}
							webstream.Close();
						}
					}
					// The whole body is read as UTF-8. A non-success HTTP status makes GetResponse
					// throw, which ends in the catch below.
					using (HttpWebResponse webresponse = (HttpWebResponse) webrequest.GetResponse())
					{
						if (webresponse != null)
						{
							using (StreamReader strreader = new StreamReader(webresponse.GetResponseStream(), Encoding.UTF8))
							{
								if (strreader != null)
								{
									strResult = strreader.ReadToEnd();
								}
								else
								{
									throw new IOException();
								}
							}
						}
						else
						{
							throw new WebException();
						}
					}
				}
				else
				{
					throw new WebException();
				}
				return strResult;
			}
			catch (Exception exception1)
			{
				ProjectData.SetProjectError(exception1);
				Exception exception = exception1;
				// This one error number becomes the "ServerOffline" result instead of being
				// reported.
				if ((ErrorF.ErrorNumber() == -532462766))
				{
					ProjectData.ClearProjectError();
					return "ServerOffline";
				}
				else
				{
					ErrorF.Show(MessageTyp.DebugConsole, "DrataTec.Function", "UploadAPIServer", ErrorF.GetCalledMethod("UploadAPIServer", 1), exception, "MELNOLIO-EVRATIX");
					ProjectData.ClearProjectError();
				}
			}
			return "";
		}

		/// <summary>
		/// Normalises a raw response. "Errorcode: 201" becomes "201", "Result: abc" becomes "abc",
		/// and "ServerOffline" stays as it is. Anything else becomes "600", including the empty
		/// string from a failed ConnectDB. With bForce true, the raw text is returned untouched.
		/// </summary>
		private static string GetResult(UploadAPIDBAction Action, string Value, System.Net.Http.MultipartFormDataContent FormContent, bool bForce = false)
		{
			try
			{
				string strResult = ConnectDB(Action, Value, FormContent);
				if (!bForce)
				{
					if (strResult.StartsWith("Errorcode"))
					{
						strResult = strResult.Replace("Errorcode: ", "");
					}
					else if (strResult.StartsWith("Result:"))
					{
						strResult = strResult.Replace("Result: ", "");
					}
					else if (strResult.StartsWith("ServerOffline"))
					{
						strResult = "ServerOffline";
					}
					else
					{
						strResult = Conversions.ToString(600);
					}
				}
				return strResult;
			}
			catch (Exception exception1)
			{
				ProjectData.SetProjectError(exception1);
				Exception exception = exception1;
				ErrorF.Show(MessageTyp.DebugConsole, "DrataTec.Function", "UploadAPIServer", ErrorF.GetCalledMethod("UploadAPIServer", 1), exception, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
			return "";
		}

		/// <summary>
		/// Maps a normalised code to a status. Any text not listed, such as a session hash or "1",
		/// counts as Success, and this is how payload results pass through. Both "103" and "200"
		/// give WrongRequest.
		/// </summary>
		private static UploadAPIServerStatus CheckResult(string strResult)
		{
			try
			{
				switch (strResult)
				{
					case "Success":
						return UploadAPIServerStatus.Success;

					case "500":
						return UploadAPIServerStatus.NoDatabaseConnection;

					case "501":
						return UploadAPIServerStatus.SQLError;

					case "ServerOffline":
						return UploadAPIServerStatus.ServerOffline;

					case "600":
						ErrorText = "Unbekannter Fehler";
						return UploadAPIServerStatus.UnknownError;

					case "200":
						return UploadAPIServerStatus.WrongRequest;

					case "201":
						return UploadAPIServerStatus.WrongHash;

					case "102":
						return UploadAPIServerStatus.HashInactive;

					case "103":
						return UploadAPIServerStatus.WrongRequest;

					case "100":
						return UploadAPIServerStatus.WrongParameter;
				}
				return UploadAPIServerStatus.Success;
			}
			catch (Exception exception1)
			{
				ProjectData.SetProjectError(exception1);
				Exception exception = exception1;
				ErrorF.Show(MessageTyp.DebugConsole, "DrataTec.Function", "UploadAPIServer", ErrorF.GetCalledMethod("UploadAPIServer", 1), exception, "MELNOLIO-EVRATIX");
				ErrorText = exception.Message.ToString();
				ProjectData.ClearProjectError();
			}
			return UploadAPIServerStatus.Error;
		}

		public static UploadAPIServerStatus IsDatabaseAvailable()
		{
			try
			{
				// First probes a general address, so a missing internet connection can be told
				// apart from an unreachable API.
				if (Network.IsInternetAvailable(Proxy, ServerAdresse.Probe("https://www.google.de")))
				{
					if (Network.IsInternetAvailable(Proxy, cAPIURL))
					{
						// A reachable API must still answer the status action before any other
						// action is sent.
						string strRequestResult = GetResult(UploadAPIDBAction.Status, "", null, false);
						return CheckResult(strRequestResult);
					}
					return UploadAPIServerStatus.ServerOffline;
				}
				return UploadAPIServerStatus.NoInternetConnection;
			}
			catch (Exception exception1)
			{
				ProjectData.SetProjectError(exception1);
				Exception exception = exception1;
				ErrorF.Show(MessageTyp.Console, "DrataTec.Function", "UploadAPIServer", ErrorF.GetCalledMethod("UploadAPIServer", 1), exception, "MELNOLIO-EVRATIX");
				ErrorText = exception.Message.ToString();
				ProjectData.ClearProjectError();
			}
			return UploadAPIServerStatus.Error;
		}

		public static bool DeleteExpiredFiles()
		{
			UploadAPIServerStatus status;
			try
			{
				status = UploadAPIServer.IsDatabaseAvailable();
				if (status == UploadAPIServerStatus.Success)
				{
					string strRequestResult = GetResult(UploadAPIDBAction.DeleteExpired, "", null, false);
					status = CheckResult(strRequestResult);
					if (status == UploadAPIServerStatus.Success)
					{
						return true;
					}
					return false;
				}
				return false;
			}
			catch (Exception exception1)
			{
				ProjectData.SetProjectError(exception1);
				Exception exception = exception1;
				ErrorF.Show(MessageTyp.Console, "DrataTec.Function", "UploadAPIServer", ErrorF.GetCalledMethod("UploadAPIServer", 1), exception, "MELNOLIO-EVRATIX");
				ErrorText = exception.Message.ToString();
				ProjectData.ClearProjectError();
			}
			return false;
		}

		public static UploadAPIServerStatus LoginToServer()
		{
			string strRequest;
			UploadAPIServerStatus status;
			try
			{
				strRequest = "";
				status = UploadAPIServer.IsDatabaseAvailable();
				if (status == UploadAPIServerStatus.Success)
				{
					GFreischaltung Freischaltung = new GFreischaltung();
					strRequest = Freischaltung.GetFreischaltungEintrag(0);
					Freischaltung = null;
					int length = strRequest.Length;
					// The first activation entry is padded to five characters: "123" becomes
					// "70123" and "4567" becomes "74567". Other lengths are sent unchanged.
					if (length == 3)
					{
						strRequest = "70" + strRequest;
					}
					else if (length == 4)
					{
						strRequest = "7" + strRequest;
					}
					// The login value joins the padded entry, the machine name and a fixed number
					// with "|".
					string strRequestResult = GetResult(UploadAPIDBAction.Login, strRequest + "|" + Environment.MachineName + "|2024", null, false);
					status = CheckResult(strRequestResult);
					if (status != UploadAPIServerStatus.Success)
					{
						return status;
					}
					// A successful result is Base64 text that is decoded into the session hash.
					// Text that is not Base64 makes FromBase64String throw, which leads to Error
					// and leaves the old hash in place.
					ServerHash = Encoding.UTF8.GetString(Convert.FromBase64String(strRequestResult));
					return UploadAPIServerStatus.Success;
				}
				return status;
			}
			catch (Exception exception1)
			{
				ProjectData.SetProjectError(exception1);
				Exception exception = exception1;
				ErrorF.Show(MessageTyp.Console, "DrataTec.Function", "UploadAPIServer", ErrorF.GetCalledMethod("UploadAPIServer", 1), exception, "MELNOLIO-EVRATIX");
				ErrorText = exception.Message.ToString();
				ProjectData.ClearProjectError();
			}
			return UploadAPIServerStatus.Error;
		}

		public static bool LogoutToServer()
		{
			UploadAPIServerStatus status;
			try
			{
				status = UploadAPIServer.IsDatabaseAvailable();
				if (status == UploadAPIServerStatus.Success)
				{
					string strRequestResult = GetResult(UploadAPIDBAction.Logout, "", null, false);
					status = CheckResult(strRequestResult);
					if (status == UploadAPIServerStatus.Success)
					{
						return true;
					}
					return false;
				}
				return false;
			}
			catch (Exception exception1)
			{
				ProjectData.SetProjectError(exception1);
				Exception exception = exception1;
				ErrorF.Show(MessageTyp.Console, "DrataTec.Function", "UploadAPIServer", ErrorF.GetCalledMethod("UploadAPIServer", 1), exception, "MELNOLIO-EVRATIX");
				ErrorText = exception.Message.ToString();
				ProjectData.ClearProjectError();
			}
			return false;
		}

		public static bool IsServerHashValidated()
		{
			try
			{
				UploadAPIServerStatus status = UploadAPIServer.IsDatabaseAvailable();
				if (status == UploadAPIServerStatus.Success)
				{
					// Sends the stored hash as the value. Only a result of exactly "1" counts as
					// validated; any other successful payload yields false.
					string strRequestResult = GetResult(UploadAPIDBAction.ServerHashValidated, ServerHash, null, false);
					status = CheckResult(strRequestResult);
					if (status == UploadAPIServerStatus.Success)
					{
						if (Operators.CompareString(strRequestResult, "1", false) == 0)
						{
							return true;
						}
						return false;
					}
					return false;
				}
			}
			catch (Exception exception1)
			{
				ProjectData.SetProjectError(exception1);
				Exception exception = exception1;
				ErrorF.Show(MessageTyp.Console, "DrataTec.Function", "UploadAPIServer", ErrorF.GetCalledMethod("UploadAPIServer", 1), exception, "MELNOLIO-EVRATIX");
				ErrorText = exception.Message.ToString();
				ProjectData.ClearProjectError();
			}
			// Reached both when the API is unavailable and after an exception.
			return false;
		}

		public static bool EndUploadFile()
		{
			try
			{
				UploadAPIServerStatus status = UploadAPIServer.IsDatabaseAvailable();
				if (status == UploadAPIServerStatus.Success)
				{
					// The session hash is sent twice, as the value and, through ConnectDB, as
					// hashserver.
					string strRequestResult = GetResult(UploadAPIDBAction.EndUploadFile, ServerHash, null, false);
					status = CheckResult(strRequestResult);
					if (status == UploadAPIServerStatus.Success)
					{
						return true;
					}
					return false;
				}
			}
			catch (Exception exception1)
			{
				ProjectData.SetProjectError(exception1);
				Exception exception = exception1;
				ErrorF.Show(MessageTyp.Console, "DrataTec.Function", "UploadAPIServer", ErrorF.GetCalledMethod("UploadAPIServer", 1), exception, "MELNOLIO-EVRATIX");
				ErrorText = exception.Message.ToString();
				ProjectData.ClearProjectError();
			}
			// Reached both when the API is unavailable and after an exception.
			return false;
		}

		/// <summary>
		/// Sends the file in chunks, each as a multipart POST carrying the chunk bytes and its
		/// offsets, and raises UploadProgressChanged after each accepted chunk. It returns false if
		/// the file is missing, the API is unavailable or any chunk is rejected. It returns true
		/// after the last chunk, after a cancel, and for an empty file, which sends nothing.
		/// </summary>
		public static bool UploadFile(string strFilePath, ref bool bCancel)
		{
			try
			{
				long lCurBytes = 0L;
				// 0x100000 bytes is 1 MiB, so a 2.5 MiB file goes out as chunks of 1 MiB, 1 MiB
				// and 0.5 MiB.
				int lSendBatchSize = 0x100000;
				if (System.IO.File.Exists(strFilePath))
				{
					UploadAPIServerStatus status = UploadAPIServer.IsDatabaseAvailable();
					if (status == UploadAPIServerStatus.Success)
					{
						CookieContainer = new CookieContainer();
						// Reset at the start, so only a cancel set during this upload stops it.
						// The flag is checked after each progress event, so the current chunk
						// always completes.
						bCancel = false;
						using (FileStream filestream = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
						{
							long filesize = filestream.Length;
							if (filesize > 0L)
							{
								Stopwatch watch = new Stopwatch();
								watch.Start();
								while (lCurBytes < filesize)
								{
									byte[] buffer;
									// The last chunk is sized to the remaining bytes. The strict
									// comparison means a chunk that ends exactly at the file end
									// also takes this smaller branch, with the same length.
									if ((lCurBytes + lSendBatchSize) < filesize)
									{
										buffer = new byte[lSendBatchSize];
									}
									else
									{
										buffer = new byte[(int) (filesize - lCurBytes)];
									}
									filestream.Read(buffer, 0, buffer.Length);
									System.Net.Http.MultipartFormDataContent FormContent = new System.Net.Http.MultipartFormDataContent();
									FormContent.Add(new ByteArrayContent(buffer), "file", Path.GetFileName(strFilePath));
									// start and end are byte offsets with end exclusive. The
									// second 1 MiB chunk sends start 1048576 and end 2097152.
									FormContent.Add(new StringContent(lCurBytes.ToString()), "start");
									FormContent.Add(new StringContent((lCurBytes + buffer.Length).ToString()), "end");
									FormContent.Add(new StringContent(Path.GetFileName(strFilePath)), "name");
									string strRequestResult = GetResult(UploadAPIDBAction.UploadFile, Path.GetFileName(strFilePath), FormContent, false);
									status = CheckResult(strRequestResult);
									if (status != UploadAPIServerStatus.Success)
									{
										return false;
									}
									lCurBytes += buffer.Length;
									TimeSpan span = watch.Elapsed;
									// Elapsed time is rounded to whole seconds. Before about half
									// a second it rounds to 0, and every rate is then reported as
									// 0.
									int elapsedSeconds = checked((int) Math.Round(span.TotalSeconds));
									int bytesPerSecond;
									int remainingSeconds;
									int percent;
									if (elapsedSeconds > 0)
									{
										// For example, 2097152 bytes sent after 4 s of a
										// 5242880-byte file give 524288 bytes/s. That leaves
										// ceiling(3145728 / 524288) = 6 s remaining and
										// ceiling(40.0) = 40 percent.
										bytesPerSecond = checked((int) Math.Round((double) lCurBytes / (double) elapsedSeconds));
										remainingSeconds = checked((int) Math.Ceiling((double) (filesize - lCurBytes) / (double) bytesPerSecond));
										percent = checked((int) Math.Round(Math.Ceiling((double) lCurBytes / (double) filesize * 100.0)));
									}
									else
									{
										bytesPerSecond = 0;
										remainingSeconds = 0;
										percent = 0;
									}
									// Raised on the uploading thread, so a handler can set the
									// caller's cancel flag before the next chunk.
									OnUploadProgressChanged(new UploadClientProgressChangedEventArgs(lCurBytes, filesize, elapsedSeconds, remainingSeconds, bytesPerSecond, percent));
									if (bCancel)
									{
										break;
									}
								}
							}
							filestream.Close();
						}
						// Dropped after the loop, so later requests from ConnectDB carry no
						// cookies.
						CookieContainer = null;
					}
					else
					{
						return false;
					}
					return true;
				}
				return false;
			}
			catch (Exception exception1)
			{
				ProjectData.SetProjectError(exception1);
				Exception exception = exception1;
				ErrorF.Show(MessageTyp.Console, "DrataTec.Function", "UploadAPIServer", ErrorF.GetCalledMethod("UploadAPIServer", 1), exception, "MELNOLIO-EVRATIX");
				ErrorText = exception.Message.ToString();
				ProjectData.ClearProjectError();
			}
			return false;
		}
	}
}
