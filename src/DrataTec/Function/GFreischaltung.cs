/*
 * Decides whether the running program and its modules may start, by reading a customer number and
 * per-module grant bit masks from a native licence library and optionally checking a hardware
 * dongle and a demo login. GetFreischaltungEintrag loads tf0001.dll once per instance and reads
 * the customer number or a user line. SYS_DarfManDas pads a module number and returns its grant
 * bits. The public checks combine KundennummerZulaessig, the GRANT bits, the dongle check and the
 * demo-login check, and derive a module number from the program file name when none is given. Most
 * methods catch their own exceptions, report them through ErrorF.Show and return false, 0 or an
 * empty string instead of throwing.
 */
using System;
using System.IO;
using System.Management;
using DrataTec.Constants;
using System.Security;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using static DrataTec.Function.GFreischaltung;

namespace DrataTec.Function
{
    /// <summary>
    /// The only instance state is bLoaded. Licence data is read through MAllgemein on every call,
    /// and nothing is cached here.
    /// </summary>
    class GFreischaltung
    {
        /// <summary>
        /// Starts with bLoaded false, so the first GetFreischaltungEintrag call on this instance
        /// loads tf0001.dll before it queries the library.
        /// </summary>
        public GFreischaltung()
        {
            bLoaded = false;
        }
        //---------------------------------------------------------------------------------------
        //returns bool false-> fail/ true-> pass
        //'__27! IsFreischaltung
        //'wir prüfen nur, ob das Modul in der Freischaltung vorhanden ist
        //'Freischalt-Datei wird im Ini-Bereich gelesen der Eintrag Kundennummer
        //'Kundennummer wird nach Demozugriff oder Dongleprüfung abgefragt
        //'Diese Funktion wird fÜr einen unabhängigen Nachweis für den Export benuzt
        //'Evtl. intVorDemoKunde Undokumentierte Vorführversion 23.09.2005 Bei SV 17 im Zugriffsrecht
        //'28.04.2016: Prüfung auf kostenlose Freischaltungen um Abfrage der Anwenderzeilen ergänzt

        private bool bLoaded;
        /// <summary>
        /// Passed to ErrorF.Show together with the caller name from GetCalledMethod, so each error
        /// report names this namespace and class.
        /// </summary>
        const string cProjectName = "DrataTec.Function";
        const string cClassName = "GFreischaltung";
        /// <summary>
        /// Caption of the three demo-login message boxes shown by DemoGeladen.
        /// </summary>
        const string conTextDemoversion = "Demoversion";

        //Einträge aus der TiffKunde.lic, demo.lic oder lizenz.lic holen/rausfinden
        //1 Kundnennummer
        //2 Anwenderzeile 1
        //3 Anwenderzeile 2
        public enum GFreischaltung_Konstanten
        {
            /// <summary>
            /// Values 0 to 2 are passed unchanged as the selector to SKTF0001_QueryAnw in
            /// GetFreischaltungEintrag. Any other selector makes that method return an empty string
            /// without calling the library.
            /// </summary>
            gConFreiKundennummer = 0,
            gConFreiAnwenderZeile1 = 1,
            gConFreiAnwenderZeile2 = 2,


            //Wird im Eintrag Kundennummer die Vorführversionsnummer 555 eingetragen, dann
            //werden alle Lizenzprüfungen übersprungen
            gConKundeVorfuehrversion = 555,
        }

        //Prüfung der Bearbeiterrechte aus der TiffKunde.lic, demo.lic oder lizenz.lic
        //Configuration / GRANT_Konstanten

        //Freischaltung öffnet aus der Freischalt-Datei im Abschnitt Berechtigung/wie oben angegeben die Bearbeitersysteme für User
        public enum Demoversion_Konstanten
        {
            gconKeineBerechtigung = 0,
            gconKeineDemoversion = -1,
            gconDemoKeineKorrekteAnmeldung = 1,
            gconDemoversion = 2
        }

        /// <summary>
        /// Bit flags inside the int that SYS_DarfManDas returns; callers test each one with a
        /// bitwise AND, so a mask of 7 means START, NODEMO and NODONGLE together. START must be set
        /// to run at all, NODONGLE skips the dongle check, NODEMO skips the demo-login check, a
        /// missing WRITE marks information-only use and NETWORK is read by MehrfachLizenzPruefung.
        /// </summary>
        public enum GRANT_Konstanten
        {
            GRANT_START = 1,
            GRANT_NODEMO = 2,
            GRANT_NODONGLE = 4,
            GRANT_WRITE = 8,
            GRANT_NETWORK = 16
        }

        /// <summary>
        /// Upper-case program file names that ModulnrVonBearbeiterSystem matches against the
        /// upper-cased file name of the calling program. A name with an underscore suffix is cut
        /// back to the part before the underscore plus .MDB before the match.
        /// </summary>
        private struct Prog_MDB
        {
            public const string NameABS = "ABS32.MDB";
            public const string NameASCEXP = "ASCEXP32.MDB";
            public const string NameASCIMP = "ASCIMP32.MDB";
            public const string NameBAMA = "BAMA32.MDB";
            public const string NameDKVR = "DKVR32.MDB";
            public const string NameGRUNDIS = "GRUND32.MDB";
            public const string NameISYBAU = "ISYPRG32.MDB";
             public const string NameKABE = "KABE32.MDB";
            public const string NameKADI = "KADI32.MDB";
            public const string NameKANI = "KANI32.MDB";
            public const string NameKANU = "KANU32.MDB";
            public const string NameKASA = "KASA32.MDB";
            public const string NameKATO = "KATO32.MDB";
            public const string NameKAVE = "KAVE32.MDB";
            public const string NameKBEW = "KBEW32.MDB";
            public const string NameKLUG = "KLUG32.MDB";
            public const string NameKVEM = "KVEM32.MDB";
            public const string NameVERWALT = "VERW32.MDB";
            public const string NameWALIS = "WALIS32.MDB";
            public const string NameGALIS = "GALIS32.MDB";
            public const string NameTOURBACK = "TOURB32.MDB";
            public const string NameAUSKUNFT = "AUSK32.MDB";
            public const string NameIMPORT = "TRANSIMP.MDB";
            public const string NameEXPORT = "TRANSEXP.MDB";

        }

        /// <summary>
        /// Module numbers of the editor systems as five-digit strings. They are passed to
        /// SYS_DarfManDas and used as case labels in KeineBerechtigung and
        /// ModulnrVonBearbeiterSystem, so they must stay compile-time constants.
        /// </summary>
        public struct Bearb_Konstanten
        {
            public const string Bearb_ABS = "00509";
            /// <summary>
            /// Reuses the BAMV module number, so both names give the same string "00307".
            /// </summary>
            public const string Bearb_BAMA = Modul_Konstanten.Modul_BAMV;
            public const string Bearb_BIS = "00480";
            public const string Bearb_DKVR = "00305";
            public const string Bearb_FERNLIS = "00460";
            public const string Bearb_GALIS = "00420";
            public const string Bearb_GEWIS = "00440";
            public const string Bearb_GRIS = "00490";
            public const string Bearb_GRUND = "00700";
            public const string Bearb_KABE = "00220";
            public const string Bearb_KADI = "00240";
            public const string Bearb_KAIN = "00301";
            public const string Bearb_KANI = "00038";
            /// <summary>
            /// Also the default result of ModulnrVonBearbeiterSystem for unknown or too-short
            /// program paths, and the same string as Modul_Auskunft.
            /// </summary>
            public const string Bearb_KANU = "00001";
            public const string Bearb_KASA = "00081";
            public const string Bearb_KATO = "00082";
            public const string Bearb_KAVE = "00231";
            public const string Bearb_KBEW = "00080";
            public const string Bearb_KLUG = "00250";
            public const string Bearb_KVEM = "00087";
            public const string Bearb_KOSIS = "00410";
            public const string Bearb_STROMLIS = "00470";
            public const string Bearb_TELIS = "00450";
            public const string Bearb_WALIS = "00400";
        }

