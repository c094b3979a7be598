/*
 * Imports an IUnknown-based COM interface with three callbacks that receive caller or callee task
 * handles, tick counts and call types. Each returns a raw int to COM.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DrataTec.Components
{
    [ComImport(), Guid("00000016-0000-0000-C000-000000000046"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IOleMessageFilter
    {

        /// <summary>
        /// PreserveSig keeps the raw int return instead of turning failure codes into exceptions;
        /// members must stay in this order because calls use vtable slots.
        /// </summary>
        [PreserveSig]
        int HandleInComingCall(int dwCallType, System.IntPtr hTaskCaller, int dwTickCount,  /* LPINTERFACEINFO */ System.IntPtr lpInterfaceInfo);

        [PreserveSig]
        int RetryRejectedCall(System.IntPtr hTaskCallee, int dwTickCount, int dwRejectType);

        [PreserveSig]
        int MessagePending(System.IntPtr hTaskCallee, int dwTickCount, int dwPendingType);
    }
}
