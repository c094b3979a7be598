using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using DrataTec.Constants;

namespace DrataTec.Function
{
	/// <summary>
	/// Reads and writes the values of the registry. x64 chooses the 64-bit view, otherwise the
	/// 32-bit view is used, as a 32-bit program sees it. A value that is missing reads as "".
	/// </summary>
	internal static class Registry
	{
		const string cProjectName = "DrataTec.Function";
		const string cClassName = "Registry";
		const string cTitle = "MELNOLIO-EVRATIX";

		private static RegistryKey OpenBase(RegistryHive hive, bool x64)
		{
			return RegistryKey.OpenBaseKey(hive, x64 ? RegistryView.Registry64 : RegistryView.Registry32);
		}

		public static object GetRegData(RegistryHive hive, string strPath, string strValue, bool x64 = false)
		{
			try
			{
				using (RegistryKey baseKey = OpenBase(hive, x64))
				using (RegistryKey key = baseKey.OpenSubKey(strPath.TrimEnd('\\'), false))
				{
					if (key != null)
					{
						object value = key.GetValue(strValue);
						if (value != null)
							return value;
					}
				}
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
			}
			return "";
		}

		public static bool SetRegData(RegistryHive hive, string strPath, string strValue, object data, bool x64 = false)
		{
			return SetRegData(hive, strPath, strValue, data, RegistryValueKind.String, x64);
		}

		public static bool SetRegData(RegistryHive hive, string strPath, string strValue, object data, RegistryValueKind kind, bool x64 = false)
		{
			try
			{
				using (RegistryKey baseKey = OpenBase(hive, x64))
				using (RegistryKey key = baseKey.CreateSubKey(strPath.TrimEnd('\\')))
				{
					key.SetValue(strValue, kind == RegistryValueKind.String ? Convert.ToString(data) : data, kind);
				}
				return true;
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
			}
			return false;
		}

		public static bool DeleteRegData(RegistryHive hive, string strPath, string strValue, bool x64 = false)
		{
			try
			{
				using (RegistryKey baseKey = OpenBase(hive, x64))
				using (RegistryKey key = baseKey.OpenSubKey(strPath.TrimEnd('\\'), true))
				{
					if (key == null)
						return false;
					key.DeleteValue(strValue, false);
				}
				return true;
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
			}
			return false;
		}

		public static bool RegPathExists(RegistryHive hive, string strPath, bool x64 = false)
		{
			try
			{
				using (RegistryKey baseKey = OpenBase(hive, x64))
				using (RegistryKey key = baseKey.OpenSubKey(strPath.TrimEnd('\\'), false))
				{
					return key != null;
				}
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
			}
			return false;
		}

		/// <summary>Deletes the key with all its subkeys.</summary>
		public static bool DeleteRegPath(RegistryHive hive, string strPath, bool x64 = false)
		{
			try
			{
				using (RegistryKey baseKey = OpenBase(hive, x64))
				{
					baseKey.DeleteSubKeyTree(strPath.TrimEnd('\\'), false);
				}
				return true;
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
			}
			return false;
		}

		/// <summary>
		/// Looks for the value strValueName in strPath and, with AllDirectories, in every key below
		/// it. Keys that cannot be opened are passed over and noted in deniedKeys. Returns the paths
		/// of the keys that hold the value; their data are added to values. key and keys are null
		/// on the first call and carry the search down the tree.
		/// </summary>
		public static List<string> SearchValueForce(RegistryHive hive, RegistryKey key, string strPath, string strValueName, SearchOption option, List<string> keys, List<string> deniedKeys, List<string> values, bool x64 = false)
		{
			if (keys == null)
				keys = new List<string>();
			RegistryKey baseKey = null;
			try
			{
				if (key == null)
				{
					baseKey = OpenBase(hive, x64);
					key = baseKey;
				}
				using (RegistryKey subKey = key.OpenSubKey(strPath, false))
				{
					if (subKey == null)
						return keys;
					object value = subKey.GetValue(strValueName);
					if (value != null)
					{
						keys.Add(subKey.Name);
						if (values != null)
							values.Add(Convert.ToString(value));
					}
					if (option == SearchOption.AllDirectories)
					{
						foreach (string name in subKey.GetSubKeyNames())
						{
							SearchValueForce(hive, subKey, name, strValueName, option, keys, deniedKeys, values, x64);
						}
					}
				}
			}
			catch (System.Security.SecurityException)
			{
				if (deniedKeys != null)
					deniedKeys.Add(key.Name + "\\" + strPath);
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
			}
			finally
			{
				if (baseKey != null)
					baseKey.Dispose();
			}
			return keys;
		}
	}
}
