/*
 * Chooses the data source mode for an advanced list, with Default = 2.
 */
namespace DrataTec.Constants
{
    internal enum AdvancedListMode
    {
        ACCESS = 0,
        MSSQL = 1,
        Default = 2,
    }
}