        /// <summary>
        /// Module numbers for add-on modules and interfaces. Not all of them have five characters;
        /// SYS_DarfManDas left-pads shorter ones with zeros before the query.
        /// </summary>
        public struct Modul_Konstanten
        {
            public const string Modul_SYSTEM = "00034";
            public const string Modul_KPROJEKT = "00031";
            public const string Modul_GBS = "00500";
            public const string Modul_PLAN = "00503";
            public const string Modul_KDRU = "00003";
            public const string Modul_KREP = "00018";
            public const string Modul_KSTA = "00019";
            public const string Modul_DOKU = "00601";
            public const string Modul_BERI = "00023";
            public const string Modul_BGRA = "00042";
            public const string Modul_BILD = "00600";
            public const string Modul_TOUR = "00088";
            public const string Modul_LSCH = "00024";
            public const string Modul_BAMV = "00307";
            public const string Modul_ABK = "00306";
            public const string Modul_KSAN = "00083";
            public const string Modul_KOST = "00300";
            public const string Modul_KADINetz = "00241";
            public const string Modul_KLUGTour = "00251";
            public const string Modul_KLUGGeb = "00252";
            public const string Modul_WALISVerb = "00401";
            public const string Modul_KAPI = "00260";
            public const string Modul_MEER = "00270";
            public const string Modul_KOWA = "00280";
            public const string Modul_SCHACHT = "00530";
            public const string Modul_LDXF = "00026";
            public const string Modul_Hydraulik = "00039";
            public const string Modul_STRANGNUM = "00064";
            public const string Modul_KFÜLL = "00035";
            public const string Modul_HUSKY = "00921";
            public const string Modul_MOBIL = "00923";
            public const string Modul_KBMOBIL = "00924";
            /// <summary>
            /// Same value as Bearb_KANU, so a switch on the number can hold only one of them;
            /// KeineBerechtigung uses the Bearb_KANU text for 00001.
            /// </summary>
            public const string Modul_Auskunft = "00001";
            /// <summary>
            /// Given by ModulnrVonBearbeiterSystem for the import and export programs. Its numeric
            /// value is 0, so tfBerechtigungFuerModul treats it like a missing number and derives
            /// one from the path again.
            /// </summary>
            public const string Modul_General = "00000";
            public const string Modul_TF_MUELLER = "00012";
            public const string Modul_TF_IBAK = "00013";
            public const string Modul_TF_RAUSCH = "00014";
            public const string Modul_TF_EAB = "00047";
            public const string Modul_TF_SICAD = "00062";
            public const string Modul_TF_DICHT = "00084";
            public const string Modul_TG_TORA = "00501";
            public const string Modul_TG_TODI = "00502";
            public const string Modul_TG_ALK = "00504"; //ALKIS bei TODIS und TORIS
            public const string Modul_TG_ATKIS = "00505"; //ATKIS bei TODIS und TORIS
            public const string Modul_TH_FLUT = "00009"; //Evratix->HYSTEM->Fluthauff
            public const string Modul_TH_HYSTEM = "00010";
            public const string Modul_TH_REHM = "00011";
            public const string Modul_TH_MOUSE = "00053";
            public const string Modul_TH_KANALPLUS = "00054";
            public const string Modul_TH_GVM = "00056";
            public const string Modul_TH_DYNA = "00091";
            public const string Modul_A_FLUT = "00025"; //Evratix für Alkis->HYSTEM->Fluthauff
            public const string Modul_A_HYSTEM = "00028";
            public const string Modul_A_REHM = "00029";
            public const string Modul_A_MOUSE = "00052";
            public const string Modul_A_KANALPLUS = "00055";
            public const string Modul_A_GVM = "00057";
            public const string Modul_A_DYNA = "00090";
            public const string Modul_TK_DXF = "00005";
            public const string Modul_TK_ASCII = "00006";
            public const string Modul_TK_PRAXL = "00043";
            public const string Modul_TK_RP = "00044";
            public const string Modul_TK_POEPPING = "00045";
            public const string Modul_TS_KOST = "00016"; //Evratix->Schätzung (Model-Revision)
            public const string Modul_TS_WERTREHM = "00017";
            /// <summary>
            /// Shares "00232" with Modul_TS_WERTPECHER. KeineBerechtigung shows TS-WERT/PECHER for
            /// that number.
            /// </summary>
            public const string Modul_TS_WERTABAKUS = "00232";
            public const string Modul_TS_WERTPECHER = "00232";
            public const string Modul_TS_VERM03 = "00233";
            public const string Modul_TS_CITYSOFT = "00333";
            public const string Modul_TS_ASCII = "00048";
            public const string Modul_TS_ISYBAU = "00061";
            public const string Modul_TF_M150 = "00069";
            public const string Modul_DWALB = "00560";
            public const string Modul_DWALBImp = "00561";
            public const string Modul_TSInterlisWasser = "00071";
            public const string Modul_E_VSA_DSS_Mini = "00170";
            public const string Modul_I_VSA_DSS_Mini = "00171";
            public const string Modul_E_VSA_DSS_Mini_XLS_M = "00172";
            public const string Modul_I_VSA_DSS_Mini_XLS_M = "00173";
            public const string Modul_E_VSA_DSS_Mini_XLS_E = "00174";
            public const string Modul_I_VSA_DSS_Mini_XLS_E = "00175";
            public const string Modul_E_VSA_DSS_Mini_XTF = "00176";
            public const string Modul_I_VSA_DSS_Mini_XTF = "00177";
            public const string Modul_E_VSA_DSS_Mini_Plus = "00178";
            public const string Modul_I_VSA_DSS_Mini_Plus = "00179";
            public const string Modul_E_VSA_DSS_Mini_Plus_XLS_M = "00180";
            public const string Modul_I_VSA_DSS_Mini_Plus_XLS_M = "00181";
            public const string Modul_E_VSA_DSS_Mini_Plus_XLS_E = "00182";
            public const string Modul_I_VSA_DSS_Mini_Plus_XLS_E = "00183";
            public const string Modul_E_VSA_DSS_Mini_Plus_XTF = "00184";
            public const string Modul_I_VSA_DSS_Mini_Plus_XTF = "00185";
            public const string Modul_E_VSA_KEK = "00186";
            public const string Modul_I_VSA_KEK = "00187";
            public const string Modul_E_VSA_KEK_XLS_M = "00188";
            public const string Modul_I_VSA_KEK_XLS_M = "00189";
            public const string Modul_E_VSA_KEK_XLS_E = "00190";
            public const string Modul_I_VSA_KEK_XLS_E = "00191";
            public const string Modul_E_VSA_KEK_XTF = "00192";
            public const string Modul_I_VSA_KEK_XTF = "00193";
            public const string Modul_E_VSA_ALR = "00194";
            public const string Modul_I_VSA_ALR = "00195";
            public const string Modul_E_VSA_ALR_XLS_M = "00196";
            public const string Modul_I_VSA_ALR_XLS_M = "00197";
            public const string Modul_E_VSA_ALR_XLS_E = "00198";
            public const string Modul_I_VSA_ALR_XLS_E = "00199";
            public const string Modul_E_VSA_ALR_XTF = "00201";
            public const string Modul_I_VSA_ALR_XTF = "00202";
            public const string Modul_E_VSA_Massnahmen = "00203";
            public const string Modul_I_VSA_Massnahmen = "00204";
            public const string Modul_E_VSA_Massnahmen_XLS_M = "00205";
            public const string Modul_I_VSA_Massnahmen_XLS_M = "00206";
            public const string Modul_E_VSA_Massnahmen_XLS_E = "00207";
            public const string Modul_I_VSA_Massnahmen_XLS_E = "00208";
            public const string Modul_E_VSA_Massnahmen_XTF = "00209";
            public const string Modul_I_VSA_Massnahmen_XTF = "00211";
            public const string Modul_OBRODEX_TF_CLOUD_SERVER = "00603";
            /// <summary>
            /// Shorter than five characters, so SYS_DarfManDas queries it as "00604".
            /// </summary>
            public const string Modul_OBRODEX_TF_CLOUD_CLIENT = "604";
            public const string Modul_ABS_Fach_Baum = "951";
            public const string Modul_ABS_Fach_Lampe = "952";
            public const string Modul_ABS_Fach_Gruen = "953";
            public const string Modul_ABS_Fach_Spiel = "954";
            public const string Modul_ABS_Fach_Strassen = "955";
            public const string Modul_ABS_Fach_Friedhof = "956";
            public const string Modul_DW_LSCHN = "074";
            public const string Modul_DW_Symbol = "517";
            public const string Modul_ABS_Fach_GBM = "940";
            public const string Modul_ABS_Fach_A_BERI = "960";
        }

        /// <summary>
        /// Reads the customer number, derives the dongle user code from it and asks the WIBUKEYLib
        /// COM object to run Encrypt with firm code 249. The result is true only when the object
        /// then reports LastErrorCode 0. boolAnzeigen controls whether library errors appear in
        /// message boxes. Any exception, including a failed user-code conversion, is reported and
        /// gives false.
        /// </summary>
        private  bool CheckWibuBox(bool boolAnzeigen)
        {
            bool functionReturnValue = false;
            WIBUKEYLib.Wibukey WibuKey = null;
            string strKunde;
            int intFirmCode;
            int intUserCode;

            bool functionReturnValueRet = default;
            try
            {

                functionReturnValue = false;
                WibuKey = null;
                strKunde = GetFreischaltungEintrag((int)GFreischaltung_Konstanten.gConFreiKundennummer);
                intFirmCode = 249;
                // The user code is 1000 plus twice the numeric customer number. Customer "123"
                // gives 1000 + 246 = 1246, and an empty or non-numeric number gives Val 0 and so
                // 1000. The checked cast throws OverflowException if the result leaves int range,
                // and that exception lands in the outer catch.
                intUserCode = checked((int)Math.Round(1000d + 2 * Conversion.Val(strKunde)));
                functionReturnValue = false;
                try
                {
                    // Creates the dongle COM object by its class id. If this fails, the error is
                    // only shown when requested, and WibuKey stays null.
                    WibuKey = (WIBUKEYLib.Wibukey)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00010000-0000-1011-8002-0000C06B5161")));

                }
                catch (Exception exc)
                {
                    ProjectData.SetProjectError(exc);
                    if (boolAnzeigen)
                        Interaction.MsgBox("WibuKeyLib.Dll access error", MsgBoxStyle.OkCancel | MsgBoxStyle.Critical | MsgBoxStyle.Question, "MELNOLIO-EVRATIX");
                    ProjectData.ClearProjectError();
                }

                // If the creation above failed, setting FirmCode on the null reference throws and
                // the outer catch returns false. A missing COM object therefore never counts as a
                // present dongle.
                var withBlock = WibuKey;
                withBlock.FirmCode = 249;
                withBlock.UserCode = intUserCode;
                withBlock.Encrypt();
                // A non-zero LastErrorCode after Encrypt leaves the result false. Its text is
                // shown only when boolAnzeigen is set.
                if (WibuKey.LastErrorCode != 0)
                {
                    if (boolAnzeigen)
                        Interaction.MsgBox(WibuKey.LastErrorText, MsgBoxStyle.OkCancel | MsgBoxStyle.Critical | MsgBoxStyle.Question, "MELNOLIO-EVRATIX");
                }
                else
                {
                    functionReturnValue = true;
                }

                // 
                // Keine Fehler!
                // 
                functionReturnValueRet = functionReturnValue;
            }
            catch (Exception exc)
            {
                // SetProjectError and ClearProjectError copy the caught exception into the Visual
                // Basic Err object and then clear it, so Err is left empty when the method
                // returns.
                ProjectData.SetProjectError(exc);
                var e = exc;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), e, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();

                // 
                // Im Fehlerfall...
                // 
                functionReturnValueRet = false;
            }

