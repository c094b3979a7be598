namespace DrataTec.Function
{
	/// <summary>
	/// Reachability of a web address through the proxy settings. The probe itself is
	/// Update.IsInternetSiteAvaiable; this is its name for the API servers.
	/// </summary>
	internal static class Network
	{
		/// <summary>True when a HEAD request to strAddress answers OK.</summary>
		public static bool IsInternetAvailable(Proxy2 Proxy, string strAddress)
		{
			return Update.IsInternetSiteAvaiable(Proxy, strAddress);
		}
	}
}
