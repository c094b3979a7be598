/*
 * Holds the settings and recorded state of one product as a mutable set of properties, with no
 * logic beyond storage. The constructor seeds every field, and each public property reads or
 * writes one field directly. The exceptions are ProgPath and DatPath, whose setters add a trailing
 * backslash to non-empty input. Setting one property never changes another, so callers may set
 * them in any order. The System.ComponentModel attributes expose the properties to designer and
 * property-grid tools, where a DefaultValue equal to the constructor's value lets an untouched
 * property count as default for reset and serialization.
 */
using System;
using Microsoft.VisualBasic;
using System.Drawing;

namespace IxlaVia.Components
{
	/// <summary>
	/// No equality, cloning or validation is defined here, so two instances holding identical
	/// values are still different objects under default reference comparison, and every value a
	/// setter receives is accepted.
	/// </summary>
	public class Product
	{
		// Methoden und Klassenvariablen

		private const string cProjectName = "IxlaVia.Components";
		private const string cClassName = "Product";

		private const string cTitle = "MELNOLIO-EVRATIX";

		/// <summary>
		/// The constructor sets -1, which matches the DefaultValue(-1) on ID, so a designer shows
		/// an unchanged ID as default; the setter accepts any int, negative values included.
		/// </summary>
		private int _ID;
		private string _Name;
		private string _DVDPath;
		private string _DVDPathx64;
		private string _Beschreibung;
		private string _Version;
		private string _Link;
		/// <summary>
		/// Seeded with DateTime.MinValue rather than a real date; ErstDate declares no DefaultValue
		/// attribute, so a designer has no declared default to compare it against.
		/// </summary>
		private DateTime _ErstDate;
		private string _IconName;
		private string _PCHFile;
		private string _PCHFilex64;
		/// <summary>
		/// default(Image) is null for a reference type, so Icon returns null on a fresh instance
		/// and readers must handle that.
		/// </summary>
		private Image _Icon;

		/// <summary>
		/// The second group of fields is seeded the same way as the first: strings to "", flags to
		/// false, with the exceptions noted on _CheckArchitecture, _ProgPath and _DatPath.
		/// </summary>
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
		/// <summary>
		/// This is the only bool the constructor sets to true, matching DefaultValue(true) on
		/// CheckArchitecture; change both together or the designer will mark a fresh instance as
		/// modified.
		/// </summary>
		private bool _CheckArchitecture;
		/// <summary>
		/// The constructor writes this field directly, bypassing the setter's normalization, so any
		/// new default must carry its own trailing backslash and must also be copied into the
		/// DefaultValue attribute on ProgPath.
		/// </summary>
		private string _ProgPath;
		/// <summary>
		/// Same rule as _ProgPath: the constructor's value skips the setter, so it must already end
		/// in a backslash and match DefaultValue on DatPath.
		/// </summary>
		private string _DatPath;

		/// <summary>
		/// Every field except _Icon gets a non-null starting value, so string getters on a fresh
		/// instance return "" rather than null; a later set to null is stored as given, because no
		/// plain setter checks its input.
		/// </summary>
		public Product()
		{
			_ID = -1;
			_Name = "";
			_DVDPath = "";
			_DVDPathx64 = "";
			_Beschreibung = "";
			_Version = "";
			_Link = "";
			_ErstDate = DateTime.MinValue;
			_IconName = "";
			_PCHFile = "";
			_PCHFilex64 = "";
			_Icon = default(Image);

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
			_CheckArchitecture = true;
			_ProgPath = "TIFF32\\";
			_DatPath = "EVRATIX\\";
		}

		/// <summary>
		/// DefaultValue("TIFF32\\") equals the constructor's value, so a designer treats the fresh
		/// path as default and serializes the property only after it changes.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue("TIFF32\\"), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt den Speicherort des Programmes ab.")]
		public string ProgPath
		{
			get
			{
				return _ProgPath;
			}
			// Normalizes only non-empty input. "C:\Prog\TIFF32" is stored as "C:\Prog\TIFF32\",
			// "TIFF32\" is stored unchanged, and "" or null is stored as given. A caller appending
			// a file name can therefore rely on the separator only when the value is non-empty.
			set
			{
				// The emptiness check has to come first, because calling EndsWith on a null string
				// would throw a NullReferenceException.
				if (!string.IsNullOrEmpty(value))
				{
					// Only a backslash counts as a terminator, so "TIFF32/" becomes "TIFF32/\" and
					// a value ending in a space gets the backslash after the space.
					if (! value.EndsWith("\\"))
						value += "\\";
				}
				_ProgPath = value;
			}
		}