            return functionReturnValueRet;
        }

        /// <summary>
        /// Looks for the dongle driver file first and only then runs CheckWibuBox, so the COM
        /// object is never created on a machine without WKWin32.dll in the system folder. The
        /// missing-driver message is shown even when boolAnzeigen is false. Exceptions go to the
        /// debug console and give false.
        /// </summary>
        private  bool DongleVorhanden(bool boolAnzeigen)
        {
            bool functionReturnValue = false;
            bool functionReturnValueRet = default;

            try
            {
                functionReturnValue = false;
                if (CheckWibuTreiber() == true)
                {
                    functionReturnValue = CheckWibuBox(boolAnzeigen);
                }
                else
                {
                    functionReturnValue = false;
                    Interaction.MsgBox("Der WibuKey-Treiber ist auf diesem Rechner nicht installiert!" + "\r\n" + "Überprüfung des Dongles nicht möglich." + "\r\n\r\n" + "Bitte installieren Sie den WibuKey-Treiber!", MsgBoxStyle.Exclamation, "Dongle prüfen");
                }

                // 
                // Keine Fehler!
                // 
                functionReturnValueRet = functionReturnValue;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                var e = exc;

                // Reported to the debug console only, so the user sees no message for an exception
                // here.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), e, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();

                // 
                // Im Fehlerfall...
                // 
                functionReturnValueRet = false;
            }

            return functionReturnValueRet;
        }

