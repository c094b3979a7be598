namespace DrataTec.Constants
{
	/// <summary>
	/// The vendor server's product list of each product, by the major version of the installed
	/// program (Update.CheckUpdateProject). EVRATIX 5 and its mobile programs, the viewer and
	/// the TF-Cloud (29) are numbered in a row.
	/// </summary>
	internal static class Version
	{
		public static readonly string[] gconEVRATIXProductListID = { "", "", "", "", "", "25" };
		public static readonly string[] gconSKMOBILProductListID = { "", "", "", "", "", "26" };
		public static readonly string[] gconKBMOBILProductListID = { "", "", "", "", "", "27" };
		public static readonly string[] gconVIEWERProductListID = { "", "", "", "", "", "28" };
	}
}
