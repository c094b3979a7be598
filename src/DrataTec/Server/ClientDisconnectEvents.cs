/*
 * Declares the client disconnect callback, which takes only the sender and its event data.
 */
using System;

namespace DrataTec.Server
{
    [Serializable]
    internal delegate void ClientDisconnectEventHandler(object sender, ClientDisconnectEventArgs e);
}
