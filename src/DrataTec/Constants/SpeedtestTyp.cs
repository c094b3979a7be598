/*
 * Selects the speed test target: local network or online server.
 */
namespace DrataTec.Constants
{
    internal enum SpeedtestTyp
    {
        Network = 0,
        OnlineServer = 1
    }
}
