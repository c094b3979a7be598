// Stand-in for the WibuKey dongle's COM type library (WIBUKEYLib): only the type that
// GFreischaltung casts the COM object to. No dongle or driver is rebuilt: without the real COM
// server the object cannot be created, so the dongle check always refuses.
namespace WIBUKEYLib
{
	internal interface Wibukey
	{
		int FirmCode { get; set; }
		int UserCode { get; set; }
		void Encrypt();
		int LastErrorCode { get; }
		string LastErrorText { get; }
	}
}
