/*
 * Declares the handler signature for download progress events with
 * DownloadClientProgressChangedEventArgs.
 */
using System;

namespace DrataTec.Components
{
    [Serializable()]
    internal delegate void DownloadClientProgressChangedEventHandler(object sender, DownloadClientProgressChangedEventArgs e);
}
