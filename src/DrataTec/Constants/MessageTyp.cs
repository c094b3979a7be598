/*
 * Selects where a message goes: console, message box, or debug console.
 */
using System;

namespace DrataTec.Constants
{
    internal enum MessageTyp
    {
        Console = 0,
        MessageBox = 1,
        DebugConsole = 2
    }
}
