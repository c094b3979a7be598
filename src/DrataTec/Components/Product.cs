/*
 * Holds the settings and status of one product, with almost every property a straight get and set
 * over a private backing field, so callers can fill and read it in any order. The constructor puts
 * every field into a known state: strings empty except ProgPath "TIFF32\" and DatPath "EVRATIX\",
 * flags false except CheckArchitecture, ID -1, ErstDate DateTime.MinValue and Icon null. ProgPath
 * and DatPath are the only setters that alter what they receive, adding a trailing backslash to
 * non-empty values. The ComponentModel attributes only affect how a property grid or designer
 * shows each property, and the class derives no property from another.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Drawing;
using DrataTec.Constants;
using DrataTec.Function;

namespace DrataTec.Components
{
    /// <summary>
    /// Instances are mutable and do no validation, so two references to the same Product see each
    /// other's changes at once.
    /// </summary>
    internal class Product
    {
        /// <summary>
        /// Assigns every instance field so that no string property returns null on a new instance;
        /// callers can test for "" instead of null until they store null themselves.
        /// </summary>
        public Product()
        {
            // -1 marks a product with no internal number yet, and it matches the DefaultValue(-1)
            // on ID, so a property grid shows this unset state as the default.
            _ID = -1;
            _Name = "";
            _DVDPath = "";
            _DVDPathx64 = "";
            _Beschreibung = "";
            _Version = "";
            _Link = "";
            // DateTime.MinValue stands for no creation date; callers can compare against it
            // because a DateTime is never null.
            _ErstDate = DateTime.MinValue;
            _IconName = "";
            _PCHFile = "";
            _PCHFilex64 = "";
            // Icon is the only reference-typed field left null at start, so code that reads Icon
            // must handle null until an image is assigned.
            _Icon = null;
            _PCHFilePath = "";
            _PCHFilex64Path = "";
            _Installed = false;
            _AccessVersion = "";
            _ADOVersion = "";
            _CurrentVersion = "";
            _RepairNeeded = false;
            _UpdateNeeded = false;
            _VLCVersion = "";
            _ExecutableFile = "";
            _AccessPath = "";
            _CPPRedistributableVersion = "";
            _CPPRepairNeeded = false;
            _AccessRequired = "";
            _CPPRequired = "";
            _VLCRequired = "";
            _NETRequired = "";
            _TF0003Path = "";
            _TF0003File = "";
            _CheckFile = "";
            _NewModule = false;
            _BitX64 = false;
            _BitX86 = false;
            _EngineRequiredx86 = "";
            _EngineRequiredx64 = "";
            _EngineRepairNeeded = false;
            _ActiveX64 = false;
            // This is the only flag that begins true, matching DefaultValue(true) on
            // CheckArchitecture.
            _CheckArchitecture = true;
            // Written straight to the fields rather than through the ProgPath and DatPath setters,
            // so both literals already carry the trailing backslash those setters would otherwise
            // add.
            _ProgPath = "TIFF32\\";
            _DatPath = "EVRATIX\\";
        }

        /// <summary>
        /// A plain flag with no link to BitX64 or Bitx86: the setter accepts true even when BitX64
        /// is false, so keeping them consistent is up to the caller.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob die 64-Bit-Version des Projektes aktiv ist.")]
        public bool ActiveX64
        {
            get
            {
                return _ActiveX64;
            }
            set
            {
                _ActiveX64 = value;
            }
        }

        /// <summary>
        /// Stored verbatim, unlike ProgPath and DatPath; no trailing backslash is added, so code
        /// that joins it with a file name must supply the separator or use Path.Combine.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt das DVD-Verzeichnis für die 64-Bit-Version.")]
        public string DVDPathx64
        {
            get
            {
                return _DVDPathx64;
            }
            set
            {
                _DVDPathx64 = value;
            }
        }

        /// <summary>
        /// Held as text rather than a flag; a new instance reports "" here, and nothing in this
        /// class interprets the string.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt, ob das Produkt eine Database-Engine x86 benötigt.")]
        public string EngineRequiredx86
        {
            get
            {
                return _EngineRequiredx86;
            }
            set
            {
                _EngineRequiredx86 = value;
            }
        }

        /// <summary>
        /// The x64 counterpart of EngineRequiredx86; the two are independent, and setting one
        /// leaves the other untouched.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt, ob das Produkt eine Database-Engine x64 benötigt.")]
        public string EngineRequiredx64
        {
            get
            {
                return _EngineRequiredx64;
            }
            set
            {
                _EngineRequiredx64 = value;
            }
        }

        /// <summary>
        /// Independent of BitX64; both start false, so a new product claims neither architecture
        /// until a caller sets one or both.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob das Produkt 32-Bit fähig ist.")]
        public bool Bitx86
        {
            get
            {
                return _BitX86;
            }
            set
            {
                _BitX86 = value;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob das Produkt 64-Bit fähig ist.")]
        public bool BitX64
        {
            get
            {
                return _BitX64;
            }
            set
            {
                _BitX64 = value;
            }
        }

        /// <summary>
        /// Starts false and is never set inside this class, so it turns true only when a caller
        /// assigns it.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob neue Module für das Programm verfügbar sind.")]
        public bool NewModule
        {
            get
            {
                return _NewModule;
            }
            set
            {
                _NewModule = value;
            }
        }

        /// <summary>
        /// Empty by default and stored as given, with no path normalization or existence check.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt die zu prüfende Datei.")]
        public string CheckFile
        {
            get
            {
                return _CheckFile;
            }
            set
            {
                _CheckFile = value;
            }
        }

        /// <summary>
        /// Kept apart from TF0003Path: assigning one does not update the other, so both must be set
        /// when a value changes.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt den Pfad zu der Freischaltungsdatei TF0003.dll auf dem Server ab.")]
        public string TF0003File
        {
            get
            {
                return _TF0003File;
            }
            set
            {
                _TF0003File = value;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt den Pfad zu der Freischaltungsdatei TF0003.dll")]
        public string TF0003Path
        {
            get
            {
                return _TF0003Path;
            }
            set
            {
                _TF0003Path = value;
            }
        }

        /// <summary>
        /// NETRequired, VLCRequired, CPPRequired and AccessRequired are raw strings; this class
        /// does no version parsing or comparison against the matching version properties.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt die benötigte .NET-Framework-Version.")]
        public string NETRequired
        {
            get
            {
                return _NETRequired;
            }
            set
            {
                _NETRequired = value;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt die benötigte VLC-Version.")]
        public string VLCRequired
        {
            get
            {
                return _VLCRequired;
            }
            set
            {
                _VLCRequired = value;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt die benötigte C++-Redistributable-Version.")]
        public string CPPRequired
        {
            get
            {
                return _CPPRequired;
            }
            set
            {
                _CPPRequired = value;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt die benötigte Access-Version.")]
        public string AccessRequired
        {
            get
            {
                return _AccessRequired;
            }
            set
            {
                _AccessRequired = value;
            }
        }

        /// <summary>
        /// Not computed from CPPRequired or CPPRedistributableVersion; it reflects only what a
        /// caller last stored.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob die C++ Redistributable-Versionen repariert werden müssen.")]
        public bool CPPRepairNeeded
        {
            get
            {
                return _CPPRepairNeeded;
            }
            set
            {
                _CPPRepairNeeded = value;
            }
        }

        /// <summary>
        /// Like the other repair flags, it is false after construction and never changed by this
        /// class.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob eine Database-Engine Reparatur notwendig ist.")]
        public bool EngineRepairNeeded
        {
            get
            {
                return _EngineRepairNeeded;
            }
            set
            {
                _EngineRepairNeeded = value;
            }
        }

        /// <summary>
        /// Empty after construction; whatever format the caller writes is kept unchanged.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt die Redistributable Versionen.")]
        public string CPPRedistributableVersion
        {
            get
            {
                return _CPPRedistributableVersion;
            }
            set
            {
                _CPPRedistributableVersion = value;
            }
        }

        /// <summary>
        /// Stored verbatim with no trailing-backslash rule, in contrast to ProgPath and DatPath.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt den aktuellen Pfad zu dem Access-Anwendung.")]
        public string AccessPath
        {
            get
            {
                return _AccessPath;
            }
            set
            {
                _AccessPath = value;
            }
        }

        /// <summary>
        /// Empty until assigned; the class does not check that the file exists.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt den Pfad zu der Anwendung.")]
        public string ExecutableFile
        {
            get
            {
                return _ExecutableFile;
            }
            set
            {
                _ExecutableFile = value;
            }
        }

        /// <summary>
        /// Independent of VLCRequired; no comparison between the two happens here.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt die aktuelle Version des VLC-Mediaplayers ab.")]
        public string VLCVersion
        {
            get
            {
                return _VLCVersion;
            }
            set
            {
                _VLCVersion = value;
            }
        }

        /// <summary>
        /// Separate from CPPRepairNeeded and EngineRepairNeeded; setting one repair flag does not
        /// set the others.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob das angegebene Produkt eine Reparatur nötig hat.")]
        public bool RepairNeeded
        {
            get
            {
                return _RepairNeeded;
            }
            set
            {
                _RepairNeeded = value;
            }
        }

        /// <summary>
        /// Not derived from Version or CurrentVersion; a caller must set it, for example after
        /// comparing those two strings.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob das angegebene Produkt ein Update nötig hat.")]
        public bool UpdateNeeded
        {
            get
            {
                return _UpdateNeeded;
            }
            set
            {
                _UpdateNeeded = value;
            }
        }

        /// <summary>
        /// A separate field from Version, so the two can differ on the same instance, for example
        /// Version "2.0" and CurrentVersion "1.5".
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt die aktuelle Versionsnummer ab.")]
        public string CurrentVersion
        {
            get
            {
                return _CurrentVersion;
            }
            set
            {
                _CurrentVersion = value;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt die Access-Versionsnummer.")]
        public string AccessVersion
        {
            get
            {
                return _AccessVersion;
            }
            set
            {
                _AccessVersion = value;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt die ADO-Versionsnummer.")]
        public string ADOVersion
        {
            get
            {
                return _ADOVersion;
            }
            set
            {
                _ADOVersion = value;
            }
        }

        /// <summary>
        /// False after construction; the class never detects an installation itself.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob das angegebene Produkt bereits installiert wurde.")]
        public bool Installed
        {
            get
            {
                return _Installed;
            }
            set
            {
                _Installed = value;
            }
        }

        /// <summary>
        /// Path and file name are kept apart: PCHFilex64Path and PCHFilex64 are never combined
        /// here, and no separator is added between them.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt den Pfad der PCH-Datei x64.")]
        public string PCHFilex64Path
        {
            get
            {
                return _PCHFilex64Path;
            }
            set
            {
                _PCHFilex64Path = value;
            }
        }

        /// <summary>
        /// Like PCHFilex64Path, it is stored verbatim and is independent of PCHFile.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt den Pfad der PCH-Datei.")]
        public string PCHFilePath
        {
            get
            {
                return _PCHFilePath;
            }
            set
            {
                _PCHFilePath = value;
            }
        }

        /// <summary>
        /// The setter keeps the caller's Image reference and neither clones nor disposes it, so
        /// whoever owns the image controls its lifetime.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Verhalten")]
        [Description("Bestimmt  das Icon des Produktes.")]
        public System.Drawing.Image Icon
        {
            get
            {
                return _Icon;
            }
            set
            {
                _Icon = value;
            }
        }

        /// <summary>
        /// -1 is the unset marker; the setter accepts any int, including other negatives and
        /// numbers already used by other instances.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(-1)]
        [Category("Verhalten")]
        [Description("Bestimmt die interne Nummer des Produktes.")]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        /// <summary>
        /// Can be reassigned freely; no uniqueness or non-empty check is made.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt den Namen des Produktes.")]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        /// <summary>
        /// Kept apart from DVDPathx64; choosing between them, for example by ActiveX64, is left to
        /// callers.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt den Pfad zu der DVD.")]
        public string DVDPath
        {
            get
            {
                return _DVDPath;
            }
            set
            {
                _DVDPath = value;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt die Beschreibung zu dem Produkt.")]
        public string Beschreibung
        {
            get
            {
                return _Beschreibung;
            }
            set
            {
                _Beschreibung = value;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt die Version des Produktes.")]
        public string Version
        {
            get
            {
                return _Version;
            }
            set
            {
                _Version = value;
            }
        }

        /// <summary>
        /// Stored as plain text with no URL check.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt den Link zu der Homepage.")]
        public string Link
        {
            get
            {
                return _Link;
            }
            set
            {
                _Link = value;
            }
        }

        /// <summary>
        /// Has no DefaultValue attribute, unlike most properties here; its unset state is the
        /// DateTime.MinValue set by the constructor.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Verhalten")]
        [Description("Bestimmt den Erstellungsdatum.")]
        public DateTime ErstDate
        {
            get
            {
                return _ErstDate;
            }
            set
            {
                _ErstDate = value;
            }
        }

        /// <summary>
        /// Setting the name does not load or change Icon; the two are filled independently.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt den Iconname des Produktes.")]
        public string IconName
        {
            get
            {
                return _IconName;
            }
            set
            {
                _IconName = value;
            }
        }

        /// <summary>
        /// Starts empty and is independent of PCHFilex64 and PCHFilePath; nothing here keeps them
        /// in step.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt die Setup.001 Datei für den angegebenen Kunden ab oder legt es fest.")]
        public string PCHFile
        {
            get
            {
                return _PCHFile;
            }
            set
            {
                _PCHFile = value;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt die Setup.001 Datei für den angegebenen Kunden ab.")]
        public string PCHFilex64
        {
            get
            {
                return _PCHFilex64;
            }
            set
            {
                _PCHFilex64 = value;
            }
        }

        /// <summary>
        /// The DefaultValue matches the constructor literal, so a property grid treats TIFF32\ as
        /// unchanged.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("TIFF32\\")]
        [Category("Verhalten")]
        [Description("Bestimmt den Speicherort des Programmes ab.")]
        public string ProgPath
        {
            get
            {
                return _ProgPath;
            }
            set
            {
                // Operators.CompareString treats null like "", so null and "" both skip the append
                // and are stored as they are, and this guard also keeps EndsWith from running on
                // null. For example, "C:\App" becomes "C:\App\", while "C:\App\" is stored
                // unchanged.
                if (Operators.CompareString(value, "", false) != 0) if (!value.EndsWith("\\")) value += "\\";
                _ProgPath = value;
            }
        }

        /// <summary>
        /// Same trailing-backslash rule as ProgPath. It starts as "EVRATIX\" from the constructor.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("")]
        [Description("")]
        public string DatPath
        {
            get
            {
                return _DatPath;
            }
            set
            {
                // For example, "DATA" is stored as "DATA\", while "" and null pass through
                // unchanged.
                if (Operators.CompareString(value, "", false) != 0) if (!value.EndsWith("\\")) value += "\\";
                _DatPath = value;
            }
        }

        /// <summary>
        /// With a default of true, a new Product has this check turned on unless a caller turns it
        /// off.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [Category("Verhalten")]
        [Description("Bestimmt einen Wert, welches angibt")]
        public bool CheckArchitecture
        {
            get
            {
                return _CheckArchitecture;
            }
            set
            {
                _CheckArchitecture = value;
            }
        }

        /// <summary>
        /// Backing fields, one per property; only _ProgPath and _DatPath go through setter logic,
        /// and every other field holds exactly what was last assigned.
        /// </summary>
        private int _ID;

        private string _Name;

        private string _DVDPath;

        private string _DVDPathx64;

        private string _Beschreibung;

        private string _Version;

        private string _Link;

        private DateTime _ErstDate;

        private string _IconName;

        private string _PCHFile;

        private string _PCHFilex64;

        private System.Drawing.Image _Icon;

        private string _PCHFilePath;

        private string _PCHFilex64Path;

        private bool _Installed;

        private string _AccessVersion;

        private string _ADOVersion;

        private string _CurrentVersion;

        private bool _RepairNeeded;

        private bool _UpdateNeeded;

        private string _VLCVersion;

        private string _ExecutableFile;

        private string _AccessPath;

        private string _CPPRedistributableVersion;

        private bool _CPPRepairNeeded;

        private string _AccessRequired;

        private string _CPPRequired;

        private string _VLCRequired;

        private string _NETRequired;

        private string _TF0003Path;

        private string _TF0003File;

        private string _CheckFile;

        private bool _NewModule;

        private bool _BitX64;

        private bool _BitX86;

        private string _EngineRequiredx86;

        private string _EngineRequiredx64;

        private bool _EngineRepairNeeded;

        private bool _ActiveX64;

        private bool _CheckArchitecture;

        private string _ProgPath;

        private string _DatPath;

        /// <summary>
        /// Name strings for this namespace and class; WindowWrapper passes the same pair of values
        /// as literals to ErrorF.Show.
        /// </summary>
        private const string cProjectName = "DrataTec.Components";

        private const string cClassName = "Product";
    }
}
