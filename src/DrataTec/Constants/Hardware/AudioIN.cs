/*
 * Lists the active audio capture devices through the Windows Core Audio COM interfaces. Name and
 * DeviceName run a fresh enumeration on every read. Each asks GetDevices for one property key
 * (device friendly name or interface friendly name) and turns the returned values into strings.
 * GetDevices keeps a single enumerator in the static Enumerator field, created on first use and
 * reused afterwards. Each method reports errors to the debug console and returns null instead of
 * throwing; GetName2 reads sound device captions through WMI instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Constants.Native;
using static DrataTec.Constants.Native.Shell32;
using DrataTec.Function;

namespace DrataTec.Constants.Hardware
{
    class AudioIN
    {

        /// <summary>
        /// Gets an array with the names of the Input AudioDevice.
        /// </summary>
        /// <value>An Collection with the names of the avaiable Input Devices.</value>
        [ReadOnly(true)]
        [Browsable(true)]
        public static List<string> Name
        {
            get
            {
                // Returns null, not an empty list, when no capture device yields a friendly name
                // or the enumeration fails.
                return GetName();
            }
        }

        /// <summary>
        /// Gets an array with the device names of the Input AudioDevice.
        /// </summary>
        /// <value>An Collection with the device names of the avaiable Input Devices.</value>
        [ReadOnly(false)]
        [Browsable(true)]
        public static List<string> DeviceName
        {
            get
            {
                // Same null rule as Name. Values follow enumeration order, so if a device lacks
                // one of the keys, positions here need not line up with Name.
                return GetDeviceName();
            }
        }

        /// <summary>
        /// Gets the names of the Input Mic_Devices.
        /// </summary>
        /// <returns>An Collection with the names of the Mic-Devices.</returns>
        private static List<string> GetName2()
        {
            try
            {
                List<string> list = null;
                // A null result from the WMI query is turned into an exception, which the catch
                // below converts into a null return.
                List<object> oList = Computer.GetManagementValueCollection("WIN32_SoundDevice", "Caption");
                if ((oList != null))
                {
                    list = new List<string>();
                    foreach (var o in oList)
                        list.Add(o.ToString());
                }
                else
                {
                    throw new ArgumentNullException("Name");
                }
                return list;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
            return null;
        }

        /// <summary>
        /// Gets an Collection with the available Audio Devices.
        /// </summary>
        /// <param name="PropKey">The PropertyKey to request.</param>
        /// <returns>A Collection with the avaiable Audio Devices.</returns>
        private static List<object> GetDevices(PropertyKey PropKey)
        {
            try
            {
                IMMDeviceCollection Devices = null;
                IMMDevice Device = null;
                IPropertyStore Store = null;
                PropertyKey Key = new PropertyKey();
                List<object> Values = null;
                // Created once and shared by all later calls, since the field is static.
                if (Enumerator == null)
                    Enumerator = new MMDeviceEnumeratorComObject() as IMMDeviceEnumerator;

                // List all RecordingDevices
                Enumerator.EnumAudioEndpoints(DataFlow.Capture, DeviceState.Active, out Devices);
                // Only endpoints that capture audio and are currently active are enumerated; the
                // others never appear in the result.
                if ((Devices != null))
                {
                    Devices.GetCount(out var iHeight);
                    Values = new List<object>();
                    for (int i = 0; i <= iHeight - 1; i++)
                    {
                        Devices.Item(i, out Device);
                        if ((Device != null))
                        {
                            // Opened read-only; a device without a store aborts the whole call
                            // with null rather than being skipped.
                            Device.OpenPropertyStore(StorageAccessMode.Read, out Store);
                            if ((Store != null))
                            {
                                Store.GetCount(out uint iProps);
                                // m is the last property index. With zero properties, 0 - 1L is -1
                                // and the checked cast to uint throws, so the call ends in the
                                // catch and returns null for all devices.
                                uint m = checked((uint)(iProps - 1L));
                                for (uint iProp = 0; iProp <= m; iProp++)
                                {
                                    Store.GetAt(iProp, out Key);
                                    // A key matches only when both FormatID and PropertyID equal
                                    // the requested key; each match is added, so one device could
                                    // contribute more than one value.
                                    if (Key.FormatID == PropKey.FormatID && Key.PropertyID == PropKey.PropertyID)
                                    {
                                        PropVariant v = new PropVariant();
                                        // GetValue fills v, and its Value is stored as a raw
                                        // object that the callers convert with ToString.
                                        Store.GetValue(ref Key, v);
                                        Values.Add(v.Value);
                                    }
                                }
                            }
                            else
                            {
                                throw new ArgumentNullException("Store");
                            }
                        }
                        else
                        {
                            throw new ArgumentNullException("Device");
                        }
                    }
                }
                else
                {
                    throw new ArgumentNullException("Devices");
                }
                return Values;
            }
            catch (Exception ex)
            {
                // Any COM or overflow error is logged to the debug console, and the method returns
                // null, discarding values already collected.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
            return null;
        }

        /// <summary>
        /// Gets the names of the Input Mic_Devices.
        /// </summary>
        /// <returns>An Collection with the names of the Mic-Devices.</returns>
        private static List<string> GetName()
        {
            try
            {
                List<string> list = null;
                List<object> devices = GetDevices(Shell32.PKEY_Device_FriendlyName);
                // An empty list is treated like null: the exception thrown below is caught and the
                // method returns null.
                if (devices != null && devices.Count > 0)
                {
                    list = new List<string>();
                    int ToCollection = devices.Count - 1;
                    for (int i = 0; i <= ToCollection; i++)
                        list.Add(devices[i].ToString());
                }
                else
                {
                    throw new ArgumentNullException("Device");
                }
                return list;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
            return null;
        }

        /// <summary>
        /// Gets the device names of the Input Mic_Devices.
        /// </summary>
        /// <returns>An Collection with the names of the Mices.</returns>
        private static List<string> GetDeviceName()
        {
            try
            {
                List<string> list = null;
                List<object> devices = GetDevices(Shell32.PKEY_DeviceInterface_FriendlyName);
                // Same empty-or-null rule as GetName, for the interface friendly name key.
                if (devices != null && devices.Count > 0)
                {
                    list = new List<string>();
                    int ToCollection = devices.Count - 1;
                    for (int i = 0; i <= ToCollection; i++)
                        list.Add(devices[i].ToString());
                }
                else
                {
                    throw new ArgumentNullException("Device");
                }
                return list;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
            return null;
        }

        private const string cProjectName = "DrataTec.Constants.Hardware";
        private const string cClassName = "AudioIN";

        /// <summary>
        /// Shared by all calls; no shown code releases or replaces it once it is created.
        /// </summary>
        private static IMMDeviceEnumerator Enumerator;
    }
}
