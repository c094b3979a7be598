/*
 * Holds program-wide state as a VB module: login and session data, the selected and own project
 * records, shared ADODB connections and one shared instance of each helper class, such as dwDB,
 * which the other files use for loading DLLs and opening project databases. It also defines the
 * system table names, plus the Win32 constants and native declarations for file creation, file
 * locking, ShellExecute and the product DLLs. Static fields live for the whole process, so every
 * caller sees what another caller set.
 */
using ADODB;
using DrataTec.Constants;
using DrataTec.Formulare;
using Microsoft.Win32.SafeHandles;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DrataTec.My;
namespace DrataTec.Function
{
	/// <summary>
	/// StandardModule marks a VB module: the class is never instantiated, and its members are
	/// reached through the class name.
	/// </summary>
	[StandardModule]
	internal sealed class MAllgemein
	{
		/// <summary>
		/// Session starts as default, so every string is null, ABSErsetzen is false and Programm
		/// holds no collection until it is assigned.
		/// </summary>
		public struct TFSession
		{
			public string User;

			public string Password;

			public string AktProjekt;

			public string SelProjekt;

			public string QuelleManager;

			public string QuelleSystemdaten;

			public string Arbeitsgruppendatei;

			public bool ABSErsetzen;

			public Collection Programm;

			public string ProjektPfad;
		}

		/// <summary>
		/// The m-dat fields keep dates and times as strings rather than DateTime values.
		/// </summary>
		public struct Projekt
		{
			public string mstrName;

			public string mstrFullName;

			public string mstrFullPath;

			public string mstrPath;

			public double mdblGroesse;

			public string mdatLstChng;

			public string mstrProjektLW;

			public string mstrVHilfe;

			public string mstrVStab;

			public string mstrVSTRASE;

			public string mstrPHILFE;

			public string mstrPSTAB;

			public string mstrPSTRASE;

			public string mstrUHILFE;

			public string mstrUSTAB;

			public string mstrLBILDER;

			public string mstrLTOPO;

			public int mlngID;

			public string mstrFlieri;

			public string mstrBeschreibung;

			public string mstrBildPath;

			public string mstrTopoPath;

			public string mstrAnlageVon;

			public string mstrPW;

			public string mdatAnlageAm;

			public string mdatAnlageUm;

			public string mstrReorgVon;

			public string mdatReorgAm;

			public string mdatReorgUm;
		}

		public struct LockFiles
		{
			public SafeFileHandle Handle;

			public string Datei;
		}

		/// <summary>
		/// Passed by reference to LockFileEx and UnlockFileEx. offsetLow and offsetHigh give the
		/// start of the byte range as a 64-bit offset split into two 32-bit halves; for example,
		/// both at 0 start the range at the first byte.
		/// </summary>
		public struct OVERLAPPED
		{
			public uint internalLow;

			public uint internalHigh;

			public uint offsetLow;

			public uint offsetHigh;

			public IntPtr hEvent;
		}

		public static string giUser;

		public static string giPassword;

		public static string giMDA;

		public static bool gLoesch;

		public static bool bBerlin;

		public static bool gboolTFMain;

		public static int glngProjektID;

		public static MAllgemein.Projekt gProjektSelect;

		public static MAllgemein.Projekt gProjekEigen;

		public static frmShadows gfrmShadow = null;

		public static ADODB.Connection gdbProjekt = null;

		public static ADODB.Connection gdbTiff = null;

		public static MAllgemein.TFSession Session = default(MAllgemein.TFSession);

		/// <summary>
		/// These helpers are created once, when the type is initialized, and shared by all callers;
		/// gSymbole and MRetrieveParams reach dwDB through this field.
		/// </summary>
		public static GString dwString = new GString();

		public static GDatenbank dwDB = new GDatenbank();

		public static GSQL dwSQL = new GSQL();

		public static GRetrieveParams dwRP = new GRetrieveParams();

		public static TFObjects dwObjects = new TFObjects();

