using System.Collections.Generic;
using DrataTec.Function;
using IxlaVia.Ansichten;
using IxlaVia.Components;
using IxlaVia.Formulare;

namespace IxlaVia.Function
{
    /// <summary>
    /// Programmweite Werte von IxlaVia (Gegenstück zu DrataTec's Function/MAllgemein.cs). Program.Main
    /// setzt gDWString, gProxy, gstrTempInstaller, gDVD und gfrmStart, bevor das erste Fenster läuft.
    /// </summary>
    internal static partial class mVariablen
    {
        public static string gErrorMessage = "";

        public static frmStart gfrmStart;
        public static DrataTec.Formulare.frmShadows gfrmMainShadow;
        public static FrameInstallLoading gAnsichtMainLoading;
        public static FrameInstallLoading gAnsichtInstallLoading;

        public static Kunde gKunde;
        public static List<Product> gListInstalled;
        public static Access gAccess;

        public static GString gDWString;
        public static Proxy2 gProxy;

        /// <summary>Die Dateien einer DVD liegen neben dem Programm (Update.cCheckDVDInfoFile).</summary>
        public static bool gDVD;
        /// <summary>Im Startfenster gewählt: installiert wird aus dem Ordner gOfflineInstallPath.</summary>
        public static bool gOfflineInstallation;
        public static string gOfflineInstallPath = "";

        /// <summary>Das Startfenster schließt ohne Rückfrage (Abbrechen, oder fertig geprüft).</summary>
        public static bool gForceClose;
        /// <summary>Das Programm endet, statt nach dem Startfenster das Hauptfenster zu öffnen.</summary>
        public static bool gApplicationExit;

        /// <summary>Temporärer Ordner des Installers (endet mit \).</summary>
        public static string gstrTempInstaller = "";
        public static bool gbFullAccessInstallation;
    }
}
