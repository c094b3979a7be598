/*
 * Declares the handler signature for events carrying AdvancedTrackBarEventArgs.
 */
using System;

namespace DrataTec.Constants
{
    [Serializable]
    internal delegate void AdvancedTrackBarEventHandler(object sender, AdvancedTrackBarEventArgs e);
}
