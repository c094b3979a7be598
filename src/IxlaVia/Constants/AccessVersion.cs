namespace IxlaVia.Constants
{
    /// <summary>
    /// Hauptversion einer Access-Installation. Access2010 ist der Nullwert und damit der
    /// Standard, den Components.Access.MajorVersion als DefaultValue nennt.
    /// </summary>
    public enum AccessVersion
    {
        Access2010 = 0,
        Access2016
    }
}