		/// <summary>
		/// DefaultValue("EVRATIX\\") matches the constructor, so a designer treats an untouched
		/// DatPath as default, as it does for ProgPath.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue("EVRATIX\\"), System.ComponentModel.Category(""), System.ComponentModel.Description("")]
		public string DatPath
		{
			get
			{
				return _DatPath;
			}
			// Same rule as ProgPath: "EVRATIX" becomes "EVRATIX\\", and null or "" pass through
			// unchanged.
			set
			{
                // Kept identical to the ProgPath setter; if the rule changes in one, change it in
                // the other, or the two paths will come back in different forms.
                if (!string.IsNullOrEmpty(value))
				{
					if (! value.EndsWith("\\"))
						value += "\\";
				}
                _DatPath = value;
			}
		}

		/// <summary>
		/// Plain pass-through: any bool is stored, and nothing in this class reacts to the change.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(true), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt einen Wert, welches angibt")]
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
		/// Stored independently of BitX64, Bitx86 and the x64 path properties. Setting it true does
		/// not switch DVDPath, PCHFile or PCHFilePath to their x64 counterparts, because this class
		/// never chooses between the members of a pair.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(false), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt, ob die 64-Bit-Version des Projektes aktiv ist.")]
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
		/// Unlike ProgPath, this value gets no trailing backslash; it is stored exactly as given,
		/// including "" or null.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt das DVD-Verzeichnis für die 64-Bit-Version.")]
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
		/// Typed as a string, not a bool, and seeded with "" like the other requirement strings; no
		/// parsing or comparison happens here.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt, ob das Produkt eine Database-Engine x86 benötigt.")]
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

		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt, ob das Produkt eine Database-Engine x64 benötigt.")]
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
		/// Spelled Bitx86, while its field is _BitX86 and its sibling is BitX64; data binding or
		/// reflection by name must use this exact casing.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(false), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt, ob das Produkt 32-Bit fähig ist.")]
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

		/// <summary>
		/// Both architecture flags start false and neither setter touches the other, so a fresh
		/// instance is marked for neither architecture, and both may be true at once.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(false), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt, ob das Produkt 64-Bit fähig ist.")]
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
		/// A plain flag; setting it triggers no loading or checking inside this class.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(false), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt, ob neue Module für das Programm verfügbar sind.")]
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
		/// Stored verbatim; no existence check or path normalization happens when it is set.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt die zu prüfende Datei.")]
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
		/// Independent of TF0003Path; neither setter derives one value from the other, so nothing
		/// here keeps the two consistent.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt den Pfad zu der Freischaltungsdatei TF0003.dll auf dem Server ab.")]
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

