/*
 * Holds one Microsoft.VisualBasic.Devices.Computer, created on the first read of Computer and
 * reused afterwards; Program also logs Computer.Info.OSFullName from it.
 */
namespace IxlaVia.My
{
    /// <summary>
    /// VB's My.Computer for IxlaVia: frmNotSupported reads Computer.Info.OSFullName.
    /// </summary>
    internal static class MyProject
    {
        private static Microsoft.VisualBasic.Devices.Computer _Computer;

        internal static Microsoft.VisualBasic.Devices.Computer Computer
        {
            get
            {
                if (_Computer is null)
                    _Computer = new Microsoft.VisualBasic.Devices.Computer();
                return _Computer;
            }
        }
    }
}