        //Kundennummer auswerten
        //Meldung für kein Modul
        private void KeineBerechtigung(string strModulNr, string strUser = null)
        {
            // Builds and shows the message for a module the licence does not open. Editor-system
            // numbers replace the "Das Modul " prefix with their own phrase, other known module
            // numbers append their name to it, and unknown numbers get "Dieses Modul". For
            // example, "00003" gives "Das Modul BERICHTE ist nicht vorhanden.".
            try
            {
                string strMsg = string.Empty; ;
                string strProgramm = string.Empty;
                strMsg = "Das Modul ";
                // A null module number is matched as an empty string and so falls through to the
                // default text.
                switch (strModulNr ?? "")
                {
                    case Bearb_Konstanten.Bearb_KANU:
                        {
                            strMsg = "Das Bearbeitersystem Zustand/Dichtheitsprüfung";
                            break;
                        }

                    case Bearb_Konstanten.Bearb_KATO:
                        {
                            strMsg = "Das Bearbeitersystem Tourenplanung";
                            break;
                        }

                    case Bearb_Konstanten.Bearb_KANI:
                        {
                            strMsg = "Das Bearbeitersystem Hydraulik";
                            break;
                        }

                    case Bearb_Konstanten.Bearb_KABE:
                        {
                            strMsg = "Das Bearbeitersystem Betrieb/Wartung";
                            break;
                        }

                    case Bearb_Konstanten.Bearb_KAVE:
                        {
                            strMsg = "Das Bearbeitersystem Vermögen";
                            break;
                        }

                    case Bearb_Konstanten.Bearb_KBEW:
                        {
                            strMsg = "Das Bearbeitersystem Bewertung";
                            break;
                        }

                    case Bearb_Konstanten.Bearb_KADI:
                        {
                            strMsg = "Das Bearbeitersystem Indirekteinleiter";
                            break;
                        }

                    case Bearb_Konstanten.Bearb_KLUG:
                        {
                            strMsg = "Das Bearbeitersystem KLUG";
                            break;
                        }

                    case Bearb_Konstanten.Bearb_WALIS:
                        {
                            strMsg = "Das Bearbeitersystem WALIS";
                            break;
                        }

                    case Bearb_Konstanten.Bearb_GALIS:
                        {
                            strMsg = "Das Bearbeitersystem GALIS";
                            break;
                        }

                    case Bearb_Konstanten.Bearb_KASA:
                        {
                            strMsg = "Das Bearbeitersystem Sanierung";
                            break;
                        }

                    case Bearb_Konstanten.Bearb_KVEM:
                        {
                            strMsg = "Das Bearbeitersystem Vermessung";
                            break;
                        }

                    case Bearb_Konstanten.Bearb_DKVR:
                        {
                            strMsg = "Das Bearbeitersystem DKVR";
                            break;
                        }

                    // This case replaces the whole prefix, so the message reads "Klassifizierung
                    // ist nicht vorhanden.".
                    case Bearb_Konstanten.Bearb_KAIN:
                        {
                            strMsg = "Klassifizierung";
                            break;
                        }

                    case Modul_Konstanten.Modul_KDRU:
                        {
                            strMsg = strMsg + "BERICHTE";
                            break;
                        }

                    case Modul_Konstanten.Modul_LSCH:
                        {
                            strMsg = strMsg + "LÄNGSSCHNITT";
                            break;
                        }

                    case Modul_Konstanten.Modul_BGRA:
                        {
                            strMsg = strMsg + "BERICHTSGRAFIK";
                            break;
                        }

                    case Modul_Konstanten.Modul_BERI:
                        {
                            strMsg = strMsg + "SCHADENSBERICHTE";
                            break;
                        }

                    case Modul_Konstanten.Modul_BILD:
                        {
                            strMsg = strMsg + "BILDSTEUERUNG";
                            break;
                        }

                    case Modul_Konstanten.Modul_KSTA:
                        {
                            strMsg = strMsg + "STATISTIK";
                            break;
                        }

                    case Modul_Konstanten.Modul_KREP:
                        {
                            strMsg = strMsg + "ABFRAGEN";
                            break;
                        }

                    case Modul_Konstanten.Modul_LDXF:
                        {
                            strMsg = strMsg + "DXF-Lagepläne";
                            break;
                        }

                    case Modul_Konstanten.Modul_TS_WERTABAKUS:
                        {
                            strMsg = strMsg + "TS-WERT/PECHER";
                            break;
                        }

                    case Modul_Konstanten.Modul_TS_VERM03:
                        {
                            strMsg = strMsg + "TS-VERM03";
                            break;
                        }

                    case Modul_Konstanten.Modul_TS_WERTREHM:
                        {
                            strMsg = strMsg + "TS-WERT/REHM";
                            break;
                        }

                    case Modul_Konstanten.Modul_TS_CITYSOFT:
                        {
                            strMsg = strMsg + "TS-CITYsoft";
                            break;
                        }

                    case Modul_Konstanten.Modul_DOKU:
                        {
                            strMsg = strMsg + "DOKUMENTENVERWALTUNG";
                            break;
                        }

                    case Modul_Konstanten.Modul_PLAN:
                        {
                            strMsg = strMsg + "PLAN";
                            break;
                        }

                    case Modul_Konstanten.Modul_KPROJEKT:
                        {
                            strMsg = strMsg + "TEILPROJEKTVERWALTUNG";
                            break;
                        }

                    case Modul_Konstanten.Modul_SYSTEM:
                        {
                            strMsg = strMsg + "SYSTEMVERWALTUNG";
                            break;
                        }

                    case Modul_Konstanten.Modul_GBS:
                        {
                            strMsg = strMsg + "MELNOLIO-GBS";
                            break;
                        }

                    case Modul_Konstanten.Modul_KSAN:
                        {
                            strMsg = strMsg + "Sanierungskonzepte";
                            break;
                        }

                    case Modul_Konstanten.Modul_KOST:
                        {
                            strMsg = strMsg + "Kostenschätzung";
                            break;
                        }

                    case Modul_Konstanten.Modul_KADINetz:
                        {
                            strMsg = strMsg + "KADI-Netzverfolgung";
                            break;
                        }

                    case Modul_Konstanten.Modul_Hydraulik:
                        {
                            strMsg = strMsg + "MELNOLIO-HYDSUM";
                            break;
                        }

                    case Modul_Konstanten.Modul_STRANGNUM:
                        {
                            strMsg = strMsg + "MELNOLIO-STRANGNUM";
                            break;
                        }

                    case Modul_Konstanten.Modul_MOBIL:
                        {
                            strMsg = strMsg + "MELNOLIO-MOBIL";
                            break;
                        }

                    case Modul_Konstanten.Modul_KBMOBIL:
                        {
                            strMsg = strMsg + "KB-MOBIL";
                            break;
                        }

                    // The two EDBS interfaces replace the prefix the same way the editor systems
                    // do.
                    case Modul_Konstanten.Modul_TG_ALK:
                        {
                            strMsg = "Die EDBS-Schnittstelle TG-ALK";
                            break;
                        }

                    case Modul_Konstanten.Modul_TG_ATKIS:
                        {
                            strMsg = "Die EDBS-Schnittstelle TG-ATKIS";
                            break;
                        }
                    default:
                        {
                            strMsg = "Dieses Modul";
                            break;
                        }
                }

                strMsg = strMsg + " ist nicht vorhanden.";
                // The hint about enabling the module through the access-rights program is added
                // only when the licence directory exists on the data drive.
                // FreiVerzeichnisVorhanden writes that directory path into strProgramm.
                if (FreiVerzeichnisVorhanden(ref strProgramm))
                {
                    strMsg = strMsg + "\r\n\r\nPrüfen Sie bitte, ob das Modul in der benutzerdefinierten" + "\r\n" + "Freischaltungsdatei ";
                    // CompareString treats null as "", so an omitted user gives the directory text
                    // instead of a per-user .OBRODEX file name.
                    if (Operators.CompareString(strUser, "", false) == 0)
                        strMsg = strMsg + "im Verzeichnis " + strProgramm + " über" + "\r\n" + "das Programm Zugriffsrechte freigeschaltet werden muss.";
                    else
                    {
                        // With user "abc" and the directory on drive D, this names the file
                        // D:\EVRATIX\FREI\abc.OBRODEX.
                        strMsg = strMsg + strProgramm + @"\" + strUser + ".OBRODEX über" + "\r\n" + "das Programm Zugriffsrechte freigeschaltet werden muss.";
                    }

                    strMsg = strMsg + "\r\n" + "\r\n" + mInfoAdresse.BitteWendenSieSichAn("Falls sich das Modul nicht freischalten lässt, wenden Sie" + "\r\n" + "sich bitte an:") + "\r\n" + "\r\noder Ihren Vertriebspartner für MELNOLIO-EVRATIX.";
                }
                else
                {
                    strMsg = strMsg + "\r\n" + "\r\n" + mInfoAdresse.BitteWendenSieSichAn() + "\r\n" + "\r\noder Ihren Vertriebspartner für MELNOLIO-EVRATIX.";
                }

                Interaction.MsgBox(strMsg, MsgBoxStyle.Information, "MELNOLIO-EVRATIX");
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                var e = exc;

                // Errors while building the text go only to the debug console, so the user then
                // sees no message at all.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), e, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        //Prüft ob ein Modul in der Freischaltung angelegt ist
        private bool DemoGeladen(int hwndAccessApp, string strUser, bool boolVorfuehrversion = false)
        {
            // Returns true only if the project name is DEMO or empty, the user is DEMO and the
            // password is DEMO. boolVorfuehrversion set to true passes each of the three tests.
            // Each failing case beeps, shows a message naming the failed condition and returns
            // false. Project and user are trimmed and upper-cased, but the password is only
            // upper-cased, so " demo" fails.
            string strMsg;
            bool functionReturnValue = false;
            string strKunde;

            bool functionReturnValueRet = default;
            try
            {
                strMsg = "";
                functionReturnValue = true;
                strKunde = "";
                //Wenn Projekt = "DEMO" oder Kunde = "555" or Freischaltung leer
                strKunde = MRetrieveParams.ProjektName(hwndAccessApp);
                // Uses the non-short-circuit operator, so all three comparisons run. An empty
                // project name is accepted like DEMO, while any other name fails at once with the
                // DEMO-project message.
                if (Operators.CompareString(Strings.UCase(Strings.Trim(strKunde)), "DEMO", false) == 0 | boolVorfuehrversion | Operators.CompareString(strKunde, "", false) == 0)
                {
                    // 'Projekt = Demo  oder strkunde = "555" oder könnte auch eine leere
                    if (Operators.CompareString(Strings.UCase(Strings.Trim(strUser)), "DEMO", false) == 0 | boolVorfuehrversion)
                    {
                        // strKunde is reused here to hold the password read for the same window
                        // handle.
                        strKunde = MRetrieveParams.GetPassword(hwndAccessApp);
                        if (Operators.CompareString(Strings.UCase(strKunde), "DEMO", false) == 0 | boolVorfuehrversion)
                        {
                            // 'Projekt="DEMO" und Kunde = DEMO
                            // 'alles ok
                        }
                        else
                        {
                            // 'projekt= Demo und Kunde = DEMO und user= demo; aber PW nicht demo
                            functionReturnValue = false;
                            Interaction.Beep();
                            strMsg = "Die DEMO-Version kann nur mit dem Benutzer-Passwort DEMO arbeiten!" + "\r";
                            strMsg += "Programm wird beendet!";
                            Interaction.MsgBox(strMsg, MsgBoxStyle.Information, conTextDemoversion);
                        }
                    }
                    else
                    {
                        //Projekt= Demo aber Benutzer nicht 
                        functionReturnValue = false;
                        Interaction.Beep();
                        strMsg = "Die DEMO-Version kann nur mit dem DEMO-Benutzer arbeiten!" + "\r";
                        strMsg += "Programm wird beendet!";
                        Interaction.MsgBox(strMsg, MsgBoxStyle.Information, conTextDemoversion);
                    }
                }
                else
                {
                    // 'Prüfung wenn in der Freischaltung Kunde nicht neu angelegt ist und Projekt ungleich "DEMO" ist
                    functionReturnValue = false;
                    Interaction.Beep();
                    strMsg = "Die DEMO-Version kann nur mit dem DEMO-Projekt arbeiten!" + "\r";
                    strMsg += "Programm wird beendet!";
                    Interaction.MsgBox(strMsg, MsgBoxStyle.Information, conTextDemoversion);
                }

                // 
                // Keine Fehler!
                // 
                functionReturnValueRet = functionReturnValue;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                var e = exc;

                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), e, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();

                // 
                // Im Fehlerfall...
                // 
                functionReturnValueRet = false;
            }

            return functionReturnValueRet;
        }
        //alte SYS_AbfrageEintrag
        //Datei muss im Verzeichnis EVRATIX\FREI sein. Für die Prüfung
        //ist kein DLL notwendig
        private bool FreiVerzeichnisVorhanden(ref string strFreiVerz)
        {
            // Writes the directory path into strFreiVerz before testing it, so the caller gets the
            // path even when the method returns false. The result is true only when
            // Directory.Exists finds the directory.
            bool functionReturnValue = false;
            bool functionReturnValueRet = default;

            try
            {
                functionReturnValue = false;
                // The directory lies on the data drive letter from dwRP: with drive "D" this gives
                // "D:\EVRATIX\FREI".
                strFreiVerz = MAllgemein.dwRP.tfDatenLaufwerk + @":\EVRATIX\FREI";
                if (System.IO.Directory.Exists(strFreiVerz)) // Verzeichnis vorhanden
                    functionReturnValue = true;

                // 
                // Keine Fehler!
                // 
                functionReturnValueRet = functionReturnValue;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                var e = exc;

                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), e, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();

                // 
                // Im Fehlerfall...
                // 
                functionReturnValueRet = false;
            }

            return functionReturnValueRet;
        }

        /// <summary>
        /// Runs the same COM Encrypt sequence as CheckWibuBox, but with firm and user codes from
        /// the caller and with library errors always shown. As there, a failed object creation
        /// leaves WibuKey null, and the next property set sends control to the outer catch, which
        /// returns false.
        /// </summary>
        private bool Encrypt_Wibu(int FirmCode, int UserCode)
        {
            bool functionReturnValue = false;
            WIBUKEYLib.Wibukey WibuKey = null;
            
            bool functionReturnValueRet = default;

            try
            {
                WibuKey = null;

                functionReturnValue = false;
                try
                {
                    WibuKey = (WIBUKEYLib.Wibukey)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00010000-0000-1011-8002-0000C06B5161")));
                }
                catch (Exception exc)
                {
                    ProjectData.SetProjectError(exc);
                    Interaction.MsgBox("WibuKeyLib.Dll access error", MsgBoxStyle.OkCancel | MsgBoxStyle.Critical | MsgBoxStyle.Question, "MELNOLIO-EVRATIX");//MB_OKCANCEL     MB_ICONSTOP    MB_ICONQUESTION
                    ProjectData.ClearProjectError();
                }

                var withBlock = WibuKey;
                withBlock.FirmCode = FirmCode;
                withBlock.UserCode = UserCode;
                withBlock.Encrypt();
                if (WibuKey.LastErrorCode != 0)
                    Interaction.MsgBox(WibuKey.LastErrorText, MsgBoxStyle.OkCancel | MsgBoxStyle.Critical | MsgBoxStyle.Question, "MELNOLIO-EVRATIX");
                else
                {
                    functionReturnValue = true;
                }

                // 
                // Keine Fehler!
                // 
                functionReturnValueRet = functionReturnValue;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                var e = exc;

                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), e, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();

                // 
                // Im Fehlerfall...
                // 
                functionReturnValueRet = false;
            }