		/// <summary>
		/// Stored as given with no trailing-backslash rule, unlike ProgPath and DatPath.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt den Pfad zu der Freischaltungsdatei TF0003.dll")]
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
		/// This and the next three requirement properties hold version text as plain strings with
		/// no format enforced; any comparison against installed versions has to happen outside this
		/// class.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt die benötigte .NET-Framework-Version.")]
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

		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt die benötigte VLC-Version.")]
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

		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt die benötigte C++-Redistributable-Version.")]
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

		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt die benötigte Access-Version.")]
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
		/// Separate from RepairNeeded and EngineRepairNeeded; this class never combines the three
		/// repair flags into one result.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(false), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt, ob die C++ Redistributable-Versionen repariert werden müssen.")]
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

		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(false), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt, ob eine Database-Engine Reparatur notwendig ist.")]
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
		/// Free-form text; a value holding several versions is stored as one string, and nothing
		/// here splits it.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt die Redistributable Versionen.")]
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
		/// Stored without normalization, so a trailing separator is present only if the caller
		/// supplied one.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt den aktuellen Pfad zu dem Access-Anwendung.")]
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

		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt den Pfad zu der Anwendung.")]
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

		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt die aktuelle Version des VLC-Mediaplayers ab.")]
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
		/// RepairNeeded and UpdateNeeded are independent, so both may be true at once; neither
		/// setter clears the other.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(false), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt, ob das angegebene Produkt eine Reparatur nötig hat.")]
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
		/// Not derived from CurrentVersion or Version; a caller must set it explicitly after
		/// comparing versions.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(false), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt, ob das angegebene Produkt ein Update nötig hat.")]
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
		/// Separate from Version; this class never compares the two, so a mismatch between them
		/// does not set UpdateNeeded.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt die aktuelle Versionsnummer ab.")]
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

		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt die Access-Versionsnummer.")]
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

		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt die ADO-Versionsnummer.")]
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
		/// Setting this flag does not reset CurrentVersion, RepairNeeded or UpdateNeeded; each must
		/// be updated on its own.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(false), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt, ob das angegebene Produkt bereits installiert wurde.")]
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
		/// Distinct from PCHFile; neither value is built from the other, so changing one leaves the
		/// other as it was.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt den Pfad der PCH-Datei.")]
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

		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt den Pfad der PCH-Datei x64.")]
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
		/// Bestimmt die Icon des Produktes.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt  das Icon des Produktes.")]
		public Image Icon
		{
			// No DefaultValue attribute is declared for Icon, so a designer has no default to
			// reset it to. The getter returns null until an image is set, then returns the same
			// reference passed in. This class never disposes it, so its creator decides its
			// lifetime.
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
		/// Bestimmt die interne Nummer des Produktes.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(- 1), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt die interne Nummer des Produktes.")]
		public int ID
		{
			get
			{
				return _ID;
			}
			// Accepts any int, including -1, which is also the starting value, so a set -1 cannot
			// be told apart from an unset one.
			set
			{
				_ID = value;
			}
		}

		/// <summary>
		/// Bestimmt den Namen des Produktes.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt den Namen des Produktes.")]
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
		/// Bestimmt den Pfad zu der DVD.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt den Pfad zu der DVD.")]
		public string DVDPath
		{
			get
			{
				return _DVDPath;
			}
			// Stored without adding a trailing backslash, unlike ProgPath, so callers joining a
			// file name must handle the separator themselves.
			set
			{
				_DVDPath = value;
			}
		}

		/// <summary>
		/// Bestimmt die Beschreibung zu dem Produkt.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt die Beschreibung zu dem Produkt.")]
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

		/// <summary>
		/// Bestimmt die Version des Produktes.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt die Version des Produktes.")]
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
		/// Bestimmt den Link zu der Homepage.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt den Link zu der Homepage.")]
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
		/// Bestimmt den Erstellungsdatum.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt den Erstellungsdatum.")]
		public DateTime ErstDate
		{
			get
			{
				return _ErstDate;
			}
			// Any DateTime is accepted, including MinValue, which is also the starting value, so
			// assigning MinValue makes the date look unset.
			set
			{
				_ErstDate = value;
			}
		}

		/// <summary>
		/// Bestimmt den Iconname des Produktes.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt den Iconname des Produktes.")]
		public string IconName
		{
			get
			{
				return _IconName;
			}
			// Not linked to Icon: setting the name loads no image, and setting Icon does not
			// update the name.
			set
			{
				_IconName = value;
			}
		}

		/// <summary>
		/// Bestimmt die Setup.001 Datei für den angegebenen Kunden ab oder legt es fest.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt die Setup.001 Datei für den angegebenen Kunden ab oder legt es fest.")]
		public string PCHFile
		{
			get
			{
				return _PCHFile;
			}
			// Independent of PCHFilePath; a caller that needs a full location has to combine the
			// two values itself.
			set
			{
				_PCHFile = value;
			}
		}

		/// <summary>
		/// Bestimmt die Setup.001 Datei für den angegebenen Kunden ab.
		/// </summary>
		[System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true), System.ComponentModel.NotifyParentProperty(true), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Verhalten"), System.ComponentModel.Description("Bestimmt die Setup.001 Datei für den angegebenen Kunden ab.")]
		public string PCHFilex64
		{
			get
			{
				return _PCHFilex64;
			}
			// Paired with PCHFilex64Path the same way PCHFile is paired with PCHFilePath; all four
			// values are stored independently, and ActiveX64 does not select between them.
			set
			{
				_PCHFilex64 = value;
			}
		}
	}
}
