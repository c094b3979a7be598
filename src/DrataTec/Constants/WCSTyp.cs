/*
 * Lists eight provider and view choices plus Keine, the last member, at value 8.
 */
namespace DrataTec.Constants
{
    enum WCSTyp
    {
        OpenStreetMap,
        Google,
        Bing,
        GoogleSatellite,
        GoogleHybrid,
        GoogleTerrain,
        BingSatellite,
        BingHybrid,
        Keine,
    }
}