		public static TFProjekte dwTP = new TFProjekte();

		public static Proxy2 gProxy = new Proxy2();

		public static bool gbAngemeldet = false;

		public static bool gbLoginSystem = true;

		private const string cProjectName = "DrataTec.Function";

		private const string cClassName = "MAllgemein";

		/// <summary>
		/// The caption of the dialogs' messages, and the name of the database a dialog works on
		/// (its messages' caption while it is set).
		/// </summary>
		public const string cProjectNameCaption = "MELNOLIO-EVRATIX";

		public static string gstrDB = "";

		public const string cRegBWBRoot = "Software\\EvreRel\\Evratix\\BWB";

		public const string cKennerTiffDB = "$$TIFF-DB$$";

		/// <summary>
		/// Table names come in pairs: each has an AB counterpart made by replacing the System
		/// prefix or, where there is none, by prepending AB, for example HilfeTexte and
		/// ABHilfeTexte.
		/// </summary>
		public const string gconTabSystemAbfragen = "SystemAbfragen";

		public const string gconTabABAbfragen = "ABAbfragen";

		public const string gconTabSystemTabellen = "SystemTabellen";

		public const string gconTabABTabellen = "ABTabellen";

		public const string gconTabSystemFelder = "SystemFelder";

		public const string gconTabABFelder = "ABFelder";

		public const string gconTabHilfeTexteBereich = "HilfeTexteBereich";

		public const string gconTabABHilfeTexteBereich = "ABHilfeTexteBereich";

		public const string gconTabHilfeTexte = "HilfeTexte";

		public const string gconTabABHilfeTexte = "ABHilfeTexte";

		public const string gconTabHilfeMinMax = "HilfeMinMax";

		public const string gconTabABHilfeMinMax = "ABHilfeMinMax";

		public const string gconTabSystemFormularZuAbfrage = "SystemFormularZuAbfrage";

		public const string gconTabABFormularZuAbfrage = "ABFormularZuAbfrage";

		public const string gconTabSystemFormulare = "SystemFormulare";

		public const string gconTabABFormulare = "ABFormulare";

		public const string gconTabSystemAbfrageZuTabelle = "SystemAbfrageZuTabelle";

		public const string gconTabABAbfrageZuTabelle = "ABAbfrageZuTabelle";

		public const string gconTabSystemFormularZuFelder = "SystemFormularZuFelder";

		public const string gconTabABFormularZuFelder = "ABFormularZuFelder";

		public const short FILE_ATTRIBUTE_NORMAL = 128;

		public const short INVALID_HANDLE_VALUE = -1;

		/// <summary>
		/// Access bits for CreateFile, 0x80000000 and 0x40000000; combining them with OR gives
		/// 0xC0000000 for read and write access.
		/// </summary>
		public const uint GENERIC_READ = 2147483648u;

		public const uint GENERIC_WRITE = 1073741824u;

		/// <summary>
		/// CREATE_NEW fails if the file exists, CREATE_ALWAYS creates or truncates it, and
		/// OPEN_EXISTING fails if it does not exist.
		/// </summary>
		public const uint CREATE_NEW = 1u;

		public const uint CREATE_ALWAYS = 2u;

		public const uint OPEN_EXISTING = 3u;

		/// <summary>
		/// Passing 2 to LockFileEx requests an exclusive lock; without this flag the lock is
		/// shared.
		/// </summary>
		public const uint LOCKFILE_EXCLUSIVE_LOCK = 2u;

		public static Collection Projekte = new Collection();

