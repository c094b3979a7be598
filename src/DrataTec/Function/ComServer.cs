/*
 * Wraps SK_UT3.DLL, whose single text buffer GetString reads whole and SetString writes whole. On
 * top of that buffer it looks up and updates per-user rows that hold window handles as Name:=Value
 * fields. The constructor finds the DLL in the system folder that matches the process bitness,
 * opens the connection and sets bStart, which gates most methods; Dispose closes the connection
 * and clears the flag. Readers such as GetCOMHwndByUser, GetGBSHandleByUser and GetTIFFServiceHwnd
 * split the buffer into rows and fields and return a handle or zero, while SetGBSHandle and
 * SetGBSComHandle read the buffer, insert or replace one field of the user's row and write it
 * back. The Send methods put a command into a target window's text or into an EVRATIX_SERVICE row
 * and then post WM_TIMER to that window, and exceptions are caught inside the methods and reported
 * through ErrorF.Show instead of being thrown.
 */
using DrataTec.Constants;
using DrataTec.Constants.Native;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using static DrataTec.Constants.Native.User32;

namespace DrataTec.Function
{
  /// <summary>
  /// Coordinates workstations through one text buffer held by SK_UT3.DLL. Rows are separated by
  /// CRLF, fields inside a row by "|", and values are written as Name:=Value. The first field is a
  /// user name or EVRATIX_SERVICE, and user names are compared upper-cased, so "user1" and "USER1"
  /// name the same row.
  /// </summary>
  class ComServer
  {
    /// <summary>
    /// Full path of SK_UT3.DLL, assigned only when the file exists. GetString, SetString and
    /// Dispose pass its folder to Directory.SetCurrentDirectory before each native call; while it
    /// is unset, bStart is false and those calls are skipped.
    /// </summary>
    string strWinPfad;

    /// <summary>
    /// Backing field for bStart: true from a completed UT3_SetupConnect call in the constructor
    /// until Dispose calls UT3_CloseConnect. It is the guard that most public methods check before
    /// touching the buffer.
    /// </summary>
    bool _bStart;

    /// <summary>
    /// String helper used for field access: glExtractString is called with index 0 for the same
    /// first field that other methods read as pSubToken[0], and glGetParameter pulls a value out of
    /// a Name:=Value text with ";" as terminator.
    /// </summary>
    GString DWString;

    /// <summary>
    /// The setter is public, so a caller can switch the guard on or off without any
    /// UT3_SetupConnect or UT3_CloseConnect call; the class's own methods also go through this
    /// property.
    /// </summary>
    public bool bStart
    {
      get { return _bStart; }
      set { _bStart = value; }
    }

    const string cClassName = "ComServer";
    const string cProjectName = "DrataTec.Function";

    /// <summary>
    /// Buffer size in characters: GetString hands the DLL a string of 4000 spaces to fill, and
    /// SetString pads outgoing text to at least this length with PadRight, which never shortens a
    /// longer text.
    /// </summary>
    const int cPuffer = 4000;

    /// <summary>
    /// Win32 WM_TIMER message number; SendEVRATIX, SendGBS and SendEVRATIXService post it with
    /// wParam and lParam zero as the notification that follows their change of window text or
    /// buffer.
    /// </summary>
    const int WM_TIMER = 0x0113;

    //Deklaration der Sockt-Connect Funktionen.
    [DllImport("SK_UT3.DLL", ExactSpelling = true, EntryPoint = "UT3_SetupConnect", CharSet = CharSet.Ansi, SetLastError = true)]
    public static extern int UT3_SetupConnect();

    /// <summary>
    /// Called only from Dispose, and its result is not checked there.
    /// </summary>
    [DllImport("SK_UT3.DLL", ExactSpelling = true, EntryPoint = "UT3_CloseConnect", CharSet = CharSet.Ansi, SetLastError = true)]
    public static extern int UT3_CloseConnect();

    /// <summary>
    /// VBByRefStr passes the string as an ANSI buffer by reference; lngSize is the character count,
    /// which is the padded length when called from SetString and the unpadded length when called
    /// from SetGBSHandle or SetGBSComHandle.
    /// </summary>
    [DllImport("SK_UT3.DLL", ExactSpelling = true, EntryPoint = "UT3_SetString", CharSet = CharSet.Ansi, SetLastError = true)]
    public static extern int UT3_SetString([MarshalAs(UnmanagedType.VBByRefStr)]
    ref string strDaten, int lngSize);

    /// <summary>
    /// The DLL writes into the string it receives, so callers size it first with
    /// Strings.Space(cPuffer); the int result is kept only in lngTest by the Set…Handle methods and
    /// otherwise dropped.
    /// </summary>
    [DllImport("SK_UT3.DLL", ExactSpelling = true, EntryPoint = "UT3_GetString", CharSet = CharSet.Ansi, SetLastError = true)]
    public static extern int UT3_GetString([MarshalAs(UnmanagedType.VBByRefStr)]
            ref string strDaten);

    //Funktionen

    public ComServer()
    {
      // Starting from false means that a missing DLL or an exception during setup leaves an
      // instance whose gated methods do nothing.
      _bStart = false;

      DWString = new GString();

      try
      {
        string strPfad;
        // Environment.SpecialFolder.System is used for a 64-bit process and SystemX86 for a 32-bit
        // one, so on 64-bit Windows a 32-bit process looks in SysWOW64 and a 64-bit process in
        // System32, matching the DLL's bitness to the process.
        if (Environment.Is64BitProcess)
        {
          strPfad = Environment.GetFolderPath(Environment.SpecialFolder.System);
          strPfad += "\\SK_UT3.DLL";
        }
        else
        {
          strPfad = Environment.GetFolderPath(Environment.SpecialFolder.SystemX86);
          strPfad += "\\SK_UT3.DLL";
        }

        // When the DLL file is absent no error is shown: strWinPfad stays unset, bStart stays
        // false and the object is still created.
        if (File.Exists(strPfad))
        {
          strWinPfad = strPfad;

          // The current directory is moved to the DLL's folder before the first native call;
          // GetString, SetString and Dispose repeat this before each call because the process-wide
          // current directory can change between calls.
          Directory.SetCurrentDirectory(Path.GetDirectoryName(strWinPfad));

          // The return value of UT3_SetupConnect is ignored, so bStart becomes true whatever the
          // DLL reports, as long as no exception is thrown.
          UT3_SetupConnect();

          bStart = true;
        }
      }
      catch (Exception ex)
      {
        // The constructor does not rethrow, so even after an error here the caller receives an
        // instance, with bStart still false if the failure came before the flag was set.
        string strCalledMethod = ErrorF.GetCalledMethod(cClassName, 1);
        ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, strCalledMethod, ex, "MELNOLIO-EVRATIX");
      }
    }

