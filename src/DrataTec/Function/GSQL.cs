using System;
using System.Globalization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Constants;

namespace DrataTec.Function
{
	/// <summary>
	/// Field values and numbers for SQL (MAllgemein.dwSQL). A Null field reads as "" or 0.
	/// </summary>
	internal class GSQL
	{
		const string cProjectName = "DrataTec.Function";
		const string cClassName = "GSQL";

		public string glDBValueToString(ADODB.Field objField)
		{
			try
			{
				object objValue = objField.Value;
				if (Information.IsDBNull(objValue) || objValue == null)
					return "";
				return Conversions.ToString(objValue);
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-EVRATIX");
			}
			return "";
		}

		public double glDBValueToNum(ADODB.Field objField)
		{
			try
			{
				object objValue = objField.Value;
				if (Information.IsDBNull(objValue) || objValue == null)
					return 0;
				return Conversions.ToDouble(objValue);
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-EVRATIX");
			}
			return 0;
		}

		// A number typed with a decimal comma, written for SQL with a point; text that is no number gives 0.
		public string glSQLNumber(string strZahl)
		{
			try
			{
				return Conversion.Val(Strings.Replace(strZahl, ",", ".")).ToString(CultureInfo.InvariantCulture);
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-EVRATIX");
			}
			return "0";
		}
	}
}
