/*
 * Gets a single position fix from the platform location service. GetCurrentPosition creates and
 * starts a GeoCoordinateWatcher, then polls on the calling thread for up to 15 seconds. It stops
 * polling when the PositionChanged handler has stored the first location, set the loaded flag and
 * stopped the watcher. The two methods share only the static fields, and each call resets them
 * before it creates a new watcher.
 */
using DrataTec.Constants;
using System;
using System.Device.Location;
using System.Windows.Forms;

namespace DrataTec.Function
{
    internal class GPS
    {
        #region "Deklaration"

        private static DateTime GPSStartedTime;
        private const string cProjectName = "DrataTec.Function";
        private const string cClassName = "GPS";
        private static bool GPSLoaded = false;
        private static GeoCoordinateWatcher GPSWatcher = null;
        private static GeoCoordinate GPSKoordinate = null;

        #endregion "Deklaration"

        #region "Funktionen"

        public static bool GetCurrentPosition(ref double lon, ref double lat)
        {
            try
            {
                // Clearing the flag and the coordinate first keeps a fix from an earlier call from
                // being returned.
                GPSLoaded = false;
                GPSKoordinate = null;
                GPSWatcher = new GeoCoordinateWatcher();
                GPSWatcher.PositionChanged += GPSWatcher_PositionChanged;
                GPSStartedTime = DateTime.Now;
                GPSWatcher.Start();

                while (GPSLoaded == false)
                {
                    if ((DateTime.Now - GPSStartedTime).TotalSeconds > 15) break;
                    // Processes pending window messages while the loop polls the flag, so the form
                    // stays responsive and posted events can run.
                    Application.DoEvents();
                }

                // A timeout without a fix gives 0,0 and false.
                try
                {
                    lon = GPSKoordinate.Longitude;
                    lat = GPSKoordinate.Latitude;
                }
                catch (Exception)
                {
                    lon = 0;
                    lat = 0;
                }

                GPSWatcher.Dispose();
                GPSWatcher = null;

                return GPSLoaded;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "S&K-EVRATIX");
                return false;
            }
        }

        private static void GPSWatcher_PositionChanged(object sender, GeoPositionChangedEventArgs<GeoCoordinate> e)
        {
            try
            {
                GPSKoordinate = e.Position.Location;
                GPSLoaded = true;
                // The watcher is stopped after the first fix, so later updates do not replace the
                // coordinate before the caller reads it.
                GPSWatcher.Stop();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "S&K-EVRATIX");
            }
        }

        #endregion "Funktionen"
    }
}
