/*
 * Gathers facts about the local Windows machine and performs a few machine-level actions. It uses
 * WMI queries, Win32 window and metric calls, COM device enumeration and Windows role checks, and
 * it can also create shortcuts and time a file write. The WMI helpers build a WQL SELECT from
 * caller-given class and property strings and run it through ManagementObjectSearcher. They either
 * keep the last object's value or collect one entry per object, joining several properties with
 * '|'. The service helpers pass an escaped WHERE clause to GetManagementValue and interpret its
 * result. Most public methods catch their own exceptions, report them through ErrorF.Show and
 * return a fallback such as null, false, 0 or Error.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.CompilerServices;

using constants = DrataTec.Constants;
using Natives = DrataTec.Constants.Native.User32;
using System.IO;
using System.Data.SqlClient;
using Microsoft.VisualBasic.CompilerServices;
using System.Security.Principal;
using Microsoft.VisualBasic;
using System.Text;
using System.Net.NetworkInformation;

namespace DrataTec.Function
{
    /// <summary>
    /// Stateless helper class: every member is static, so the empty constructor exists only to
    /// allow instances and holds nothing.
    /// </summary>
    internal class Computer
    {
        /// <summary>
        /// Passed with cClassName to every ErrorF.Show call so reported errors name where they came
        /// from.
        /// </summary>
        private const string cProjectName = @"DrataTec.Function";
        private const string cClassName = @"Computer";

        public Computer()
        {
        }

        /// <summary>
        /// Callback-Prozedur zum Durchsuchen der Handles. 
        /// </summary>
        /// <param name="hWnd">Handle des Fensters</param>
        /// <param name="data">Parameter, an den dieses Handle übergeben wird</param>
        /// <returns>Wenn True, dann wird mit dem nächsten Handle fortgefahren, wenn False, dann wird abgebrochen.</returns>
        private static bool EnumProc(IntPtr hWnd, ref constants.Native.SearchDataWindowHandle data)
        {
            // Receives the owning process id of each window that EnumWindows visits.
            int pid = 0;
            var sb = default(StringBuilder);
            try
            {
                // A window belongs to the searched process when its owning process id equals
                // data.Parent, which GetAllWindowHandleFromProcessID sets before enumerating.
                Natives.GetWindowThreadProcessId((int)hWnd, ref pid);
                if ((IntPtr)pid == data.Parent)
                {
                    // A 1024-character buffer caps the copied title length; longer titles are cut
                    // to fit.
                    sb = new StringBuilder(1024);
                    Natives.GetWindowText(hWnd, sb, sb.Capacity);
                    // Title and Handle are appended together, so the same index in both lists
                    // refers to the same window.
                    data.Title.Add(sb.ToString().Trim());
                    data.Handle.Add(hWnd);
                }

                // Returning true keeps EnumWindows moving to the next top-level window, so every
                // matching window is collected rather than only the first.
                return true;
            }
            catch (Exception ex)
            {
                string argsForMessageBox = "Contoso-Suite";
                ErrorF.Show(constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, argsForMessageBox);
            }

            // Even after an error has been shown the callback returns true, so one failing window
            // does not stop the enumeration.
            return true;
        }

        private static List<int> GetCameraMaxFPS(int intIndex)
        {
            // Returns a new empty list for any index; nothing is read from the device.
            return new List<int>();
        }

        /// <summary>
        /// Escapes a value for use inside a single-quoted WQL string. Backslashes are doubled first
        /// so the backslashes added for quotes are not doubled again. For example, O'Neil becomes
        /// O\'Neil and C:\x becomes C:\\x. A null value stays null.
        /// </summary>
        private static string EscapeWqlValue(string value)
        {
            if (value == null)
                return null;
            return value.Replace(@"\", @"\\").Replace("'", @"\'");
        }

        /// <summary>
        /// Prüft, ob ein bestimmter Dienst auf dem Computer installiert wurde.
        /// </summary>
        /// <param name="ServiceName">Name des Dienstes</param>
        public static bool IsServiceRegistrated(string ServiceName, string Server = "localhost")
        {
            // A service counts as installed when a Win32_Service object with exactly this Caption
            // exists and its Caption value is not empty. The Server argument is not used in the
            // query.
            try
            {
                // GetManagementValue returns null when nothing matches or when it fails
                // internally, and VB object comparison treats null as equal to "", so both cases
                // give false. Any non-empty caption gives true.
                if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(GetManagementValue("WIN32_Service WHERE Caption='" + EscapeWqlValue(ServiceName) + "'", "Caption"), "", false))) == true)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                // The catch block returns false only when the VB error number is 5; any other
                // exception is answered with true.
                if (Information.Err().Number == 5)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Liefert den Status des angegebenen Dienstes.
        /// </summary>
        /// <param name="ServiceName">Name des Dienstes</param>
        public static constants.ServiceStatus GetServiceStatus(string ServiceName, string Server = "localhost")
        {
            try
            {
                // The service's WMI State text is read by Caption. When no service matches, the
                // value is null and falls through to the default branch.
                string status = Conversions.ToString(GetManagementValue("WIN32_Service WHERE Caption='" + EscapeWqlValue(ServiceName) + "'", "State"));

                // Matching is done on the upper-cased text, so the letter case reported by WMI
                // does not matter. A null result is turned into "" so the switch sees a string.
                switch (Strings.UCase(status) ?? "")
                {
                    case "STOPPED":
                        {
                            return constants.ServiceStatus.Stopped;
                        }

                    case "RUNNING":
                        {
                            return constants.ServiceStatus.Running;
                        }

                    case "CONTINUE PENDING":
                        {
                            return constants.ServiceStatus.ContinuePending;
                        }

                    case "ERROR":
                        {
                            return constants.ServiceStatus.Error;
                        }

                    case "PAUSE PENDING":
                        {
                            return constants.ServiceStatus.PausePending;
                        }

                    case "START PENDING":
                        {
                            return constants.ServiceStatus.StartPending;
                        }

                    case "PAUSED":
                        {
                            return constants.ServiceStatus.Paused;
                        }

                    case "STOP PENDING":
                        {
                            return constants.ServiceStatus.StopPending;
                        }

                    // Any State text not listed above, including the empty string from a missing
                    // service, is reported as Error rather than as a separate unknown state.
                    default:
                        {
                            return constants.ServiceStatus.Error;
                        }
                }

            }
            catch (Exception ex)
            {
                string argsForMessageBox = "Contoso-Suite";
                ErrorF.Show(constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, argsForMessageBox);
            }
            // Reached only after an exception has been shown in a message box.
            return constants.ServiceStatus.Error;
        }

        /// <summary>
        /// Reports touch input as present when the digitizer metric has any positive flag value.
        /// Zero, meaning no digitizer flags are set, gives false, as does any exception.
        /// </summary>
        public static bool IsTouchEnabled()
        {
            int value;
            try
            {
                value = Natives.GetSystemMetrics(95); // SM_DIGITIZER
                return value > 0;
            }
            catch (Exception ex)
            {
                string argsForMessageBox = "Contoso-Suite";
                ErrorF.Show(constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, argsForMessageBox);
            }
            return false;
        }

        /// <summary>
        /// Lists video input devices by their FriendlyName. It creates the COM enumerator class
        /// identified by the first Guid, asks it for a class enumerator over the device category in
        /// the second Guid, and reads one moniker at a time. Any device whose property bag read
        /// fails is skipped, and errors go to the debug console and yield an empty list.
        /// </summary>
        public static List<constants.Hardware.Camera> GetListofAvailableCameras()
        {
            try
            {
                List<constants.Hardware.Camera> Cameras = new List<constants.Hardware.Camera>();

                Guid CLSID_SystemDeviceEnum = new Guid(@"62BE5D10-60EB-11D0-BD3B-00A0C911CE86");
                Guid CLSID_VideoInputDeviceCategory = new Guid(@"860BB310-5D01-11D0-BD3B-00A0C911CE86");
                IEnumMoniker _videoInputDevicesMoniker = null;

                int hr = 0, cameraCount = 0;

                Type comType = Type.GetTypeFromCLSID(CLSID_SystemDeviceEnum);
                // The as cast gives null instead of throwing when the COM object does not expose
                // ICreateDevEnum, in which case the empty list is returned.
                Natives.ICreateDevEnum SystemDevEnum = Activator.CreateInstance(comType) as Natives.ICreateDevEnum;
                if (SystemDevEnum != null)
                {
                    // Any nonzero HRESULT skips enumeration and returns the empty list.
                    hr = SystemDevEnum.CreateClassEnumerator(ref CLSID_VideoInputDeviceCategory, out _videoInputDevicesMoniker, Convert.ToInt32(0));
                    if (hr == 0)
                    {
                        // A one-element array is used because Next is asked for exactly one
                        // moniker per call.
                        IMoniker[] devicemonikers = new IMoniker[1];
                        while (true)
                        {
                            // The loop continues only while Next returns 0 and the array slot
                            // holds a moniker; any other result ends it.
                            int num_fetched = _videoInputDevicesMoniker.Next(1, devicemonikers, IntPtr.Zero);
                            if (num_fetched == 0 & devicemonikers[0] != null)
                            {
                                Guid id = typeof(Natives.IPropertyBag).GUID;
                                object container = null;
                                // The device moniker is bound to its property storage and
                                // requested through the IPropertyBag interface id, which gives
                                // access to named values such as FriendlyName.
                                devicemonikers[0].BindToStorage(null, null, ref id, out container);
                                var bag = container as Natives.IPropertyBag;
                                object val = null;
                                hr = bag.Read("FriendlyName", ref val, IntPtr.Zero);

                                // Only a successful read adds an entry, so the list can be shorter
                                // than the number of monikers visited.
                                if (hr == 0)
                                {
                                    constants.Hardware.Camera Item = new constants.Hardware.Camera();
                                    Item.Name = Conversions.ToString(val);
                                    Cameras.Add(Item);
                                }

                                cameraCount += 1;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                // Return list to caller.
                return Cameras;
            }
            catch (Exception ex)
            {
                string argsForMessageBox = "Contoso-Suite";
                ErrorF.Show(constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, argsForMessageBox);
            }
            return new List<constants.Hardware.Camera>();
        }

        /// <summary>
        /// Runs SELECT strProperty FROM ClassName and returns that property's value from the last
        /// object the query returns. ClassName may carry a WHERE clause, as the service helpers
        /// show. A null property value is returned as "". When no object is returned, or on any
        /// error, which is written to the console, the result is null.
        /// </summary>
        public static object GetManagementValue(string ClassName, string strProperty)
        {
            try
            {
                object output = null;
                // Both strings are inserted into the query text as given; values inside a WHERE
                // clause must already be escaped by the caller, for example with EscapeWqlValue.
                string strQuery = "SELECT " + strProperty + " FROM " + ClassName;
                var search = new ManagementObjectSearcher(strQuery);
                if ((search != null))
                {
                    using (var val = search.Get().GetEnumerator())
                    {
                        // Each object overwrites output, so with several matches only the last
                        // object's value is returned.
                        while ((val.MoveNext()))
                        {
                            var res = (ManagementObject)val.Current;
                            if ((res.Properties[strProperty] != null))
                            {
                                if ((res.Properties[strProperty].Value != null))
                                    output = res.Properties[strProperty].Value;
                                else
                                {
                                    output = "";
                                }
                            }
                        }
                    }
                }
                else
                {
                    throw new ArgumentNullException("Searcher");
                }

                return output;
            }
            catch (Exception ex)
            {
                string argsForMessageBox = "Contoso-Suite";
                ErrorF.Show(constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, argsForMessageBox);
            }
            return null;
        }

        /// <summary>
        /// Same query as GetManagementValue, but returns one entry per returned object in
        /// enumeration order, with "" standing for a null value. An empty result gives an empty
        /// list; an error gives null.
        /// </summary>
        public static List<object> GetManagementValueCollection(string ClassName, string strProperty)
        {
            try
            {
                string strQuery = "SELECT " + strProperty + " FROM " + ClassName;
                List<object> output = new List<object>();

                var search = new ManagementObjectSearcher(strQuery);
                if ((search != null))
                {
                    using (var val = search.Get().GetEnumerator())
                    {
                        while ((val.MoveNext()))
                        {
                            var res = (ManagementObject)val.Current;
                            if ((res.Properties[strProperty] != null))
                            {
                                if ((res.Properties[strProperty].Value != null))
                                    output.Add(res.Properties[strProperty].Value);
                                else
                                {
                                    output.Add("");
                                }
                            }
                        }
                    }
                }
                else
                {
                    throw new ArgumentNullException("Searcher");
                }

                return output;
            }
            catch (Exception ex)
            {
                string argsForMessageBox = "Contoso-Suite";
                ErrorF.Show(constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, argsForMessageBox);
            }
            return null;
        }

        /// <summary>
        /// Selects several properties and returns them from the last object as one value joined
        /// with '|'. For properties Name and State on an object with Name Spooler and State
        /// Running, the result is "Spooler|Running". A null value contributes nothing but keeps its
        /// separator, so a null Name gives "|Running".
        /// </summary>
        public static object GetManagementValue(string ClassName, List<string> listProperty)
        {
            try
            {
                object ret = null;
                string strQuery = "SELECT ";
                int i, j;
                // The loop writes a comma after every property except the last, so
                // ["Name","State"] produces "SELECT Name,State FROM ...". An empty list leaves
                // "SELECT  FROM ...", which fails when queried.
                int loopTo = listProperty.Count - 1;
                for (i = 0; i <= loopTo; i++)
                {
                    if (listProperty.Count - 1 == i)
                    {
                        strQuery += listProperty[i];
                    }
                    else
                    {
                        strQuery = strQuery + listProperty[i] + ",";
                    }
                }

                strQuery = strQuery + " FROM " + ClassName;
                var Searcher = new ManagementObjectSearcher(strQuery);
                if ((Searcher != null))
                {
                    using (var val = Searcher.Get().GetEnumerator())
                    {
                        while ((val.MoveNext()))
                        {
                            var res = (ManagementObject)val.Current;
                            // ret is cleared for each object, so only the last object's joined
                            // text survives the loop.
                            ret = null;
                            int loopTo1 = listProperty.Count - 1;
                            for (j = 0; j <= loopTo1; j++)
                            {
                                if ((res.Properties[listProperty[j]] != null))
                                {
                                    // The final property gets no trailing '|'. If its value is
                                    // null, ret is set to "" only when nothing has been
                                    // accumulated yet.
                                    if (j == listProperty.Count - 1)
                                    {
                                        if ((res.Properties[listProperty[j]].Value != null))
                                            ret = Operators.AddObject(ret, res.Properties[listProperty[j]].Value);
                                        else
                                            ret = ret ?? "";
                                    }
                                    else if ((res.Properties[listProperty[j]].Value != null))
                                        ret = Operators.AddObject(ret, Operators.AddObject(res.Properties[listProperty[j]].Value, "|"));
                                    else
                                        ret = Operators.AddObject(ret, "|");
                                }
                            }
                        }
                    }
                }
                else
                {
                    throw new ArgumentNullException("Searcher");
                }

                return ret;
            }
            catch (Exception ex)
            {
                string argsForMessageBox = "Contoso-Suite";
                ErrorF.Show(constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, argsForMessageBox);
            }
            return null;
        }

        /// <summary>
        /// Same multi-property query as the GetManagementValue overload above, but keeps one
        /// '|'-joined string per object instead of only the last one. For two services the list
        /// could hold "Spooler|Running" and "W32Time|Stopped". An error gives null.
        /// </summary>
        public static List<object> GetManagementValueCollection(string ClassName, List<string> listProperty)
        {
            try
            {
                List<object> ret = new List<object>();
                string strQuery = "SELECT ";
                int i, j;
                int loopTo = listProperty.Count - 1;
                for (i = 0; i <= loopTo; i++)
                {
                    if (i == listProperty.Count - 1)
                    {
                        strQuery += listProperty[i];
                    }
                    else
                    {
                        strQuery = strQuery + listProperty[i] + ",";
                    }
                }

                strQuery = strQuery + " FROM " + ClassName;
                var Searcher = new ManagementObjectSearcher(strQuery);
                if ((Searcher != null))
                {
                    using (var val = Searcher.Get().GetEnumerator())
                    {
                        while ((val.MoveNext()))
                        {
                            var res = (ManagementObject)val.Current;
                            // res2 starts as "" for each object, so every returned object adds
                            // exactly one string to the list, even one where all values are null.
                            string res2 = "";
                            int loopTo1 = listProperty.Count - 1;
                            for (j = 0; j <= loopTo1; j++)
                            {
                                if ((res.Properties[listProperty[j]] != null))
                                {
                                    if (j == listProperty.Count - 1)
                                    {
                                        if ((res.Properties[listProperty[j]].Value != null))
                                            res2 = Conversions.ToString(Operators.AddObject(res2, res.Properties[listProperty[j]].Value));
                                        else
                                            res2 = res2 ?? "";
                                    }
                                    else if ((res.Properties[listProperty[j]].Value != null))
                                        res2 = Conversions.ToString(Operators.AddObject(res2, Operators.AddObject(res.Properties[listProperty[j]].Value, "|")));
                                    else
                                        res2 = res2 + "|";
                                }
                            }

                            ret.Add(res2);
                        }
                    }
                }
                else
                {
                    throw new ArgumentNullException("Searcher");
                }

                return ret;
            }
            catch (Exception ex)
            {
                string argsForMessageBox = "Contoso-Suite";
                ErrorF.Show(constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, argsForMessageBox);
            }
            return null;
        }

        /// <summary>
        /// Variant of the per-object collection that, when Owner is true, puts the result of the
        /// WMI GetOwner method before the property values. With Owner false it behaves like the
        /// overload without the flag, except that values are turned into text with ToString.
        /// </summary>
        public static List<object> GetManagementValueCollection(string ClassName, List<string> listProperty, bool Owner)
        {
            try
            {
                List<object> ret = new List<object>();
                string strQuery = "SELECT ";
                int i, j;
                int loopTo = listProperty.Count - 1;
                for (i = 0; i <= loopTo; i++)
                {
                    if (i == listProperty.Count - 1)
                    {
                        strQuery += listProperty[i];
                    }
                    else
                    {
                        strQuery = strQuery + listProperty[i] + ",";
                    }
                }

                strQuery = strQuery + " FROM " + ClassName;
                var Searcher = new ManagementObjectSearcher(strQuery);
                if ((Searcher != null))
                {
                    using (var val = Searcher.Get().GetEnumerator())
                    {
                        while ((val.MoveNext()))
                        {
                            var res = (ManagementObject)val.Current;
                            string res2 = "";
                            // GetOwner is invoked on every returned object; the class named in
                            // ClassName must offer that method, otherwise the inner catch swallows
                            // the error and no owner prefix is added.
                            if (Owner == true)
                            {
                                try
                                {
                                    // InvokeMethod writes the method's output parameters back into
                                    // this array, so after a return code of 0 the two elements
                                    // hold the owner names.
                                    string[] outParams = new string[] { "", "" };
                                    int ownerRes = Convert.ToInt32((res.InvokeMethod("GetOwner", outParams)));
                                    // The prefix is the second element, two backslash characters,
                                    // the first element, then '|'. A nonzero return code adds no
                                    // prefix, so rows with and without an owner differ in field
                                    // count.
                                    if ((ownerRes == 0))
                                        res2 = res2 + outParams[1] + "\\\\" + outParams[0] + "|";
                                }
                                catch (Exception ex)
                                {
                                }
                            }

                            int loopTo1 = listProperty.Count - 1;
                            for (j = 0; j <= loopTo1; j++)
                            {
                                if ((res.Properties[listProperty[j]] != null))
                                {
                                    if (j == listProperty.Count - 1)
                                    {
                                        if ((res.Properties[listProperty[j]].Value != null))
                                            res2 += res.Properties[listProperty[j]].Value.ToString();
                                        else
                                            res2 = res2 ?? "";
                                    }
                                    else if ((res.Properties[listProperty[j]].Value != null))
                                        res2 = res2 + res.Properties[listProperty[j]].Value.ToString() + "|";
                                    else
                                        res2 += "|";
                                }
                            }

                            ret.Add(res2);
                        }
                    }
                }
                else
                {
                    throw new ArgumentNullException("Searcher");
                }

                return ret;
            }
            catch (Exception ex)
            {
                string argsForMessageBox = "Contoso-Suite";
                ErrorF.Show(constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, argsForMessageBox);
            }
            return null;
        }

        /// <summary>
        /// Collects every top-level window owned by the given process id, with its title and handle
        /// at matching indexes. The same SearchDataWindowHandle is passed by reference into
        /// EnumWindows, so the EnumProc callback fills this instance and the method then returns
        /// it. On error the result is null.
        /// </summary>
        public static constants.Native.SearchDataWindowHandle GetAllWindowHandleFromProcessID(IntPtr ProcessID)
        {
            try
            {
                constants.Native.SearchDataWindowHandle Set = new constants.Native.SearchDataWindowHandle();
                Set.Parent = ProcessID;
                // The delegate is created inline and is only needed while EnumWindows runs, since
                // the callback is invoked synchronously during this call.
                Natives.EnumWindows(new Natives.EnumWindowsProcList(EnumProc), ref Set);
                return Set;
            }
            catch (Exception ex)
            {
                string argsForMessageBox = "Contoso-Suite";
                ErrorF.Show(constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, argsForMessageBox);
            }
            return null;
        }

        /// <summary>
        /// Creates a .lnk file through the WScript.Shell COM object using late binding, so no
        /// interop assembly is referenced. The shortcut starts SourcePath in WorkingDir with
        /// Arguments and uses the first icon in SourcePath. It returns true once Save has run, and
        /// false after a reported error.
        /// </summary>
        public static bool CreateShortcut(string DestinationPath, string SourcePath, string Arguments, string WorkingDir)
        {
            object link, oWshShell;
            object[] argsLateBindingCreateShortcut = new object[1];
            argsLateBindingCreateShortcut[0] = DestinationPath;
            // Marks the single CreateShortcut argument as by-reference so late binding copies any
            // changed value back into the args array. The next lines then copy it into
            // DestinationPath.
            bool[] referenceLateBindingCreateShortcut = { true };
            try
            {
                oWshShell = RuntimeHelpers.GetObjectValue(Interaction.CreateObject("WScript.Shell", ""));
 
                link = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(oWshShell, null, "CreateShortcut", argsLateBindingCreateShortcut, null, null, referenceLateBindingCreateShortcut));
                if ((referenceLateBindingCreateShortcut[0]) == true)
                    DestinationPath = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(argsLateBindingCreateShortcut[0]), typeof(string));
 
                // WindowStyle 1 is the normal window state for the launched program.
                NewLateBinding.LateSet(link, null, "WindowStyle", new object[] { 1 }, null, null);
                NewLateBinding.LateSet(link, null, "TargetPath", new object[] { SourcePath }, null, null);
                NewLateBinding.LateSet(link, null, "WorkingDirectory", new object[] { WorkingDir }, null, null);
                // The ", 0" suffix selects icon index 0 inside SourcePath.
                NewLateBinding.LateSet(link, null, "IconLocation", new object[] { SourcePath + ", 0" }, null, null);
                NewLateBinding.LateSet(link, null, "Arguments", new object[] { Arguments }, null, null);
                // The shortcut file is written to disk only by Save; the property sets before it
                // change only the in-memory object.
                NewLateBinding.LateCall(link, null, "Save", new object[] { }, null, null, null, true);
                link = null;
                oWshShell = null;
                return true;
            }
            catch (Exception ex)
            {
                string argsForMessageBox = "Contoso-Suite";
                ErrorF.Show(constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, argsForMessageBox);
            }
            return false;
        }

        /// <summary>
        /// Times how long writing the embedded Test1MB resource to a file in strDest takes and
        /// returns 1000 divided by the elapsed milliseconds. That equals writes per second, so it
        /// means MB/s only if the written data is one megabyte. For example, 250 ms gives 4. The
        /// OnlineServer type performs no measurement and yields 0, and errors yield 0.
        /// </summary>
        public static double SpeedtestInMB(constants.SpeedtestTyp Typ, string strDest)
        {
            DateTime TimeStart, TimeEnd;

            // Both times start at the same default value, so any path that skips the timed write
            // gives a zero difference and a result of 0.
            TimeStart = new DateTime();
            TimeEnd = new DateTime();

            try
            {
                double SiSpeed = 0;
                switch (Typ)
                {
                    case constants.SpeedtestTyp.Network:
                        {
                            string strFilepath = strDest;
                            // A trailing backslash is added only when missing, so both
                            // \\server\share and \\server\share\ give \\server\share\Test1MB.txt.
                            if (!strFilepath.EndsWith(@"\"))
                                strFilepath = strFilepath + @"\";
                            strFilepath = strFilepath + @"Test1MB.txt";
                            if (File.Exists(strFilepath))
                            {
                                try
                                {
                                    // A leftover test file is removed first because
                                    // FileMode.CreateNew below throws if the file exists. If
                                    // deleting fails, the existence check skips the test and the
                                    // result is 0.
                                    File.Delete(strFilepath);
                                }
                                catch (Exception ex)
                                {
                                }
                            }

                            if (!File.Exists(strFilepath))
                            {
                                // The measured span covers opening, writing, flushing and closing
                                // the file, not only the data transfer.
                                TimeStart = DateTime.Now;

                                using (var Filestream = new FileStream(strFilepath, FileMode.CreateNew, FileAccess.Write))
                                {
                                    using (var Writer = new StreamWriter(Filestream, System.Text.Encoding.Default))
                                    {
                                        Writer.Write(DrataTec.My.Resources.Resources.Test1MB.ToString());
                                        Writer.Close();
                                    }

                                    Filestream.Close();
                                }

                                TimeEnd = DateTime.Now;
                                try
                                {
                                    // The test file is removed afterwards; a failed delete is
                                    // ignored and does not affect the returned speed.
                                    File.Delete(strFilepath);
                                }
                                catch (Exception ex)
                                {
                                }
                            }

                            break;
                        }

                    case constants.SpeedtestTyp.OnlineServer:
                        {
                            break;
                        }
                }

                var ts = TimeEnd.Subtract(TimeStart);

                // A zero span, from a skipped test or a write faster than the clock resolution,
                // returns 0 instead of dividing by zero.
                if (ts.TotalMilliseconds != 0)
                {
                    SiSpeed = 1000 / ts.TotalMilliseconds;
                }
                else
                {
                    SiSpeed = 0;
                }

                return SiSpeed;
            }

            catch (Exception ex)
            {
                string argsForMessageBox = "Contoso-Suite";
                ErrorF.Show(constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, argsForMessageBox);
            }
            return 0d;
        }

        /// <summary>
        /// Checks whether the current Windows identity is in the built-in Administrators role. Any
        /// exception while getting the identity or checking the role gives false, and nothing is
        /// reported.
        /// </summary>
        public static bool IsUserAdministrator()
        {
            bool isAdmin;
            WindowsIdentity user = null;
            try
            {
                // get the currently logged in user
                user = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(user);
                isAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (Exception ex)
            {
                isAdmin = false;
            }
            return isAdmin;
        }
    }
}
