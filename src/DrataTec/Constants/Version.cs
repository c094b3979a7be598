namespace DrataTec.Constants
{
	/// <summary>
	/// The vendor server's product list ID of each product, indexed by the major file version of
	/// the installed program (Update.CheckUpdateProject); 24 is the 2024 release. Versions
	/// without a list have "".
	/// </summary>
	internal static class Version
	{
		const int cAktMajor = 24;

		public static readonly string[] gconEVRATIXProductListID = ProductListID("1");
		public static readonly string[] gconVIEWERProductListID = ProductListID("2");
		public static readonly string[] gconSKMOBILProductListID = ProductListID("3");
		public static readonly string[] gconKBMOBILProductListID = ProductListID("4");

		private static string[] ProductListID(string strID)
		{
			var lstIDs = new string[cAktMajor + 1];
			for (int i = 0; i < cAktMajor; i++)
				lstIDs[i] = "";
			lstIDs[cAktMajor] = strID;
			return lstIDs;
		}
	}
}
