using System;
using DrataTec.Constants.Native;

namespace DrataTec.Constants
{
    /// <summary>
    /// Carries the pointer data of a WM_POINTER message to the touch handlers.
    /// </summary>
    internal class TouchEventArgs : EventArgs
    {
        public User32.POINTER_INFO PointerInfo { get; private set; }

        public TouchEventArgs(User32.POINTER_INFO PointerInfo)
        {
            this.PointerInfo = PointerInfo;
        }
    }
}
