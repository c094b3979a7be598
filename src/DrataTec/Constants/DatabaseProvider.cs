/*
 * Lists the database providers. MSJETOLEDB4100 and ACE12 reuse values 3 and 4, so they compare
 * equal to OLENET2000 and OLENET2010.
 */
namespace DrataTec.Constants
{
    internal enum DatabaseProvider
    {
        ADODB2000 = 0,
        ADODB2010 = 1,
        MSSQLServer = 2,
        OLENET2000 = 3,
        OLENET2010 = 4,
        OLENET2010Only = 5,
        SQLITE = 6,
        Unknown = 7,
        MSJETOLEDB4100 = OLENET2000,
        ACE12 = OLENET2010,
    }
}
