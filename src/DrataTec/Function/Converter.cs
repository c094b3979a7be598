/*
 * Formats a byte count as text in bytes or in binary kilo, mega or giga units, and picks the unit
 * itself when asked for Auto.
 */
using System;
using DrataTec.Constants;

namespace DrataTec.Function
{
	/// <summary>
	/// Writes byte counts for the user: "512 Bytes", "1,50 KB", "12,30 MB", "2,00 GB".
	/// </summary>
	internal static class Converter
	{
		const string cProjectName = "DrataTec.Function";
		const string cClassName = "Converter";
		const string cTitle = "MELNOLIO-EVRATIX";

		/// <summary>Auto takes the largest unit in which the count is at least 1.</summary>
		public static string ConvertBytesToString(ConvertByteTypes typ, long lngBytes)
		{
			try
			{
				if (typ == ConvertByteTypes.Auto)
				{
					// The thresholds are powers of 1024. For example, 1536 selects KiloBytes and
					// then 1536 / 1024 = 1.5, shown with two decimals. A negative count falls
					// through to Bytes.
					if (lngBytes >= 1073741824L)
						typ = ConvertByteTypes.GigaBytes;
					else if (lngBytes >= 1048576L)
						typ = ConvertByteTypes.MegaBytes;
					else if (lngBytes >= 1024L)
						typ = ConvertByteTypes.KiloBytes;
					else
						typ = ConvertByteTypes.Bytes;
				}
				switch (typ)
				{
					case ConvertByteTypes.KiloBytes:
						// N2 uses the current culture's separators, so the result reads "1,50 KB"
						// under a German culture.
						return (lngBytes / 1024.0).ToString("N2") + " KB";
					case ConvertByteTypes.MegaBytes:
						return (lngBytes / 1048576.0).ToString("N2") + " MB";
					case ConvertByteTypes.GigaBytes:
						return (lngBytes / 1073741824.0).ToString("N2") + " GB";
					default:
						return lngBytes.ToString() + " Bytes";
				}
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
			}
			return "";
		}
	}
}