            return functionReturnValueRet;
        }



        /// <summary>
        /// HandleProcessCorruptedStateExceptions together with SecurityCritical lets the catch
        /// below receive corrupted-state exceptions, such as access violations from the native
        /// query, on .NET Framework instead of ending the process.
        /// </summary>
        [HandleProcessCorruptedStateExceptions, SecurityCritical]
        public string GetFreischaltungEintrag(int intWas)
        {
            // Reads one licence entry through SKTF0001_QueryAnw. The customer number goes into a
            // 6-character buffer and a user line into a 100-character buffer, both pre-filled with
            // spaces so the native side has room to write. Trailing spaces are removed, so "123
            // " comes back as "123". The method returns an empty string for an unknown selector,
            // for a query result other than 1, or on any exception.
            string functionReturnValue = "";
            string cpcText;
            string rpCharValue;

            try
            {
                functionReturnValue = "";
                switch (intWas)
                {
                    case (int)GFreischaltung_Konstanten.gConFreiKundennummer:
                        {
                            // kundennummer
                            cpcText = Strings.Space(6);
                            break;
                        }

                    case (int)GFreischaltung_Konstanten.gConFreiAnwenderZeile1:
                    case (int)GFreischaltung_Konstanten.gConFreiAnwenderZeile2:
                        {
                            // Anwenderzeile 1 oder 2
                            cpcText = Strings.Space(100);
                            break;
                        }

                    default:
                        {
                            rpCharValue = "";
                            return rpCharValue;
                        }
                }
                // 
                // die Funktion liest alle Evratix/obrodex Lizenzen aus u.a. Kundennummer
                // 
                if (!bLoaded)
                {
                    // 'unser dll wird nun von der dwDB geladen
                    MAllgemein.dwDB.LadeDLL("tf0001.dll");
                    // Set only after LadeDLL returned without throwing, so a failed load is tried
                    // again on the next call.
                    bLoaded = true;
                }
                // The library reports success with 1. Any other result leaves the return value
                // empty.
                if (MAllgemein.SKTF0001_QueryAnw(ref cpcText, (short)intWas) == 1)
                { // Anwenderzeile 1 holen und hier zurückgeben
                    cpcText = Strings.RTrim(cpcText);
                    functionReturnValue = cpcText;
                }

                // 
                // Keine Fehler!
                // 
                rpCharValue = functionReturnValue;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                var e = exc;

                // Reported to the console only, then the library load is repeated so that a later
                // call can succeed.
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), e, "MELNOLIO-EVRATIX");
                try
                {
                    // Errors from this reload are swallowed, and the result of the current call
                    // stays empty either way.
                    MAllgemein.dwDB.LadeDLL("tf0001.dll");
                }
                catch (Exception exc1)
                {
                    ProjectData.SetProjectError(exc1);
                    var e1 = exc1;
                    ProjectData.ClearProjectError();
                }

                ProjectData.ClearProjectError();

                // 
                // Im Fehlerfall...
                // 
                rpCharValue = "";
            }

            return rpCharValue;
        }

        /// <summary>
        /// Unloads the libraries through dwDB.Dispose. The return value carries no outcome: it is
        /// false in every path.
        /// </summary>
        public bool Dispose()
        {
            System.Exception setErr;
            try
            {
                // 'unsere dll wird nun entladen
                MAllgemein.dwDB.Dispose();
            }
            catch(System.Exception e)
            {
                ProjectData.SetProjectError(e);
                setErr = e;

                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), e, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
            return default;
        }
        // 
        // alte SK_Freischaltung

        public bool tfBerechtigungFuerModul(int hwndAccessApp, string strPfadProgramm, string strUser, string strModulNr, bool bAnzeige, bool bDongle, bool bDemo)
        {
            // Full module check. A rejected customer number or a missing START bit gives false,
            // the latter with the no-permission message when bAnzeige is set. The dongle check
            // runs only if bDongle is true and NODONGLE is clear. The demo-login check runs only
            // if the result so far is still true, bDemo is true and NODEMO is clear.
            bool functionReturnValue = false;
            bool functionReturnValueRet = default;

            try
            {
                functionReturnValue = false;

                functionReturnValue = false;
                if (KundennummerZulaessig() == false)
                {
                    functionReturnValueRet = functionReturnValue;
                    return functionReturnValueRet;
                }
                // Val of an empty, non-numeric or all-zero string is 0, so both "" and "00000"
                // make the number come from the program path.
                if (Conversion.Val(strModulNr) == 0)
                {
                    strModulNr = ModulnrVonBearbeiterSystem(strPfadProgramm);
                }

                int Berechtigung_1 = SYS_DarfManDas(strModulNr);

                // A mask of 0 from a failed SYS_DarfManDas also ends here, so a failed grant query
                // never lets a module start.
                if ((Berechtigung_1 & (int)GRANT_Konstanten.GRANT_START) == 0)
                {
                    if (bAnzeige) KeineBerechtigung(strModulNr, strUser); 
                    functionReturnValueRet = functionReturnValue;
                    return functionReturnValueRet;
                }

                // -1 stands for passed. Each check stores minus its bool as an int, so true gives
                // -1 and false gives 0. For example, grant 1 (START only) with bDongle true runs
                // the dongle check, while grant 7 skips both checks and returns true.
                short setDLLOk = -1;
                if(bDongle==true) {
                    if(( Berechtigung_1 & (int)GRANT_Konstanten.GRANT_NODONGLE)==0) {
                        setDLLOk = (short)(-Convert.ToInt32(DongleVorhanden(bAnzeige)));
                    }
                }

                // Skips the demo-login check when the dongle check already failed, so a passing
                // demo check never overwrites a failed dongle check.
                if(setDLLOk != 0) {
                if(bDemo==true) {
                    if(( Berechtigung_1 & (int)GRANT_Konstanten.GRANT_NODEMO)==0) {
                        setDLLOk = (short)(-Convert.ToInt32((DemoGeladen(hwndAccessApp, strUser, false))));
                    }
                }
                }

                // Any non-zero value means every check that ran has passed.
                functionReturnValue = (setDLLOk != 0);

                // 
                // Keine Fehler!
                // 
                functionReturnValueRet = functionReturnValue;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                var e = exc;

                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), e, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();

                // 
                // Im Fehlerfall...
                // 
                functionReturnValueRet = false;
            }

            return functionReturnValueRet;
        }

        //returns bool T -> WibuTreiberVorhanden / returns F-> K.A.
        //Datei Wkwin32.dll wird gesucht. Für die Prüfung ist kein DLL notwendig
        public bool CheckWibuTreiber()
        {
            string strFreiVerz;

            // True when WKWin32.dll exists in the folder given by
            // Environment.SpecialFolder.System, for example C:\Windows\system32\WKWin32.dll. Only
            // the file's presence is tested; nothing is loaded.
            try
            {

                strFreiVerz = Environment.GetFolderPath(Environment.SpecialFolder.System);
                // The folder path normally has no trailing backslash, so one is added before the
                // file name unless it is already there.
                if (!strFreiVerz.EndsWith(@"\"))
                    strFreiVerz += @"\";
                strFreiVerz += "WKWin32.dll";
                if (File.Exists(strFreiVerz)) // Verzeichnis vorhanden
                {
                    return true;
                }
                return false;
                // Falls eine Dongleprüfung gewünscht ist, dann benötigen die Clients
                //im \system32 die WkWin32.dll

            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                var e = exc;

                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), e, "MELNOLIO-EVRATIX");

                ProjectData.ClearProjectError();

                // 
                // Im Fehlerfall...
                // 
                return false;
            }
        }

        //alte tfSVO_BerechtigungUeberpruefung
        public bool tfBerechtigungFuerModul(int hwndAccessApp, string strPfadProgramm, string strUser, string strModulNr, bool bAnzeige)
        {
            // Same sequence as the seven-argument overload with both bDongle and bDemo taken as
            // true. The dongle check runs whenever NODONGLE is clear, and the demo-login check
            // runs whenever NODEMO is clear and the dongle check did not fail.
            // tfModulIstDemoversionExt calls this overload.
            bool functionReturnValue = false;
            int Berechtigung_1;
            bool functionReturnValueRet = default;
            try
            {

                functionReturnValue = false;

                functionReturnValue = false;
                if (KundennummerZulaessig() == false)
                {
                    functionReturnValueRet = functionReturnValue;
                    return functionReturnValueRet;
                }
                if (Conversion.Val(strModulNr) == 0d)
                {
                    strModulNr = ModulnrVonBearbeiterSystem(strPfadProgramm);
                }

                Berechtigung_1 = SYS_DarfManDas(strModulNr);
                // As in the other overload, a mask of 0 gives false here, with the message only
                // when bAnzeige is set.
                if ((Berechtigung_1 & (int)GRANT_Konstanten.GRANT_START) == 0)
                {
                    if (bAnzeige)
                        KeineBerechtigung(strModulNr, strUser);
                    functionReturnValueRet = functionReturnValue;
                    return functionReturnValueRet;
                }

                short setDLLOk = -1;
                if ((Berechtigung_1 & (int)GRANT_Konstanten.GRANT_NODONGLE) == 0)
                {
                    setDLLOk = (short)(-Convert.ToInt32(DongleVorhanden(bAnzeige)));
                }

                if (setDLLOk != 0)
                {
                    if ((Berechtigung_1 & (int)GRANT_Konstanten.GRANT_NODEMO) == 0)
                    {
                        setDLLOk = (short)(-Convert.ToInt32((DemoGeladen(hwndAccessApp, strUser, false))));
                    }
                }

                // True when neither check ran or every check that ran passed.
                functionReturnValue = (setDLLOk != 0);

                // 
                // Keine Fehler!
                // 
                functionReturnValueRet = functionReturnValue;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                var e = exc;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), e, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();

                functionReturnValueRet = false;
            }

            return functionReturnValueRet;
        }

        //returns bool false-> Fehler/ true-> pass
        //
        //'Kundennummer aus der lizenz.lic, demo.lic oder tiffkunden.lic holen
        //'Kundennummer wird über dll tfkunde prüfung größer/kleiner von der DLL
        public bool KundennummerZulaessig()
        {
            // Returns true when no customer number is stored, because then nothing is checked.
            // Otherwise it loads TfKunde.dll and passes the number to KundeIsPresent. Only a
            // result of 1 rejects the number, with the start-error message; any other result is
            // accepted. Any exception shows the same message and returns false.
            string strKundennummer;
            bool functionReturnValue = false;
            short intRueck;
            try
            {

                strKundennummer = string.Empty;
                functionReturnValue = true;
                //'kundennummer auslesen
                strKundennummer =  GetFreischaltungEintrag((int)GFreischaltung_Konstanten.gConFreiKundennummer);

                //'kundennummer prüfen größer/kleiner geht über die DLL tfkunde
                intRueck = 0;
                if (Operators.CompareString(strKundennummer, string.Empty, false) != 0)
                {
                    DLLFuerNummer(); //tfkunde hier nur hier nutzen
                    // strKundennummer is passed by ref, so the library sees the trimmed text read
                    // above.
                    intRueck = MAllgemein.KundeIsPresent(ref strKundennummer);
                    if (intRueck == 1)
                    {
                        // 'Absturzgefahr bei länger in diesem Zustand oder nicht korrektem Eintrag
                        functionReturnValue = false;
                        // Shown for a KundeIsPresent result of 1. The return value becomes false,
                        // and the method still returns normally instead of throwing.
                        Interaction.MsgBox("Ein schwerwiegender Fehler (0x35-007) ist beim Starten" + "\r\n" + "des Modules aufgetreten !" + "\r\n" + "\r\n" + "\r\n" + mInfoAdresse.BitteWendenSieSichAn() + ".", MsgBoxStyle.Exclamation, "MELNOLIO-EVRATIX");
                    }
                }

                return functionReturnValue;

            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                var e = exc;
                Interaction.MsgBox("Ein schwerwiegender Fehler (0x35-007) ist beim Starten" + "\r\n" + "des Modules aufgetreten !" + "\r\n" + "\r\n" + "\r\n" + mInfoAdresse.BitteWendenSieSichAn() + ".", MsgBoxStyle.Exclamation, "MELNOLIO-EVRATIX");
               
                ProjectData.ClearProjectError();
                return false;
            }
        }

        //SYS_AbfrageModulNr
        //Kann meist durch KB Evratix ersetzt werden.
        public string ModulnrVonBearbeiterSystem(string strPfadProgramm)
        {
            // Maps the calling program's file name to a module number. The path is cut to its file
            // name, everything from the first underscore on is replaced by .MDB, and the
            // upper-cased result is matched against Prog_MDB. For example, C:\prog\kani32_test.mdb
            // becomes KANI32.MDB and so 00038. Names that match no case keep the default 00001,
            // and a null path throws into the catch, which returns an empty string.
            string functionReturnValue = "";
            string strModulNr;

            string strFilename;
            try
            {

                strModulNr = Bearb_Konstanten.Bearb_KANU;
                // A path of one character or less, including an empty one, is treated as
                // KANU32.MDB and so gives 00001.
                if (strPfadProgramm.Length > 1)
                    strPfadProgramm = Path.GetFileName(strPfadProgramm);
                else
                {
                    strPfadProgramm = Prog_MDB.NameKANU;
                }

                // Strings.InStr is 1-based, so Left with position minus 1 keeps everything before
                // the underscore. The test runs before upper-casing, and ".MDB" is appended in
                // upper case.
                if (Strings.InStr(strPfadProgramm, "_", CompareMethod.Binary) > 0)
                    strPfadProgramm = Strings.Left(strPfadProgramm, Strings.InStr(strPfadProgramm, "_", CompareMethod.Binary) - 1) + ".MDB";
                strFilename = Strings.UCase(strPfadProgramm);
                switch (strFilename)
                {
                    case Prog_MDB.NameKANU:
                        strModulNr = Bearb_Konstanten.Bearb_KANU;
                        break;

                    case Prog_MDB.NameKBEW:
                        strModulNr = Bearb_Konstanten.Bearb_KBEW;
                        break;

                    case Prog_MDB.NameKATO:
                        strModulNr = Bearb_Konstanten.Bearb_KATO;
                        break;

                    case Prog_MDB.NameKABE:
                        strModulNr = Bearb_Konstanten.Bearb_KABE;
                        break;

                    case Prog_MDB.NameKANI:
                        strModulNr = Bearb_Konstanten.Bearb_KANI;
                        break;

                    case Prog_MDB.NameKASA:
                        strModulNr = Bearb_Konstanten.Bearb_KASA;
                        break;

                    case Prog_MDB.NameKVEM:
                        strModulNr = Bearb_Konstanten.Bearb_KVEM;
                        break;

                    case Prog_MDB.NameDKVR:
                        strModulNr = Bearb_Konstanten.Bearb_DKVR;
                        break; 

                    case Prog_MDB.NameKAVE:
                        strModulNr = Bearb_Konstanten.Bearb_KAVE;
                        break;

                    case Prog_MDB.NameKLUG:
                        strModulNr = Bearb_Konstanten.Bearb_KLUG;
                        break;

                    case Prog_MDB.NameWALIS:
                        strModulNr = Bearb_Konstanten.Bearb_WALIS;
                        break;

                    case Prog_MDB.NameGALIS:
                        strModulNr = Bearb_Konstanten.Bearb_GALIS;
                        break; 


                    case Prog_MDB.NameKADI:
                        strModulNr = Bearb_Konstanten.Bearb_KADI;
                        break;

                    case Prog_MDB.NameVERWALT:
                        strModulNr = Modul_Konstanten.Modul_SYSTEM;
                        break;

                    case Prog_MDB.NameBAMA:
                        strModulNr = Modul_Konstanten.Modul_BAMV;
                        break;

                    case Prog_MDB.NameABS:
                        strModulNr = Bearb_Konstanten.Bearb_ABS;
                        break;

 
                    case Prog_MDB.NameGRUNDIS:
                        strModulNr = Bearb_Konstanten.Bearb_GRUND;
                        break;

                    case Prog_MDB.NameASCEXP:
                        strModulNr = Modul_Konstanten.Modul_TS_ASCII;
                        break;

                    case Prog_MDB.NameASCIMP:
                        strModulNr = Modul_Konstanten.Modul_TS_ASCII;
                        break;

                    case Prog_MDB.NameISYBAU:
                        strModulNr = Modul_Konstanten.Modul_TS_ISYBAU;
                        break;

                    case Prog_MDB.NameTOURBACK:
                        strModulNr = Modul_Konstanten.Modul_HUSKY;
                        break;

                    case Prog_MDB.NameAUSKUNFT:
                        strModulNr = Modul_Konstanten.Modul_Auskunft;
                        break; //00001
                    // Import and export programs both map to the general module number 00000.
                    case Prog_MDB.NameIMPORT:
                        strModulNr = Modul_Konstanten.Modul_General;
                        break;

                    case Prog_MDB.NameEXPORT:
                        strModulNr = Modul_Konstanten.Modul_General;
                        break;

                }
                functionReturnValue = strModulNr;
                return functionReturnValue;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                var e = exc;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), e, "MELNOLIO-EVRATIX");

                ProjectData.ClearProjectError();
                return "";
            }
        }

        //alte SYS_DarfManDas
        //prüft ob das Modul freigeschaltet ist
        public int SYS_DarfManDas(string strModulNr)
        {
            // Returns the grant bit mask that SKTF0001_GetHandle gives for a module number. An
            // empty or blank number is queried with -1 as the second argument, which
            // MehrfachLizenzPruefung and tfAutoexecBerechtigung use for the whole-system grants.
            // Any other number is queried with 0 after left-padding to five characters, so "38"
            // becomes "00038". On an exception the result is 0, so every grant bit reads as
            // missing.
            int functionReturnValue = -1;
            short SysDarfMan; //int ist nicht kompatibel


            int getSYS_DarfManDas;

            try
            {

                functionReturnValue = -1;
                // Strings.Trim turns null into an empty string, so a null number takes the -1
                // path.
                strModulNr = Strings.Trim(strModulNr);
                if (Operators.CompareString(strModulNr, "", false) == 0)
                {
                    SysDarfMan = -1;
                }
                else {
                    SysDarfMan = 0;
                    // Numbers of five or more characters pass unchanged; only shorter ones get
                    // leading zeros.
                    if (Strings.Len(strModulNr) < 5)
                        strModulNr = new string('0', 5 - Strings.Len(strModulNr)) + strModulNr;
                }

                // strModulNr is passed by ref, so the library receives the padded text.
                functionReturnValue = MAllgemein.SKTF0001_GetHandle(ref strModulNr, SysDarfMan);

                // 
                // Keine Fehler!
                // 
                getSYS_DarfManDas = functionReturnValue;
            
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                var e = exc;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), e, "MELNOLIO-EVRATIX");

                ProjectData.ClearProjectError();

                // 
                // Im Fehlerfall...
                getSYS_DarfManDas = 0;
            }

            return getSYS_DarfManDas;
        }

        //alte SK_MehrfachLizenzPruefung
        //gibt bei korrekt konfigurierter Freischaltugsdatei T/F zurück
        public bool MehrfachLizenzPruefung()
        {
            // True only when the system-level grant mask from SYS_DarfManDas("") has the NETWORK
            // bit (16). A mask of 17 gives true and a mask of 1 gives false. Exceptions give
            // false.
            bool functionReturnValue = false;
            int intRet;

            bool functionReturnValueRet = default;
            try
            {
                functionReturnValue = false;

                intRet = SYS_DarfManDas("");

                if ((intRet & (int)GRANT_Konstanten.GRANT_NETWORK) == (int)GRANT_Konstanten.GRANT_NETWORK)
                    functionReturnValue = true;
                else
                {
                    functionReturnValue = false;
                }

                // 
                // Keine Fehler!
                // 
                functionReturnValueRet = functionReturnValue;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                var ex = exc;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();

                // 
                // Im Fehlerfall...
                functionReturnValueRet = false;
            }

            return functionReturnValueRet;
        }

        //alte SK_SYS_AutoexecBerechtigung
        //Prüfung: Hat der User als Mindestberechtigung, das System überhaupt starten zu dürfen?
        public bool tfAutoexecBerechtigung(string strPfadProgramm, [Optional, DefaultParameterValue(null)] ref string strModulNr)
        {
            // Start check for the whole program. The system-level START bit must be set, then the
            // module's START bit, with module 00509 falling back to 00926 when it lacks START. A
            // missing START shows a message and returns false. Otherwise the dongle check runs
            // unless the last queried module has NODONGLE. No demo-login check is made here.
            bool functionReturnValue = false;
            int intRet;
            // Alternative module number tried when 00509 itself has no START bit. After the
            // fallback, the ref parameter strModulNr holds this value.
            const string MODUL_KLUGTIF = "00926";
            const string MODUL_KLUG = "00509";

            bool functionReturnValueRet = default;
            try
            {
                functionReturnValue = false;
                //'erst mal prüfen, ob der Anwender überhaupt das Recht hat,
                //'das System zu starten.
                intRet = SYS_DarfManDas("");
                // The system-level query comes first, so a user without the general start right
                // never reaches the module check or the dongle.
                if ((intRet & (int)GRANT_Konstanten.GRANT_START) == 0)
                {
                    Interaction.MsgBox("Sie haben keine Berechtigung das System zu starten!", MsgBoxStyle.Information, "MELNOLIO-EVRATIX");
                    functionReturnValueRet = functionReturnValue;
                    return functionReturnValueRet;
                }

                // -1 means passed, so with NODONGLE set the method returns true without any dongle
                // check.
                short setDLLOk = -1;
                // '--- dann die Klug-Tour prüfen -------------
                if (Operators.CompareString(strModulNr, "", false) == 0)
                    strModulNr = ModulnrVonBearbeiterSystem(strPfadProgramm);
                // An empty or null strModulNr has just been replaced by the number derived from
                // the path, and the caller sees that value through the ref parameter.
                intRet = SYS_DarfManDas(strModulNr);
                if ((intRet & (int)GRANT_Konstanten.GRANT_START) == 0)
                {
                    if (Operators.CompareString(strModulNr, MODUL_KLUG, false) == 0)
                    {
                        strModulNr = MODUL_KLUGTIF;
                        intRet = SYS_DarfManDas(strModulNr);
                        if ((intRet & (int)GRANT_Konstanten.GRANT_START) == 0)
                        {
                            KeineBerechtigung(strModulNr);
                            functionReturnValueRet = functionReturnValue;
                            return functionReturnValueRet;
                        }
                    }
                    else
                    {
                        KeineBerechtigung(strModulNr);
                        functionReturnValueRet = functionReturnValue;
                        return functionReturnValueRet;
                    }
                }

                //'jetzt nach dem Dongle suchen, falls Der User mit Dongle
                //'starten will.
                if ((intRet & (int)GRANT_Konstanten.GRANT_NODONGLE) == 0)
                {
                    // The dongle test uses the mask of the module finally accepted, which is 00926
                    // after the fallback, and always shows its messages.
                    setDLLOk = (short)(-Convert.ToInt32(DongleVorhanden(true)));
                }

                // 
                // Keine Fehler!
                // 
                functionReturnValueRet = (setDLLOk != 0);
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                var e = exc;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), e, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();

                // 
                // Im Fehlerfall...
                // 
                functionReturnValueRet = false;
            }

            return functionReturnValueRet;
        }

        //alte SYS_ModulIstDemoversionExt
        //intModul = Demo; 0, -1
        //intModul = System; 2 , 3
        // 
        public short tfModulIstDemoversionExt(int hwndAccessApp, string strPfadProgramm, string strUser, short intModulNr, ref string strModul, ref bool boolVorfuehrversion)
        {
            // Returns 0 when the module check fails or an exception occurs. Returns -1 when the
            // module is a full version, when the SYSTEM module 00034 passes the demo login, or
            // when both 00509 and 00926 are refused. Returns 1 when the demo login fails and 2
            // when the module runs as a demo with a correct DEMO login. strModul returns the
            // five-digit number actually checked.
            short functionReturnValue = 0;
            bool boolAutoarg = false;
            bool boolMitDemov;


            short functionReturnValueRet = default;
            try
            {

                functionReturnValue = 0;
                boolAutoarg = false;
                boolMitDemov = false;
                // A module number of 0 means the number is derived from the program path. Only
                // then does the 00509 fallback below apply.
                if (intModulNr == 0)
                {
                    boolAutoarg = true;
                    intModulNr = (short)Math.Round(Conversion.Val(ModulnrVonBearbeiterSystem(strPfadProgramm)));
                }

                // Str puts a leading space before positive numbers, which Trim removes, and the
                // padding then gives five digits: 38 becomes "38" and then "00038".
                strModul = Strings.Trim(Conversion.Str(intModulNr));
                strModul = new string('0', 5 - Strings.Len(strModul)) + strModul;

                // For an automatically found 00509, the numbers 00509 and then 00926 are tried
                // without messages. If both fail, 00509 is checked again with bAnzeige true only
                // to show the message, and -1 is returned.
                if (boolAutoarg & Operators.CompareString(strModul, "00509", false) == 0)//MODUL_KLUG
                {
                    //'spezieller Zugriff bei direktem Aufruf Klugtour1
                    if (!tfBerechtigungFuerModul(hwndAccessApp, strPfadProgramm, strUser, strModul, false))
                    {
                        strModul = "00926";
                        //'KLUGTIF
                        if (!tfBerechtigungFuerModul(hwndAccessApp, strPfadProgramm, strUser, strModul, false))
                        {
                            strModul = "00509";
                            tfBerechtigungFuerModul(hwndAccessApp, strPfadProgramm, strUser, strModul, true);// '--- lässt meldung ausgeben
                            functionReturnValue = -1;
                            functionReturnValueRet = functionReturnValue;
                            return functionReturnValueRet;
                        }
                    }
                }
                else
                {
                    // Any other module is checked once with messages shown, and a failure returns
                    // 0.
                    if (!tfBerechtigungFuerModul(hwndAccessApp, strPfadProgramm, strUser, strModul, true))
                    {
                        functionReturnValue = 0;
                        functionReturnValueRet = functionReturnValue;
                        return functionReturnValueRet;
                    }
                }

                // The ref parameter boolVorfuehrversion reports to the caller whether the customer
                // number is the demonstration one.
                boolVorfuehrversion = tfIstVorfuehrversion();
                // The middle term is -1 (all bits) when this is not the demonstration version and
                // 0 when it is. With customer number 555 the result is therefore always 0, and the
                // demo-login check follows. Otherwise a set NODEMO bit (2) ends here with -1.
                short  setDLLOk = (short)(SYS_DarfManDas(strModul) & (int)((-((!boolVorfuehrversion != false) ? 1 : 0))) & (int)(GRANT_Konstanten.GRANT_NODEMO));
                if (setDLLOk != 0)
                {
                    functionReturnValue = -1;
                    functionReturnValueRet = functionReturnValue;
                    return functionReturnValueRet;
                }

                //  '--- modul ist keine demoversion ---------------
                if (!DemoGeladen(hwndAccessApp, strUser, boolVorfuehrversion))
                {
                    functionReturnValue = 1;
                    functionReturnValueRet = functionReturnValue;
                    return functionReturnValueRet;
                }

                //  '--- klug 1 ist demo; Fehler brechen ab, keine Dongle-Prüfung -----------------
                if (Operators.CompareString(strModul, "00034", false) == 0) //SYSTEM
                {
                    functionReturnValue = -1;
                    functionReturnValueRet = functionReturnValue;
                    return functionReturnValueRet;
                }
                functionReturnValue = 2;

                // 
                // Keine Fehler!
                // 
                functionReturnValueRet = functionReturnValue;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                var e = exc;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), e, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();

                functionReturnValueRet = 0;
            }

            return functionReturnValueRet;
        }

        // alte SYS_IstVorfuehrversion
        //'24.09.2003 Undokumentierte Vorführversion 555 bei SV 17 anstatt 9
        public bool tfIstVorfuehrversion()
        {
            // 
            // gibt wahr zurück, wenn der Kunde die Vorführversion 555 hat.
            // 
            string strKundennummer;

            // Compares the stored customer number with the text "555" built from
            // gConKundeVorfuehrversion. The match is exact: only trailing spaces, already removed
            // by GetFreischaltungEintrag, are ignored, so "0555" or " 555" give false.
            bool functionReturnValue = false;

            bool functionReturnValueRet = default;
            try
            {
                strKundennummer = string.Empty;
                functionReturnValue = false;
                // 
                // kundennummer auslesen
                // 
                strKundennummer = GetFreischaltungEintrag((int)GFreischaltung_Konstanten.gConFreiKundennummer);
                if (Operators.CompareString(strKundennummer, Conversions.ToString((short)GFreischaltung_Konstanten.gConKundeVorfuehrversion), false) == 0)
                { // '--- ist so
                    functionReturnValue = true;
                }

                // 
                // Keine Fehler!
                // 
                functionReturnValueRet = functionReturnValue;
            }
            catch(Exception exc)
            {
                ProjectData.SetProjectError(exc);
                var e = exc;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), e, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();

                functionReturnValueRet = false;
            }

            return functionReturnValueRet;
        }

        // alte SK_SYS_modulIstAuskunftsversion
        // prüft ob das Modul eine Auskunftversion ist
        public bool tfModulIstAuskunftsversion(string strPfadProgramm, string strModul = "")
        {
            // True when the module's grant mask lacks the WRITE bit (8), so a mask of 1 gives true
            // and 9 gives false. An empty or null module number is derived from the program path.
            // Exceptions give false.
            bool functionReturnValue = false;
            bool boolAutoarg = false;
            int setDLLOk;

            bool functionReturnValueRet = default;

            try
            {

                functionReturnValue = false;
                boolAutoarg = false;
                if (Operators.CompareString(strModul, "", false) == 0)
                {
                    boolAutoarg = true;
                    strModul = ModulnrVonBearbeiterSystem(strPfadProgramm);
                }

                setDLLOk = SYS_DarfManDas(strModul);
                if ((setDLLOk & (int)GRANT_Konstanten.GRANT_WRITE) == 0)
                {
                    // For 00509 derived from the path: if START is set without WRITE, the result
                    // is true; if START is missing too, the alternative number below is queried
                    // and its WRITE bit decides.
                    if (boolAutoarg & Operators.CompareString(strModul, "00509", false) == 0) //KLUG
                    {
                        if ((setDLLOk & (int)GRANT_Konstanten.GRANT_START) == 0)
                        {
                            // This string has six characters, so SYS_DarfManDas adds no padding
                            // and passes it as written.
                            strModul = "000926";//KLUGTIF
                            setDLLOk = SYS_DarfManDas(strModul);
                            if ((setDLLOk & (int)GRANT_Konstanten.GRANT_WRITE) == 0)
                            {
                                functionReturnValue = true;
                            }
                        }
                        else
                        {
                            functionReturnValue = true;
                        }
                    }
                    else
                    {
                        functionReturnValue = true;
                    }
                }

                // 
                // Keine Fehler!
                // 
                functionReturnValueRet = functionReturnValue;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                var e = exc;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), e, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();

                // 
                // Im Fehlerfall...
                // 
                functionReturnValueRet = false;
            }

            return functionReturnValueRet;
        }

        //alte SYS_ModulIstDemoversion
        //prüft ob das Modul eine Demoversion ist
        public bool tfModulIstDemoversion(string strPfadProgramm, string strModul)
        {
            // True when the module's grant mask lacks NODEMO (2): mask 1 gives true, mask 3 gives
            // false. A blank or null number is derived from the program path, and shorter ones are
            // left-padded to five characters.
            bool functionReturnValue = false;
            int setDLLOk;

            bool functionReturnValueRet = default;
            try
            {
                functionReturnValue = false;
                strModul = Strings.Trim(strModul);
                if (Operators.CompareString(strModul, string.Empty, false) == 0)
                    strModul = ModulnrVonBearbeiterSystem(strPfadProgramm);
                // A number longer than five characters makes the count negative, so the string
                // constructor throws and the catch returns false.
                strModul = new string('0', 5 - Strings.Len(strModul)) + strModul;
                setDLLOk = SYS_DarfManDas(strModul) & (int)GRANT_Konstanten.GRANT_NODEMO;
                if (setDLLOk == 0)
                    functionReturnValue = true;

                // 
                // Keine Fehler!
                // 
                functionReturnValueRet = functionReturnValue;
            }
            catch(Exception exc)
            {
                ProjectData.SetProjectError(exc);
                var e = exc;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), e, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();

                // 
                // Im Fehlerfall...
                // 
                functionReturnValueRet = false;
            }

            return functionReturnValueRet;
        }

        // Prüft ob die DLL Freischaltung Lage/Nummer ist DLL-Datei verfügbar
        public bool DLLFuerFreischaltung()
        {
            // Loads tf0001.dll through dwDB.LadeDLL and returns its result. bLoaded is not
            // touched, so GetFreischaltungEintrag still makes its own first load.
            bool functionReturnValue = false;
            bool functionReturnValueRet = default;
            try
            {

                functionReturnValue = false;
                // 'unsere dll wird nun geladen
                functionReturnValue = MAllgemein.dwDB.LadeDLL("tf0001.dll");

                // 
                // Keine Fehler!
                // 
                functionReturnValueRet = functionReturnValue;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                var e = exc;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), e, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();

                functionReturnValueRet = false;
            }

            return functionReturnValueRet;
        }
        //alte SK_SYS_AusleseVonKunde
        //prueft die DLL für eine korrekter Evratix-Kundennummer
        public bool DLLFuerNummer()
        {
            // Loads TfKunde.dll, which KundennummerZulaessig loads this way before calling
            // KundeIsPresent. Returns the LadeDLL result, or false on an exception.
            bool functionReturnValue = false;
            bool functionReturnValueRet = default;

            try
            {
                functionReturnValue = false;
                functionReturnValue = MAllgemein.dwDB.LadeDLL("TfKunde.dll");

                // 
                // Keine Fehler!
                // 
                functionReturnValueRet = functionReturnValue;

            }
            catch(Exception exc)
            {
                ProjectData.SetProjectError(exc);
                var e = exc;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), e, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();

                functionReturnValueRet = false;
            }

            return functionReturnValueRet;
        }
        //org SK_SYS_OpenerBenutzer
        //hier ist anders gelöst.
        //Nicht kompatibel!! -> Prüfung von Gruppenkonto entspricht zum Systemverwalter
        public bool BenutzerIstSystemverwalter(string strUser)
        {
            // True only when the user's row in TIFF_BENUTZER has B_GRUPPE equal to true. The
            // database named by dwRP.tfTIFFDatei is opened shared and searched by B_KURZ, and the
            // recordset and connection are closed after reading. A missing row, a failed open or
            // an exception gives false.
            ADODB.Connection conDummy = null;
            ADODB.Recordset rstBenutzer = null;
            string strDummy;
            string strDummyPw;
            bool functionReturnValue = false;
            string SQLStr;
            bool functionReturnValueRet = default;
            try
            {
                conDummy = null;
                rstBenutzer = null;
                strDummy = MAllgemein.dwRP.tfTIFFDatei;
                strDummyPw = MAllgemein.dwRP.tfSystemDBDatei;
                functionReturnValue = false;
                // Opened with the file names from dwRP and the fixed name MASTER. If this returns
                // false, no query runs and the result stays false.
                if (MAllgemein.dwDB.OpenDBShared(ref conDummy, strDummy, "MASTER", "", strDummyPw, ""))
                {
                    // Single quotes in the user name are doubled so the name stays one SQL string
                    // literal: a'b becomes 'a''b'.
                    SQLStr = "SELECT * FROM TIFF_BENUTZER WHERE B_KURZ ='" + Strings.Replace(strUser, "'", "''") + "'";
                    if (MAllgemein.dwDB.OeffneRecordset(ref rstBenutzer, ref conDummy, SQLStr, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdUnknown))
                    {
                        if (!rstBenutzer.EOF)
                        {
                            // Field.Value is an object, so it is compared with true through the
                            // Visual Basic late-bound comparison rather than a direct cast.
                            if (Operators.ConditionalCompareObjectEqual(rstBenutzer.Fields["B_GRUPPE"].Value, true, false))
                            {
                                functionReturnValue = true;
                            }
                        }

                        // The recordset is closed whether or not a row was found, before the
                        // connection is closed below.
                        rstBenutzer.Close();
                        rstBenutzer = null;
                    }

                    conDummy.Close();
                    conDummy = null;
                }

                // 
                // Keine Fehler!
                // 
                functionReturnValueRet = functionReturnValue;


            }
            catch(Exception exc)
            {
                ProjectData.SetProjectError(exc);
                var e = exc;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), e, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();

                // 
                // Im Fehlerfall...
                // 
                functionReturnValueRet = false;
            }

            return functionReturnValueRet;
        }
    }
}
