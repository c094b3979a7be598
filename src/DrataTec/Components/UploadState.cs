/*
 * Declares the handler signature for upload progress events with
 * UploadClientProgressChangedEventArgs.
 */
using System;

namespace DrataTec.Components
{
    [Serializable()]
    internal delegate void UploadClientProgressChangedEventHandler(object sender, UploadClientProgressChangedEventArgs e);
}
