using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DrataTec.Constants;

namespace DrataTec.Function
{
	/// <summary>
	/// Measures text for drawing and reads numbers written with either decimal separator.
	/// </summary>
	internal static class Text
	{
		const string cProjectName = "DrataTec.Function";
		const string cClassName = "Text";
		const string cTitle = "MELNOLIO-EVRATIX";

		/// <summary>The size the text takes when drawn in font on g.</summary>
		public static Size MeasureText(Graphics g, string strText, Font font)
		{
			try
			{
				return TextRenderer.MeasureText(g, strText ?? "", font);
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
			}
			return Size.Empty;
		}

		public static void MeasureText(Graphics g, string strText, Font font, out Size size)
		{
			size = MeasureText(g, strText, font);
		}

		/// <summary>
		/// Reads "1.234,5", "1,234.5", "1234,5" and "1234.5" alike: the last of "," and "." is
		/// the decimal separator, the other one groups thousands.
		/// </summary>
		public static double ConvertToDoubleAny(string strText)
		{
			string value = strText.Trim();
			int comma = value.LastIndexOf(',');
			int point = value.LastIndexOf('.');
			if (comma > point)
				value = value.Replace(".", "").Replace(',', '.');
			else
				value = value.Replace(",", "");
			return double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
		}
	}
}