    /// <summary>
    /// Liest einen String direkt vom Kommunikationsfenster
    /// </summary>
    /// <returns></returns>
    public string GetString()
    {
      try
      {
        // Returns "" both when bStart is false and after an exception, so callers cannot tell an
        // empty buffer from an inactive connection.
        if (bStart)
        {
          Directory.SetCurrentDirectory(Path.GetDirectoryName(strWinPfad));

          // Pre-fills 4000 spaces so the native side has room to write; text that is shorter
          // leaves trailing spaces and NUL characters behind.
          string strText = Strings.Space(cPuffer);
          UT3_GetString(ref strText);

          // Every NUL is removed and Strings.Trim cuts spaces only, so padding disappears but a
          // trailing CRLF survives. Example: "USER1|INIT\r\n" followed by spaces and NULs becomes
          // "USER1|INIT\r\n", which SendEVRATIXService relies on when it checks the end of the
          // text.
          strText = Strings.Trim(strText.Replace("\0", ""));

          return strText;
        }
      }
      catch (Exception ex)
      {
        string strCalledMethod = ErrorF.GetCalledMethod(cClassName,1);
        ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, strCalledMethod, ex, "MELNOLIO-EVRATIX");
      }

      return "";
    }

    /// <summary>
    /// Schreibt den String in das Kommunikationsfenster.
    /// </summary>
    /// <param name="strText"></param>
    public void SetString(string strText)
    {
      try
      {
        if (bStart)
        {
          // Same directory step as in GetString, done before every write.
          Directory.SetCurrentDirectory(Path.GetDirectoryName(strWinPfad));

          //Den String auffüllen, da für das Botschaftsfenster immer eine Mindestlänge benötigt wird.
          strText = strText.PadRight(cPuffer);

          // Strings.Len of the padded text is passed, so the size sent to the DLL is at least 4000
          // even for a short text such as "" and equals the real length for longer text.
          UT3_SetString(ref strText, Strings.Len(strText));
        }
      }
      catch (Exception ex)
      {
        string strCalledMethod = ErrorF.GetCalledMethod(cClassName, 1);
        ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, strCalledMethod, ex, "MELNOLIO-EVRATIX");
      }
    }

    /// <summary>
    /// Entfernt die aktive Kommunikation.
    /// </summary>
    public void Dispose()
    {
      // ComServer does not implement IDisposable, so this runs only when called explicitly; a
      // second call finds bStart false and does nothing.
      try
      {
        if (bStart)
        {
          Directory.SetCurrentDirectory(Path.GetDirectoryName(strWinPfad));

          UT3_CloseConnect();

          // Clearing the flag turns GetString, SetString and the other gated methods into no-ops
          // until a new instance connects again.
          bStart = false;
        }
      }
      catch (Exception ex)
      {
        string strCalledMethod = ErrorF.GetCalledMethod(cClassName, 1);
        ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, strCalledMethod, ex, "MELNOLIO-EVRATIX");
      }
    }

    /// <summary>
    /// Prüft, ob die verwendeten Projekte gleich sind. Nur wenn ja, wird true zurückgegeben.
    /// </summary>
    /// <returns></returns>
    public bool PruefungProjekteGleich()
    {
      try
      {
        // Collects the Projekt value of each INIT row in buffer order; EVRATIX_SERVICE rows are
        // never added.
        List<string> pBearbeiter = new List<string>();
        bool bGleich = false;

        if (bStart == true)
        {
          string strText = GetString();

          // A buffer without any CRLF is treated like having no second workstation, so even a
          // single valid INIT row leads to the multi-seat message below.
          if (strText.Contains("\r\n"))
          {
            string[] pToken = strText.Split(new[] { "\r\n" }, StringSplitOptions.None);
            for (int n = 0; n <= pToken.Length - 1; n += 1)
            {
              // A row counts when its field 0 is not EVRATIX_SERVICE and its field 1 upper-cased
              // is INIT; the project is then read from field 3. Example:
              // "USER1|INIT|x|Projekt:=Alpha;" contributes the glGetParameter result for Projekt
              // taken from "Projekt:=Alpha;".
              if (Strings.UCase(DWString.glExtractString(pToken[n], 0, "|")) != "EVRATIX_SERVICE")
              {
                if (Strings.UCase(DWString.glExtractString(pToken[n], 1, "|")) == "INIT") pBearbeiter.Add(DWString.glGetParameter(DWString.glExtractString(pToken[n], 3, "|"), "Projekt", ":=", ";"));
              }
            }

            // Zero INIT rows and exactly one INIT row both end in the same multi-seat message;
            // only two or more rows reach the comparison.
            if (pBearbeiter.Count > 0)
            {
              if (pBearbeiter.Count > 1)
              {
                bool bUngleich = false;
                // Every entry is compared upper-cased with the first, so "Alpha" and "ALPHA" count
                // as equal; the loop stops at the first difference and shows the mismatch message.
                string strProj = Strings.UCase(pBearbeiter[0]);

                for (int n = 1; n <= pBearbeiter.Count - 1; n += 1)
                {
                  if (strProj != Strings.UCase(pBearbeiter[n]))
                  {
                    bUngleich = true;
                    break;
                  }
                }

                if (bUngleich == true)
                {
                  Interaction.MsgBox("Es wurde keine Übereinstimmung der Projekte gefunden. Bitte stellen Sie sicher, dass in jedem Bearbeitersystem dasselbe Projekt geöffnet wurde.", MsgBoxStyle.Exclamation, "Kommunikationsfenster");
                }
                else bGleich = true;
              }
              else Interaction.MsgBox("Um diese Funktion nutzen zu können, muss eine Mehrplatzlizenz vorhanden und ein zweites Bearbeitersystem geöffnet sein.", MsgBoxStyle.Exclamation, "Kommunikationsfenster");
            }
            else Interaction.MsgBox("Um diese Funktion nutzen zu können, muss eine Mehrplatzlizenz vorhanden und ein zweites Bearbeitersystem geöffnet sein.", MsgBoxStyle.Exclamation, "Kommunikationsfenster");
          }
          else Interaction.MsgBox("Um diese Funktion nutzen zu können, muss eine Mehrplatzlizenz vorhanden und ein zweites Bearbeitersystem geöffnet sein.", MsgBoxStyle.Exclamation, "Kommunikationsfenster");
        }

        // True only when at least two INIT rows carry the same project; when bStart is false the
        // method returns false without any message box.
        return bGleich;
      }
      catch (Exception ex)
      {
        string strCalledMethod = ErrorF.GetCalledMethod(cClassName, 1);
        ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, strCalledMethod, ex, "MELNOLIO-EVRATIX");
      }

      return false;
    }

    /// <summary>
    /// Gibt das Fensterhandle zum Benutzer zurück.
    /// </summary>
    /// <param name="strUser"></param>
    /// <returns></returns>
    public nint GetGBSHandleByUser(string strUser)
    {
      nint result;
      try
      {
        bool bChecked = false;
        nint hwnd = System.IntPtr.Zero;

        if (bStart)
        {
          // A trimmed empty buffer skips all parsing and leaves hwnd at zero.
          string strText = Strings.Trim(GetString());

          if (strText != "" & strText != "\0")
          {
            // A buffer with CRLF is split into rows, and a buffer without one is handled as a
            // single row; both branches apply the same field search.
            if (strText.Contains("\r\n"))
            {
              // RemoveEmptyEntries drops blank rows, including the empty piece after a trailing
              // CRLF.
              string[] pToken = strText.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

              for (int n = 0; n <= pToken.Length - 1; n += 1)
              {
                string[] pSubToken = pToken[n].Split(new[] { "|" }, StringSplitOptions.None);
                // The user is matched on field 0 without regard to case. The row loop does not
                // stop after a match, so when a user has several rows, a later row's GBSHWND value
                // replaces an earlier one.
                if (Strings.UCase(pSubToken[0]) == Strings.UCase(strUser))
                {
                  // "GBSCOMHWND" does not contain "GBSHWND", so a row holding only a GBSCOMHWND
                  // field is not taken here.
                  if (pToken[n].Contains("GBSHWND"))
                  {
                    for (int m = 0; m <= pSubToken.Length - 1; m += 1)
                    {
                      if (Strings.UCase(pSubToken[m]).Contains("GBSHWND"))
                      {
                        try
                        {
                          // The text after ":=" is converted with Conversions.ToInteger; for
                          // example "GBSHWND:=131072" gives handle 131072. A missing ":=" or a
                          // non-numeric value throws into the empty catch below, which leaves hwnd
                          // unchanged.
                          if (hwnd != new System.IntPtr(Conversions.ToInteger(pSubToken[m].Split(new[] { ":=" }, StringSplitOptions.None)[1]))) hwnd = new System.IntPtr(Conversions.ToInteger(pSubToken[m].Split(new[] { ":=" }, StringSplitOptions.None)[1]));
                          // A handle whose window no longer exists is reset to zero, so stale
                          // entries left in the buffer by closed windows are not returned.
                          if (User32.IsWindow(hwnd))
                            bChecked = true;
                          else
                          {
                            if (hwnd != System.IntPtr.Zero) hwnd = System.IntPtr.Zero;
                          }
                        }
                        catch (Exception)
                        {
                        };
                        // Only the first GBSHWND field of a row is used.
                        break;
                      }
                    }
                  }
                }
              }
            }
            else
            {
              // Single-row case: the whole buffer is one row, and field 0 must be the requested
              // user.
              string[] pSubToken = strText.Split(new[] { "|" }, StringSplitOptions.None);
              if (Strings.UCase(pSubToken[0]) == Strings.UCase(strUser))
              {
                if (strText.Contains("GBSHWND"))
                {
                  for (int m = 0; m <= pSubToken.Length - 1; m += 1)
                  {
                    if (Strings.UCase(pSubToken[m]).Contains("GBSHWND"))
                    {
                      try
                      {
                        if (hwnd != new System.IntPtr(Conversions.ToInteger(pSubToken[m].Split(new[] { ":=" }, StringSplitOptions.None)[1]))) hwnd = new System.IntPtr(Conversions.ToInteger(pSubToken[m].Split(new[] { ":=" }, StringSplitOptions.None)[1]));
                        if (User32.IsWindow(hwnd))
                          bChecked = true;
                        else
                        {
                          if (hwnd != System.IntPtr.Zero) hwnd = System.IntPtr.Zero;
                        }
                      }
                      catch (Exception)
                      {
                      };
                      break;
                    }
                  }
                }
              }
            }
            // Unless an IsWindow check succeeded, zero is returned.
            if (!bChecked)
              if (hwnd != System.IntPtr.Zero) hwnd = System.IntPtr.Zero;

          }
        }

        result = hwnd;
      }
      catch (Exception ex)
      {
        string strCalledMethod = ErrorF.GetCalledMethod(cClassName, 1);
        ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, strCalledMethod, ex, "MELNOLIO-EVRATIX");

        // On an exception the caller gets zero after the message box.
        result = System.IntPtr.Zero;
      }
      return result;
    }

    /// <summary>
    /// Gibt das Fensterhandle zum Benutzer zurück.
    /// </summary>
    /// <param name="strUser"></param>
    /// <returns></returns>
    public nint GetGBSComHandleByUser(string strUser)
    {
      nint result;
      try
      {
        bool bCheck = false;
        nint hwnd = System.IntPtr.Zero;

        if (bStart)
        {
          // GetString already trims and strips NULs, so only the empty case has to be checked
          // here.
          string strText = GetString();

          if (strText != "")
          {
            bCheck = false;

            if (strText.Contains("\r\n"))
            {
              string[] pToken = strText.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

              for (int n = 0; n <= pToken.Length - 1; n += 1)
              {
                string[] pSubToken = pToken[n].Split(new[] { "|" }, StringSplitOptions.None);

                // The first row whose field 0 matches the user decides; the break below ends the
                // row loop even when that row has no GBSCOMHWND field.
                if (Strings.UCase(pSubToken[0]) == Strings.UCase(strUser))
                {
                  if (pToken[n].Contains("GBSCOMHWND"))
                  {
                    for (int m = 0; m <= pSubToken.Length - 1; m += 1)
                    {
                      if (Strings.UCase(pSubToken[m]).Contains("GBSCOMHWND"))
                      {
                        try
                        {
                          // Parsing as in GetGBSHandleByUser: "GBSCOMHWND:=65552" gives 65552,
                          // while a bad value throws before the assignment and leaves hwnd at
                          // zero.
                          hwnd = new System.IntPtr(Conversions.ToInteger(pSubToken[m].Split(new[] { ":=" }, StringSplitOptions.None)[1]));

                          // Only a live window sets bCheck; otherwise the handle is cleared.
                          if (User32.IsWindow(hwnd))
                            bCheck = true;
                          else
                          {
                            hwnd = System.IntPtr.Zero;
                          }
                        }
                        catch (Exception)
                        {
                        };
                        break;
                      }
                    }
                    // Leaves the row loop after the user's row has been handled.
                    break;
                  }
                  break;
                }
              }
            }
            else
            {
              string[] pSubToken = strText.Split(new[] { "|" }, StringSplitOptions.None);
              if (Strings.UCase(pSubToken[0]) == Strings.UCase(strUser))
              {
                if (strText.Contains("GBSCOMHWND"))
                {
                  for (int m = 0; m <= pSubToken.Length - 1; m += 1)
                  {
                    if (Strings.UCase(pSubToken[m]).Contains("GBSCOMHWND"))
                    {
                      try
                      {
                        hwnd = new System.IntPtr(Conversions.ToInteger(pSubToken[m].Split(new[] { ":=" }, StringSplitOptions.None)[1]));

                        if (User32.IsWindow(hwnd))
                          bCheck = true;
                        else
                        {
                          hwnd = System.IntPtr.Zero;
                        }
                      }
                      catch (Exception)
                      {
                      };
                      break;
                    }
                  }
                }
              }
            }
            // Any path that did not confirm the window returns zero.
            if (!bCheck) hwnd = System.IntPtr.Zero;
          }
        }

        result = hwnd;
      }
      catch (Exception ex)
      {
        string strCalledMethod = ErrorF.GetCalledMethod(cClassName, 1);
        ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, strCalledMethod, ex, "MELNOLIO-EVRATIX");

        result = System.IntPtr.Zero;
      }
      return result;
    }

    /// <summary>
    /// Sichtbarmachen des ParentWindows für einen bestimmten Benutzer
    /// </summary>
    /// <param name="strUser"></param>
    /// <returns></returns>
    public bool SetParentHandleToFront(string strUser)
    {
      try
      {
        // The WINDOWPLACEMENT value only receives the current show state of the window.
        WINDOWPLACEMENT pWP = new User32.WINDOWPLACEMENT();

        if (bStart)
        {
          // Calls the overload without bCheck, with bProcess false and ProcessID 0.
          nint hwnd = GetParentHandleByUser(strUser);

          if (User32.IsWindow(hwnd))
          {
            // The window is restored with ShowWindow(hwnd, 1), the normal show command, only when
            // it is not maximized, so a maximized window keeps its size before SetForegroundWindow
            // activates it.
            User32.GetWindowPlacement(hwnd, ref pWP);

            if (pWP.showCmd != User32.ShowWindowEnum.ShowMaximized) User32.ShowWindow(hwnd, 1);

            User32.SetForegroundWindow(hwnd);
          }
        }
      }
      catch (Exception ex)
      {
        string strCalledMethod = ErrorF.GetCalledMethod(cClassName, 1);
        ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, strCalledMethod, ex, "MELNOLIO-EVRATIX");
      }

      // Returns default, which is false, on every path, so the result does not report whether the
      // window was brought forward.
      return default;
    }

    /// <summary>
    /// Sichtbarmachen des ParentWindows für einen bestimmten Benutzer. (Ermöglicht eine optionale Versionsprüfung)
    /// </summary>
    /// <param name="strUser"></param>
    /// <returns></returns>
    public bool SetParentHandleToFront(string strUser, bool bCheck)
    {
      try
      {
        WINDOWPLACEMENT pWP = new User32.WINDOWPLACEMENT();

        if (bStart)
        {
          // Uses the overload with the bCheck argument; the rest works as in the one-argument
          // version.
          nint hwnd = GetParentHandleByUser(strUser, bCheck, false, 0);

          if (User32.IsWindow(hwnd))
          {
            User32.GetWindowPlacement(hwnd, ref pWP);

            if (pWP.showCmd != User32.ShowWindowEnum.ShowMaximized) User32.ShowWindow(hwnd, 1);

            User32.SetForegroundWindow(hwnd);
          }
        }
      }
      catch (Exception ex)
      {
        string strCalledMethod = ErrorF.GetCalledMethod(cClassName, 1);
        ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, strCalledMethod, ex, "MELNOLIO-EVRATIX");
      }

      return default;
    }

    /// <summary>
    /// Sichtbarmachen des StayOnTopWindows für einen bestimmten Benutzer.
    /// </summary>
    /// <param name="strUser"></param>
    /// <returns></returns>
    public bool SetGBSHandleToFront(string strUser)
    {
      try
      {
        WINDOWPLACEMENT pWP = new User32.WINDOWPLACEMENT();

        if (bStart)
        {
          nint hwnd;

          // Targets the GBSHWND window of the user, which is zero unless IsWindow confirmed it, so
          // the IsWindow check below then fails and nothing is shown.
          hwnd = GetGBSHandleByUser(strUser);

          if (User32.IsWindow(hwnd))
          {
            User32.GetWindowPlacement(hwnd, ref pWP);

            if (pWP.showCmd != User32.ShowWindowEnum.ShowMaximized) User32.ShowWindow(hwnd, 1);

            User32.SetForegroundWindow(hwnd);
          }
        }
      }
      catch (Exception ex)
      {
        string strCalledMethod = ErrorF.GetCalledMethod(cClassName, 1);
        ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, strCalledMethod, ex, "MELNOLIO-EVRATIX");
      }

      // As in the other front methods, the result is false on every path.
      return default;
    }

    /// <summary>
    /// Gibt das Fensterhandle des Projektmanagers zum Benutzer zurück.
    /// </summary>
    /// <param name="strUser"></param>
    /// <returns></returns>
    public nint GetParentHandleByUser(string strUser, bool bProcess = false, int ProcessID = 0)
    {
      // Stays zero unless one of the matching branches below assigns a handle.
      nint hWindow = new System.IntPtr(0);
      try
      {
        string strState = "";

        if (bStart)
        {
          // First narrows strInfo to the user's row: the first row whose field 0 matches without
          // regard to case, or "" when no row matches.
          string strInfo = Strings.Trim(GetString());

          if (strInfo != "" & strInfo != "\0")
          {
            if (strInfo.Contains("\r\n"))
            {
              string[] pRowToken = strInfo.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
              strInfo = "";
              for (int n = 0; n <= pRowToken.Length - 1; n += 1)
              {
                string[] pSubToken = pRowToken[n].Split(new[] { "|" }, StringSplitOptions.None);
                if (Strings.UCase(pSubToken[0]) == Strings.UCase(strUser))
                {
                  strInfo = pRowToken[n];
                  break;
                }
              }
            }
            else
            {
              string[] pSubToken = strInfo.Split(new[] { "|" }, StringSplitOptions.None);
              strInfo = "";
              // Joining the split fields with "|" rebuilds the same text, so strInfo is the whole
              // buffer when its only row belongs to the user.
              if (Strings.UCase(pSubToken[0]) == Strings.UCase(strUser))
                strInfo = string.Join("|", pSubToken);
            }
          }

          // Version.CheckIsOpen fills strState; the lookup continues only when it returns true and
          // strState contains "|".
          if (Version.CheckIsOpen(ref strState, true, true))
          {
            if (strState.Contains("|"))
            {
              // strState is split on ";" and its entries are checked in order; the first entry
              // that names a known window kind decides the result.
              string[] pToken = strState.Split(new[] { ";" }, StringSplitOptions.None);
              for (int n = 0; n <= pToken.Length - 1; n += 1)
              {
                if (Strings.UCase(pToken[n]).Contains("TFMAIN"))
                {
                  // For a TFMAIN entry the handle is the number stored as ACCESS in the user's
                  // row, read from the upper-cased row and converted with Conversions.ToLong; when
                  // the user has no row, or the row has no ACCESS field, the result stays zero.
                  if (Strings.UCase(strInfo).Contains("ACCESS")) hWindow = (IntPtr)Conversions.ToLong(DWString.glGetParameter(Strings.UCase(strInfo), "ACCESS", ":=", ";"));
                  break;
                }
                else if (Strings.UCase(pToken[n]).Contains("GBSVIEW") | Strings.UCase(pToken[n]).Contains("HUSKY32") | Strings.UCase(pToken[n]).Contains("KBMOBIL"))
                {
                  // For a GBSVIEW, HUSKY32 or KBMOBIL entry, the text after its first "|" is taken
                  // as a process id, for example 1234 from "GBSVIEW|1234". GetProcessById throws
                  // when no such process exists, which ends in the catch below with a zero result.
                  Process pPrc = System.Diagnostics.Process.GetProcessById(Conversions.ToInteger(pToken[n].Split(new[] { "|" }, StringSplitOptions.None)[1]));
                  // bProcess and ProcessID are plain value parameters, so these assignments stay
                  // local to this call.
                  bProcess = true;

                  ProcessID = pPrc.Id;
                  // MainWindowHandle is zero for a process without a main window, and that zero is
                  // returned.
                  if (pPrc != null) hWindow = pPrc.MainWindowHandle;
                  break;
                }
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        string strCalledMethod = ErrorF.GetCalledMethod(cClassName, 1);
        ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, strCalledMethod, ex, "MELNOLIO-EVRATIX");

        // Any parse or process error shows a message box and returns zero.
        return System.IntPtr.Zero;
      }
      return hWindow;
    }

    /// <summary>
    /// Gibt das Fensterhandle des Projektmanagers zum Benutzer zurück und prüft optional die Versionen.
    /// </summary>
    /// <param name="strUser"></param>
    /// <param name="bCheck"></param>
    /// <returns></returns>
    public nint GetParentHandleByUser(string strUser, bool bCheck, bool bProcess = false, int ProcessID = 0)
    {
      nint hWindow = new System.IntPtr(0);
      try
      {
        string strState = "";
        // Receives the outcome of the optional version check done just below.
        bool bVerGleich = false;

        if (bStart)
        {
          // Row selection is the same as in the overload without bCheck.
          string strInfo = Strings.Trim(GetString());

          if (strInfo != "" & strInfo != "\0")
          {
            if (strInfo.Contains("\r\n"))
            {
              string[] pRowToken = strInfo.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
              strInfo = "";
              for (int n = 0; n <= pRowToken.Length - 1; n += 1)
              {
                string[] pSubToken = pRowToken[n].Split(new[] { "|" }, StringSplitOptions.None);
                if (Strings.UCase(pSubToken[0]) == Strings.UCase(strUser))
                {
                  strInfo = pRowToken[n];
                  break;
                }
              }
            }
            else
            {
              string[] pSubToken = strInfo.Split(new[] { "|" }, StringSplitOptions.None);
              strInfo = "";
              if (Strings.UCase(pSubToken[0]) == Strings.UCase(strUser))
                strInfo = string.Join("|", pSubToken);
            }
          }

          // With bCheck true, CheckIsOpen runs here and again below, and both calls write into
          // strState.
          if (bCheck == true) bVerGleich = Version.CheckIsOpen(ref strState, true, true);
          else
          {
            bVerGleich = true;
          }


          // The handle search from here on is the same as in the overload without bCheck and
          // depends only on this CheckIsOpen result.
          if (Version.CheckIsOpen(ref strState, true, true))
          {
            if (strState.Contains("|"))
            {
              string[] pToken = strState.Split(new[] { ";" }, StringSplitOptions.None);
              for (int n = 0; n <= pToken.Length - 1; n += 1)
              {
                if (Strings.UCase(pToken[n]).Contains("TFMAIN"))
                {
                  // The ACCESS value of the user's row supplies the handle for a TFMAIN entry.
                  if (Strings.UCase(strInfo).Contains("ACCESS")) hWindow = (IntPtr)Conversions.ToLong(DWString.glGetParameter(Strings.UCase(strInfo), "ACCESS", ":=", ";"));
                  break;
                }
                else if (Strings.UCase(pToken[n]).Contains("GBSVIEW") | Strings.UCase(pToken[n]).Contains("HUSKY32") | Strings.UCase(pToken[n]).Contains("KBMOBIL"))
                {
                  // The process id after "|" supplies the handle for the other known window kinds.
                  Process pPrc = System.Diagnostics.Process.GetProcessById(Conversions.ToInteger(pToken[n].Split(new[] { "|" }, StringSplitOptions.None)[1]));
                  bProcess = true;

                  ProcessID = pPrc.Id;
                  if (pPrc != null) hWindow = pPrc.MainWindowHandle;
                  break;
                }
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        string strCalledMethod = ErrorF.GetCalledMethod(cClassName, 1);
        ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, strCalledMethod, ex, "MELNOLIO-EVRATIX");

        return System.IntPtr.Zero;
      }
      return hWindow;
    }

    /// <summary>
    /// Sendet einen beliebigen String an das StayOnTopWorkspace Fenster.
    /// </summary>
    /// <param name="strUser"></param>
    /// <param name="strFunktion"></param>
    /// <returns>bBool</returns>
    public bool SendEVRATIX(string strUser, string strFunktion)
    {
      // The initial true is replaced on every path; false is returned when bStart is false, when
      // no handle is found or when an exception occurs.
      bool bBool = true;
      try
      {
        if (bStart)
        {
          // The user's communication window handle comes from the KomHWND entry in field 2 of the
          // user's row; 0 means no row or no entry was found.
          int lnghWnd = GetCOMHwndByUser(strUser);

          // Only a positive handle is used; zero, or a negative value from a large number, leads
          // to false.
          if (lnghWnd > 0)
          {
            // The command is placed in the target's window text with a "<Extern> " prefix, so
            // "Print" becomes "<Extern> Print"; WM_TIMER is then posted without waiting for the
            // receiver.
            User32.SetWindowText(lnghWnd, "<Extern> " + strFunktion);
            User32.PostMessageA((IntPtr)lnghWnd, WM_TIMER, 0, 0);
            // True only means that the text was set and the message was posted; the return values
            // of SetWindowText and PostMessageA are not checked.
            bBool = true;
          }
          else
            bBool = false;
        }
        else
          bBool = false;
      }
      catch (Exception ex)
      {
        string strCalledMethod = ErrorF.GetCalledMethod(cClassName, 1);
        ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, strCalledMethod, ex, "MELNOLIO-EVRATIX");
        // Exceptions return false after the message box.
        return false;
      }
      return bBool;
    }

    /// <summary>
    /// Sendet einen beliebigen String mit Klartext an das StayOnTopWorkspace Fenster.
    /// </summary>
    /// <param name="strUser"></param>
    /// <param name="strKommunikationText"></param>
    /// <returns></returns>
    public bool SendGBS(string strUser, string strKommunikationText)
    {
      bool bBool = true;
      try
      {
        if (bStart)
        {
          // Uses the same KomHWND lookup as SendEVRATIX.
          int lnghWnd = GetCOMHwndByUser(strUser);

          if (lnghWnd > 0)
          {
            // Same as SendEVRATIX, but the text is set exactly as given, without the "<Extern> "
            // prefix.
            User32.SetWindowText(lnghWnd, strKommunikationText);
            // Posts without waiting, after the window text has been replaced.
            User32.PostMessageA((IntPtr)lnghWnd, WM_TIMER, 0, 0);
            bBool = true;
          }
          else
            bBool = false;
        }
        else
          bBool = false;
      }
      catch (Exception ex)
      {
        string strCalledMethod = ErrorF.GetCalledMethod(cClassName, 1);
        ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, strCalledMethod, ex, "MELNOLIO-EVRATIX");
        return false;
      }
      return bBool;
    }

    public bool SendEVRATIXService(string strFunktion)
    {
      // Starts as false and becomes true only after a message has been posted to a found service
      // window.
      bool bBool = false;
      try
      {
        if (bStart)
        {
          // The new command is appended to the existing rows, so other users' rows are kept.
          string strText = GetString();

          // An empty buffer gets one service row that ends with CRLF.
          if (strText == "")
            strText = "EVRATIX_SERVICE|FUNCTION|" + strFunktion + "\r\n";
          else
          {
            // Strings.InStr starts at position Len-1, which is 1-based, so it finds CRLF only in
            // the last two characters. Example: "USER1|INIT" (10 characters) searches from
            // position 9, finds nothing and gets CRLF added; "USER1|INIT\r\n" (12 characters)
            // finds it at 11 and is left as is.
            if (Strings.InStr(Strings.Len(strText) - 1, strText, "\r\n") == 0) strText += "\r\n";
            strText += "EVRATIX_SERVICE|FUNCTION|" + strFunktion + "\r\n";
          }

          // The whole buffer is written back padded to cPuffer before the service is notified, so
          // the service can read the new row when the message arrives.
          SetString(strText);

          // The service handle is read back from the buffer just written, from the first
          // EVRATIX_SERVICE row.
          int lnghWnd = GetTIFFServiceHwnd();

          // Without a positive service handle the row stays in the buffer but the method returns
          // false.
          if (lnghWnd > 0)
          {
            User32.PostMessageA((IntPtr)lnghWnd, WM_TIMER, 0, 0);
            bBool = true;
          }
        }
      }
      catch (Exception ex)
      {
        string strCalledMethod = ErrorF.GetCalledMethod(cClassName, 1);
        ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, strCalledMethod, ex, "MELNOLIO-EVRATIX");
        bBool = false;
      }
      return bBool;
    }

    public int GetTIFFServiceHwnd()
    {
      int lngHwnd;
      try
      {
        // 0 is the result when bStart is false, when the buffer is empty or when no HWND entry is
        // found.
        lngHwnd = 0;

        // Goes through GetString, so an inactive connection yields "" and therefore 0.
        string strText = Strings.Trim(GetString());

        if (strText != "" & strText != "\0")
        {
          // StringSplitOptions.None keeps empty rows; they do not match EVRATIX_SERVICE and are
          // passed over.
          string[] strToken = strText.Split(new[] { "\r\n" }, StringSplitOptions.None);

          for (int n = 0; n <= strToken.Length - 1; n += 1)
          {
            // Only the first EVRATIX_SERVICE row is examined. The row carrying the service's HWND
            // entry has to come before any FUNCTION rows, which SendEVRATIXService always appends
            // at the end.
            if (Strings.UCase(DWString.glExtractString(strToken[n], 0, "|")) == "EVRATIX_SERVICE")
            {
              // Field 2 of the service row is split on ";" and the first part containing HWND, in
              // any case, is used. Example: field 2 "HWND:=65552;x:=1" gives the glGetParameter
              // value for HWND from "HWND:=65552".
              string[] strSubToken = DWString.glExtractString(strToken[n], 2, "|").Split(new[] { ";" }, StringSplitOptions.None);

              for (int m = 0; m <= strSubToken.Length - 1; m += 1)
              {
                if (Strings.UCase(strSubToken[m]).Contains("HWND"))
                {
                  lngHwnd = Conversions.ToInteger(DWString.glGetParameter(strSubToken[m], "HWND", ":=", ";"));
                  break;
                }
              }
              // Stops at the first service row whether or not it held an HWND entry.
              break;
            }
          }
        }
      }
      catch (Exception ex)
      {
        string strCalledMethod = ErrorF.GetCalledMethod(cClassName, 1);
        ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, strCalledMethod, ex, "MELNOLIO-EVRATIX");

        // A value that cannot be converted to Int32 ends here with 0.
        return 0;
      }

      return lngHwnd;
    }

    /// <summary>
    /// Hinterlegt das Handle vom GBSView. Damit kann im Admin eine Terminierung der Instanz durchgeführt werden.
    /// </summary>
    /// <param name="strUser"></param>
    /// <param name="hwnd"></param>
    /// <returns></returns>
    public bool SetGBSHandle(string strUser, nint hwnd)
    {
      bool bBool;
      string strText;
      bool bFound;
      // Works on the raw DLL buffer: UT3_GetString and UT3_SetString are called directly, without
      // the bStart check or directory change done by GetString and SetString.
      strText = Strings.Space(cPuffer);

      int lngTest;
      try
      {
        bFound = false;
        lngTest = UT3_GetString(ref strText);
        // Strings.Replace with start 1 and count -1 removes every NUL, and Strings.Trim then cuts
        // surrounding spaces.
        strText = Strings.Trim(Strings.Replace(strText, "\0", "", 1, -1, CompareMethod.Binary));
        if (strText != "")
        {
          if (Strings.InStr(strText, "\r\n", CompareMethod.Binary) > 0)
          {
            // Strings.Split keeps empty entries, so a trailing CRLF gives a final "" token that is
            // written back below.
            string[] strToken = Strings.Split(strText, "\r\n", -1, CompareMethod.Binary);
            for (int n = 0; n <= strToken.Length - 1; n += 1)
            {
              string[] pSubToken = Strings.Split(strToken[n], "|", -1, CompareMethod.Binary);

              // Only the first row whose field 0 matches the user without regard to case is
              // changed; the break below ends the search.
              if (Strings.UCase(pSubToken[0]) == Strings.UCase(strUser))
              {
                //Benutzer gefunden
                bool bWnd = false;
                for (int m = 0; m <= pSubToken.Length - 1; m += 1)
                {
                  if (Strings.UCase(pSubToken[m]).Contains("GBSHWND"))
                  {
                    bWnd = true;
                    // An existing GBSHWND field is overwritten in place. Example with hwnd 200:
                    // "USER1|INIT|GBSHWND:=100" becomes "USER1|INIT|GBSHWND:=200".
                    strToken[n] = strToken[n].Replace(pSubToken[m], "GBSHWND:=" + hwnd.ToString());
                    break;
                  }
                }

                // A user row without the field gets "|GBSHWND:=" and the handle appended at its
                // end.
                if (!bWnd) strToken[n] += "|GBSHWND:=" + hwnd.ToString();

                bFound = true;
                break;
              }
            }

            //Text neu zusammenschreiben
            if (bFound)
            {
              strText = "";
              // Rows are joined with CRLF and leading empty tokens are skipped, while a trailing
              // empty token keeps the final CRLF. Example: "A|INIT\r\n" splits into "A|INIT" and
              // "" and is rebuilt as "A|INIT\r\n".
              for (int n = 0; n <= strToken.Length - 1; n += 1)
              {
                if (strText == "") strText = strToken[n];
                else
                  strText = strText + "\r\n" + strToken[n];
              }
            }
            else
            {
              strText = "";
              for (int n = 0; n <= strToken.Length - 1; n += 1)
              {
                if (strText == "") strText = strToken[n];
                else
                  strText = strText + "\r\n" + strToken[n];
              }

              // With no row for the user, a new row of the form "USER|GBSHWND:=n" is appended
              // after the rebuilt text.
              strText = strText + "\r\n" + strUser + "|GBSHWND:=" + hwnd.ToString();
            }

            // The length passed is the unpadded text length, unlike SetString, which pads to
            // cPuffer.
            UT3_SetString(ref strText, strText.Length);
          }
          else
          {
            //nur eine Zeile
            string[] strToken = Strings.Split(strText, "|", -1, CompareMethod.Binary);

            // Single-row case: either that row belongs to the user and is edited, or a second row
            // is added.
            if (Strings.UCase(strToken[0]) == Strings.UCase(strUser))
            {
              bool bWnd = false;
              for (int n = 0; n <= strToken.Length - 1; n += 1)
              {
                if (Strings.UCase(strToken[n]).Contains("GBSHWND"))
                {
                  bWnd = true;
                  // Overwrites the existing GBSHWND field of the one row in place.
                  strText = strText.Replace(strToken[n], "GBSHWND:=" + hwnd.ToString());
                  break;
                }
              }

              if (!bWnd) strText = strText + "|GBSHWND:=" + hwnd.ToString();
            }
            else
            {
              //anderer Benutzer
              strText = strText + "\r\n" + strUser + "|GBSHWND:=" + hwnd.ToString();
            }

            UT3_SetString(ref strText, strText.Length);
          }
        }
        else
        {
          //Liste war leer
          strText = strUser + "|GBSHWND:=" + hwnd.ToString();

          UT3_SetString(ref strText, strText.Length);
        }

        // True whenever no exception occurred; the DLL's return values are not checked.
        bBool = true;
      }
      catch (Exception ex)
      {
        string strCalledMethod = ErrorF.GetCalledMethod(cClassName, 1);
        // Unlike most methods here, errors go to MessageTyp.DebugConsole instead of a message box,
        // and false is returned.
        ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, strCalledMethod, ex, "MELNOLIO-EVRATIX");
        bBool = false;
      };
      return bBool;
    }

    /// <summary>
    /// Hinterlegt das Handle vom GBSView. Damit kann im Admin eine Terminierung der Instanz durchgeführt werden.
    /// </summary>
    /// <param name="strUser"></param>
    /// <param name="hwnd"></param>
    /// <returns></returns>
    public bool SetGBSComHandle(string strUser, nint hwnd)
    {
      bool bBool;
      string strText;
      bool bFound;
      // Same read, edit and write cycle as SetGBSHandle, with GBSCOMHWND as the key.
      strText = Strings.Space(cPuffer);

      int lngTest;
      try
      {
        bFound = false;
        // Raw DLL read, not gated by bStart.
        lngTest = UT3_GetString(ref strText);
        strText = Strings.Trim(Strings.Replace(strText, "\0", "", 1, -1, CompareMethod.Binary));
        if (strText != "")
        {
          if (Strings.InStr(strText, "\r\n", CompareMethod.Binary) > 0)
          {
            string[] strToken = Strings.Split(strText, "\r\n", -1, CompareMethod.Binary);
            for (int n = 0; n <= strToken.Length - 1; n += 1)
            {
              string[] pSubToken = Strings.Split(strToken[n], "|", -1, CompareMethod.Binary);

              // Only the first row for the user, matched on field 0 without regard to case, is
              // edited.
              if (Strings.UCase(pSubToken[0]) == Strings.UCase(strUser))
              {
                //Benutzer gefunden
                bool bWnd = false;
                for (int m = 0; m <= pSubToken.Length - 1; m += 1)
                {
                  // "GBSHWND" does not occur inside "GBSCOMHWND", so this search leaves the
                  // GBSHWND field of the same row untouched and the two entries can sit side by
                  // side.
                  if (Strings.UCase(pSubToken[m]).Contains("GBSCOMHWND"))
                  {
                    bWnd = true;
                    strToken[n] = strToken[n].Replace(pSubToken[m], "GBSCOMHWND:=" + hwnd.ToString());
                    break;
                  }
                }
                // A user row without the field gets "|GBSCOMHWND:=" and the handle appended.
                if (!bWnd) strToken[n] += "|GBSCOMHWND:=" + hwnd.ToString();

                bFound = true;
                break;
              }
            }

            //Text neu zusammenschreiben
            if (bFound)
            {
              strText = "";
              // Rebuilds the rows with CRLF in the same way as in SetGBSHandle, keeping a trailing
              // CRLF.
              for (int n = 0; n <= strToken.Length - 1; n += 1)
              {
                if (strText == "") strText = strToken[n];
                else
                  strText = strText + "\r\n" + strToken[n];
              }
            }
            else
            {
              strText = "";
              for (int n = 0; n <= strToken.Length - 1; n += 1)
              {
                if (strText == "") strText = strToken[n];
                else
                  strText = strText + "\r\n" + strToken[n];
              }

              // With no row for the user, a new "USER|GBSCOMHWND:=n" row is appended.
              strText = strText + "\r\n" + strUser + "|GBSCOMHWND:=" + hwnd.ToString();
            }

            // Writes back the unpadded length.
            UT3_SetString(ref strText, strText.Length);
          }
          else
          {
            //nur eine Zeile
            string[] strToken = Strings.Split(strText, "|", -1, CompareMethod.Binary);

            if (Strings.UCase(strToken[0]) == Strings.UCase(strUser))
            {
              bool bWnd = false;
              for (int n = 0; n <= strToken.Length - 1; n += 1)
              {
                if (Strings.UCase(strToken[n]).Contains("GBSCOMHWND"))
                {
                  bWnd = true;
                  // Overwrites the existing GBSCOMHWND field of the single row.
                  strText = strText.Replace(strToken[n], "GBSCOMHWND:=" + hwnd.ToString());
                  break;
                }
              }

              if (!bWnd) strText = strText + "|GBSCOMHWND:=" + hwnd.ToString();
            }
            else
            {
              //anderer Benutzer
              strText = strText + "\r\n" + strUser + "|GBSCOMHWND:=" + hwnd.ToString();
            }

            UT3_SetString(ref strText, strText.Length);
          }
        }
        else
        {
          //Liste war leer
          strText = strUser + "|GBSCOMHWND:=" + hwnd.ToString();

          UT3_SetString(ref strText, strText.Length);
        }

        // True unless an exception occurred.
        bBool = true;
      }
      catch (Exception ex)
      {
        string strCalledMethod = ErrorF.GetCalledMethod(cClassName, 1);
        // Errors are logged to the debug console and false is returned.
        ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, strCalledMethod, ex, "MELNOLIO-EVRATIX");
        bBool = false;
      };
      return bBool;
    }

    /// <summary>
    /// Gibt das Kommunikationsfenster als Handle zum Benutzer zurück.
    /// </summary>
    /// <param name="strUser"></param>
    /// <returns></returns>
    public int GetCOMHwndByUser(string strUser)
    {
      try
      {
        if (bStart)
        {
          // Stays 0 when the user has no row or the row lacks a KOMHWND entry.
          int lngHwnd = 0;

          string strText = Strings.Trim(GetString());
          if (strText != "" & strText != "\0")
          {
            // StringSplitOptions.None keeps empty rows, which cannot match a non-empty user name.
            string[] strToken = strText.Split(new[] { "\r\n" }, StringSplitOptions.None);

            for (int n = 0; n <= strToken.Length - 1; n += 1)
            {
              // The first row whose field 0 equals the user without regard to case is examined;
              // the break at the end of this block ignores any later rows for that user.
              if (Strings.UCase(DWString.glExtractString(strToken[n], 0, "|")) == Strings.UCase(strUser))
              {
                // Field 2 is split on ";" and the first part containing KOMHWND in any case is
                // parsed. Example: a row "USER1|INIT|KomHWND:=262144;x:=1" has field 2
                // "KomHWND:=262144;x:=1", and its first part gives 262144.
                string[] strSubToken = DWString.glExtractString(strToken[n], 2, "|").Split(new[] { ";" }, StringSplitOptions.None);

                for (int m = 0; m <= strSubToken.Length - 1; m += 1)
                {
                  if (Strings.UCase(strSubToken[m]).Contains("KOMHWND"))
                  {
                    lngHwnd = Conversions.ToInteger(DWString.glGetParameter(strSubToken[m], "KomHWND", ":=", ";"));
                    break;
                  }
                }
                break;
              }
            }
          }
          return lngHwnd;
        }
      }
      catch (Exception ex)
      {
        string strCalledMethod = ErrorF.GetCalledMethod(cClassName, 1);
        ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, strCalledMethod, ex, "MELNOLIO-EVRATIX");
      }

      // Reached when bStart is false or after an exception; default here is 0.
      return default;
    }

    /// <summary>
    /// löscht in der Weitergabeliste die Funktion.
    /// </summary>
    /// <param name="strFunktion"></param>
    /// <returns></returns>
    public bool DeleteMessage(string strFunktion)
    {
      // False when bStart is false, when the buffer is empty or after an exception.
      bool bRetVal = false;
      try
      {
        if (bStart)
        {
          string strText = GetString();

          if (strText != "")
          {
            if (strText.Contains("\r\n"))
            {
              // Rows are compared whole, so strFunktion has to be a complete row such as
              // "EVRATIX_SERVICE|FUNCTION|F1" and not just part of one.
              string[] pToken = strText.Split(new[] { "\r\n" }, StringSplitOptions.None);

              for (int n = 0; n <= pToken.Length - 1; n += 1)
              {
                // The match ignores case, and only the first matching row is cleared.
                if (Strings.UCase(pToken[n]) == Strings.UCase(strFunktion))
                {
                  // The matched row becomes empty and is dropped by the rebuild below.
                  pToken[n] = pToken[n].Replace(strFunktion, "");
                  break;
                }
              }

              strText = "";
              for (int n = 0; n <= pToken.Length - 1; n += 1)
              {
                // Empty rows are dropped and every kept row ends with CRLF. Example:
                // "USER1|INIT\r\nEVRATIX_SERVICE|FUNCTION|F1\r\n" with
                // "EVRATIX_SERVICE|FUNCTION|F1" becomes "USER1|INIT\r\n".
                if (pToken[n] != "") strText += pToken[n] + "\r\n";
              }

              // Written back through SetString, which pads to cPuffer.
              SetString(strText);
            }
            else
            {
              // In the single-row case every occurrence of strFunktion anywhere in the text is
              // removed, not just a whole row. Example: "USER1|INIT" with "INIT" becomes "USER1|".
              strText = strText.Replace(strFunktion, "");
              SetString(strText);
            }

            // True whenever the buffer was not empty, even if no row matched.
            bRetVal = true;
          }
        }
      }
      catch (Exception ex)
      {
        string strCalledMethod = ErrorF.GetCalledMethod(cClassName, 1);
        ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, strCalledMethod, ex, "MELNOLIO-EVRATIX");

        // Exceptions show a message box and return false.
        return false;
      }

      return bRetVal;
    }
  }
}
