/*
 * Holds update codes in two forms: UpdateModule is a flag set of powers of two, so OK and
 * UnknownError can be combined with the module bits. UpdateState is a plain sequence of single
 * states from 0 to 10.
 */
using System;

namespace DrataTec.Constants
{
    [Flags()]
    internal enum UpdateModule
    {
        OK = 1,
        TUPDStart = 2,
        TUPDADM = 4,
        TUPDTIF = 8,
        TUPDMOBIL = 16,
        UnknownError = 32,
    }

    /// <summary>
    /// Plain values, not flags: NoInternet = 0 is the default, and OK is 2 here but 1 in
    /// UpdateModule.
    /// </summary>
    internal enum UpdateState
    {       
        NoInternet = 0,
        UnknownError = 1,
        OK = 2,
        NeedUpdateEVRATIX = 3,
        NeedUpdateMOBIL = 4,
        UpdateLocalEVRATIX = 5,
        UpdateLocalMOBIL = 6,
        NoUpdateAvailable = 7,
        Downloading = 8,
        Downloaded = 9,
        ProxyAuthentification = 10
    }
}
