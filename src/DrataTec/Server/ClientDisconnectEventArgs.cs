using System;

namespace DrataTec.Server
{
	/// <summary>
	/// Tells the handlers of ClientDisconnected which client (its remote end point) has gone.
	/// </summary>
	internal class ClientDisconnectEventArgs : EventArgs
	{
		public string EndPoint { get; }

		public ClientDisconnectEventArgs(string EndPoint)
		{
			this.EndPoint = EndPoint;
		}
	}
}