		/// <summary>
		/// VBByRefStr passes the string as a writable ANSI buffer and copies the native result back
		/// into the managed string, which is why these parameters are ref. LoadLibraryA returns
		/// IntPtr.Zero when the library cannot be loaded.
		/// </summary>
		[DllImport("Kernel32", EntryPoint = "LoadLibraryA", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
		public static extern IntPtr LoadLibrary([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpLibFileName);

		/// <summary>
		/// Converts the long window handle to IntPtr and narrows nShowCmd to int for the native
		/// call. ShellExecuteA reports success with a value greater than 32.
		/// </summary>
		public static int ShellExecute(long hWnd, ref string lpOperation, ref string lpFile, ref string lpParameters, ref string lpDirectory, long nShowCmd)
		{
			return ShellExecuteNative(new IntPtr(hWnd), ref lpOperation, ref lpFile, ref lpParameters, ref lpDirectory, (int)nShowCmd);
		}

		[DllImport("shell32.dll", EntryPoint = "ShellExecuteA", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
		private static extern int ShellExecuteNative(IntPtr hWnd, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpOperation, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFile, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpParameters, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpDirectory, int nShowCmd);

		[DllImport("TF0001.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
		public static extern short SKTF0001_QueryAnw([MarshalAs(UnmanagedType.VBByRefStr)] ref string AnwZeile, short Ind);

		[DllImport("TF0001.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
		public static extern int SKTF0001_GetHandle([MarshalAs(UnmanagedType.VBByRefStr)] ref string ModulName, short Ind);

		/// <summary>
		/// Here pnum selects which value is requested, and the native side writes that value into
		/// ptext. The buffer must therefore already be long enough, as MRetrieveParams ensures with
		/// 255 spaces.
		/// </summary>
		public static short RetrieveParams(long hWndFenst, short pnum, ref string ptext)
		{
			return RetrieveParamsNative(new IntPtr(hWndFenst), pnum, ref ptext);
		}

		[DllImport("TF0001.DLL", EntryPoint = "RetrieveParams", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
		private static extern short RetrieveParamsNative(IntPtr hWndFenst, short pnum, [MarshalAs(UnmanagedType.VBByRefStr)] ref string ptext);

		[DllImport("TF0002.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
		public static extern short ShowAbout(short NUMMER);

		[DllImport("TfKunde.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
		public static extern short KundeIsPresent([MarshalAs(UnmanagedType.VBByRefStr)] ref string strKundennummer);

		[DllImport("SK_GBS32.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
		public static extern short VER_OHNE_GBSX([MarshalAs(UnmanagedType.VBByRefStr)] ref string Pfad, short iMitSchreib);

		/// <summary>
		/// Locks a range whose length is countLow plus countHigh shifted left by 32, starting at
		/// the offset in overlapped. For example, a 100-byte range from the start uses countLow
		/// 100, countHigh 0 and both offsets 0.
		/// </summary>
		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern bool LockFileEx(SafeFileHandle handle, uint flags, uint reserved, uint countLow, uint countHigh, ref MAllgemein.OVERLAPPED overlapped);

		/// <summary>
		/// Takes the OVERLAPPED by value and passes that copy by reference, so callers can hand
		/// over the same struct they used for LockFileEx. Win32 requires the offsets and counts to
		/// match a lock that is currently held.
		/// </summary>
		public static bool UnlockFileEx(SafeFileHandle handle, uint reserved, uint countLow, uint countHigh, MAllgemein.OVERLAPPED overlapped)
		{
			return UnlockFileExNative(handle, reserved, countLow, countHigh, ref overlapped);
		}

		[DllImport("kernel32.dll", EntryPoint = "UnlockFileEx", SetLastError = true)]
		private static extern bool UnlockFileExNative(SafeFileHandle handle, uint reserved, uint countLow, uint countHigh, ref MAllgemein.OVERLAPPED overlapped);

		/// <summary>
		/// Binds to the Unicode CreateFileW. The returned SafeFileHandle reports IsInvalid on
		/// failure and releases the handle when it is disposed.
		/// </summary>
		[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern SafeFileHandle CreateFile(string lpFileName, uint dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile);

		[DllImport("SK_GBS32.DLL", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
		public static extern int VBWriteMetaBlockList(int hWndGBS, [MarshalAs(UnmanagedType.VBByRefStr)] ref string szVerz, double alfa, double dblScale);
	}
}
