/*
 * Gives callers one entry point to a project's metadata objects: fields, tables, data areas, forms
 * and projects. The single-object accessors each cache one instance and rebuild it only when a
 * different key or name is requested. The Get...Lst methods build a fresh list object on every
 * call from a reference kind, a key and a restriction value. Create and ProgrammSystem read and
 * write the shared MAllgemein.Session, so every CTFSysObj sees the same session settings.
 */
using System;
using System.Runtime.CompilerServices;
using DrataTec;
using DrataTec.Components;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Function
{
	internal class CTFSysObj
	{
		public enum Bezuege
		{
			KeinBzg = 1,
			BzgFld,
			bzgdat,
			BzgTab,
			BzgFrm
		}

		/// <summary>
		/// The first four names all equal 0 and every other member is a distinct power of two, so
		/// restriction values can be combined with a bitwise OR; RestrDatList and RestrFormList
		/// follow the same scheme.
		/// </summary>
		public enum RestrFieldList
		{
			restAlleFlds = 0,
			FldNothing = 0,
			FldAll = 0,
			FldAllwd = 0,
			FldOnlySubstMan = 2,
			FldNotSubstMan = 4,
			FldOnlyDuplMan = 8,
			FldNotDuplMan = 0x10,
			FldOnlyRsvFld = 0x20,
			FldNotRsvFld = 0x40
		}

		public enum RestrTabList
		{
			TabNothing = 0,
			tabonlysubstman = 2,
			TabNotSubstMan = 4
		}

		public enum RestrDatList
		{
			restAlleDats = 0,
			DatAll = 0,
			DatAllwd = 0,
			DatOnlySubstMan = 2,
			DatNotSubstMan = 4,
			DatOnlyFiltMan = 8,
			DatNotFiltMan = 0x10,
			DatOnlyRsvFld = 0x20
		}

		public enum RestrFormList
		{
			FrmNothing = 0,
			FrmOnlySortMan = 2,
			FrmNotSortMan = 4,
			FrmOnlyColMan = 8,
			FrmNotColMan = 0x10,
			FrmOnlyViewMan = 0x20,
			FrmNotViewMan = 0x40,
			FrmOnlyDuplMan = 0x80,
			FrmNotDuplMan = 0x100,
			FrmOnlySuperMan = 0x200,
			FrmNotSuperMan = 0x400
		}

		/// <summary>
		/// Error numbers start at the base 0x3B9C, and each following member is one higher.
		/// </summary>
		public enum eeErrorCTFSysObj
		{
			eeBaseCTFSysObj = 0x3B9C,
			eeNotInitialized = 0x3B9D,
			eeFldNoMatch = 0x3B9E,
			eeTabNoMatch = 0x3B9F,
			eeDatNoMatch = 0x3BA0,
			eeFrmNoMatch = 0x3BA1
		}

		/// <summary>
		/// Single-entry caches, each holding only the most recently requested object of its kind.
		/// </summary>
		private CTFFld mtfFld;

		private CTFTab mtfTab;

		private CTFDat mtfDat;

		private CTFFrm mtfFrm;

		private CTFProjekt mtfProj;

		private string mstrUser;

		private string mstrPassword;

		private string mstrAktProjekt;

		private const string cProjectName = "DrataTec.Function";

		private const string cClassName = "CTFSysObj";

		[IndexerName("Feld")]
		public CTFFld this[int lngKey]
		{
			get
			{
				// Asking for key 5 twice returns the same instance, while asking for 7 next
				// discards it and builds a new one, so alternating keys rebuild every time.
				if (mtfFld == null || mtfFld.ID != lngKey)
				{
					mtfFld = new CTFFld();
					// A failed Create raises an exception carrying the key as text, but by then
					// the cache has already been replaced by the new object.
					if (!mtfFld.Create(lngKey))
					{
						throw new ArgumentNullException(lngKey.ToString());
					}
				}
				return mtfFld;
			}
		}

		/// <summary>
		/// Uses the same cache-by-ID pattern as the indexer, except the exception names the kind
		/// instead of the key.
		/// </summary>
		public CTFTab get_Tabelle(int lngKey)
		{
			if (mtfTab == null || mtfTab.ID != lngKey)
			{
				mtfTab = new CTFTab();
				if (!mtfTab.Create(lngKey))
				{
					throw new ArgumentNullException("Tabelle");
				}
			}
			return mtfTab;
		}

		public CTFDat get_Datenbereich(int lngKey)
		{
			if (mtfDat == null || mtfDat.ID != lngKey)
			{
				mtfDat = new CTFDat();
				if (!mtfDat.Create(lngKey))
				{
					throw new ArgumentNullException("Datenbereich");
				}
			}
			return mtfDat;
		}

		public CTFFrm get_Formular(int lngKey)
		{
			if (mtfFrm == null || mtfFrm.ID != lngKey)
			{
				mtfFrm = new CTFFrm();
				if (!mtfFrm.Create(lngKey))
				{
					throw new ArgumentNullException("Formular");
				}
			}
			return mtfFrm;
		}

		public CTFProjekt get_Projekt(string ProjektName)
		{
			// Names are compared case-sensitively, so a differently cased name builds a new
			// object; Create's outcome is not checked, so no exception is raised here.
			if (mtfProj == null || Operators.CompareString(mtfProj.Name, ProjektName, TextCompare: false) != 0)
			{
				mtfProj = new CTFProjekt();
				mtfProj.Create(ProjektName);
			}
			return mtfProj;
		}

		/// <summary>
		/// Passes straight through to the session, so a value set through one CTFSysObj is seen
		/// through all of them.
		/// </summary>
		public Collection ProgrammSystem
		{
			get
			{
				return MAllgemein.Session.Programm;
			}
			set
			{
				MAllgemein.Session.Programm = value;
			}
		}

		public CTFSysObj()
		{
			mtfFld = null;
			mtfTab = null;
			mtfDat = null;
			mtfFrm = null;
			mtfProj = null;
			mstrUser = "";
			mstrPassword = "";
			mstrAktProjekt = "";
		}

		public void Create(string User, string Password, string ProjektName = "", string strQuelleManager = "", string strQuelleSystemdaten = "", string strArbeitsgruppendatei = "", bool boolABSErsetzen = false)
		{
			try
			{
				MAllgemein.Session.User = User;
				MAllgemein.Session.Password = Password;
				MAllgemein.Session.AktProjekt = ProjektName;
				MAllgemein.Session.QuelleManager = strQuelleManager;
				MAllgemein.Session.QuelleSystemdaten = strQuelleSystemdaten;
				// An empty workgroup file argument, which is also the default, falls back to the
				// system database file from MAllgemein.dwRP.
				if (Operators.CompareString(strArbeitsgruppendatei, "", TextCompare: false) == 0)
				{
					MAllgemein.Session.Arbeitsgruppendatei = MAllgemein.dwRP.tfSystemDBDatei;
				}
				else
				{
					MAllgemein.Session.Arbeitsgruppendatei = strArbeitsgruppendatei;
				}
				MAllgemein.Session.ABSErsetzen = boolABSErsetzen;
			}
			catch (Exception ex)
			{
				// The error is recorded in the Visual Basic error state, shown and cleared, so
				// Create returns normally and any settings after the failing one keep their old
				// values.
				ProjectData.SetProjectError(ex);
				ErrorF.Show(Constants.MessageTyp.MessageBox, "DrataTec.Function", "CTFSysObj", ErrorF.GetCalledMethod("CTFSysObj", 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// No caching here: each call builds a new list object, and on any exception the error is
		/// shown and the type's default value is returned.
		/// </summary>
		public CTFDats GetDatLst(Bezuege Bezug, int Schluessel, RestrDatList Einschraenkung = 0)
		{
			try
			{
				CTFDats cTFDats = new CTFDats();
				cTFDats.Create(Bezug, Schluessel, Einschraenkung);
				return cTFDats;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(Constants.MessageTyp.MessageBox, "DrataTec.Function", "CTFSysObj", ErrorF.GetCalledMethod("CTFSysObj", 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
				return default(CTFDats);
			}
		}

		public CTFFlds GetHlpFldLst(string strHlpSec)
		{
			try
			{
				CTFFlds cTFFlds = new CTFFlds();
				cTFFlds.CreateHlpLst(strHlpSec);
				return cTFFlds;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(Constants.MessageTyp.MessageBox, "DrataTec.Function", "CTFSysObj", ErrorF.GetCalledMethod("CTFSysObj", 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
				return default(CTFFlds);
			}
		}

		public CTFFlds GetFldLst(Bezuege Bezug, int Schluessel, RestrFieldList Einschraenkung = 0)
		{
			try
			{
				CTFFlds cTFFlds = new CTFFlds();
				cTFFlds.Create(Bezug, Schluessel, Einschraenkung);
				return cTFFlds;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(Constants.MessageTyp.MessageBox, "DrataTec.Function", "CTFSysObj", ErrorF.GetCalledMethod("CTFSysObj", 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
				return default(CTFFlds);
			}
		}

		public CTFFrms GetFrmLst(Bezuege Bezug, int Schluessel, RestrFormList Einschraenkung = 0)
		{
			try
			{
				CTFFrms cTFFrms = new CTFFrms();
				cTFFrms.Create(Bezug, Schluessel, Einschraenkung);
				return cTFFrms;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(Constants.MessageTyp.MessageBox, "DrataTec.Function", "CTFSysObj", ErrorF.GetCalledMethod("CTFSysObj", 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
				return default(CTFFrms);
			}
		}

		public CTFTabs GetTabLst(Bezuege Bezug, int Schluessel, RestrTabList Einschraenkung = 0)
		{
			try
			{
				CTFTabs cTFTabs = new CTFTabs();
				cTFTabs.Create(Bezug, Schluessel, Einschraenkung);
				return cTFTabs;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(Constants.MessageTyp.MessageBox, "DrataTec.Function", "CTFSysObj", ErrorF.GetCalledMethod("CTFSysObj", 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
				return default(CTFTabs);
			}
		}

		/// <summary>
		/// The defaults "I", an empty user and 0 are passed unchanged to CTFProjekte.Create.
		/// </summary>
		public CTFProjekte GetProjLst(string FlieRi = "I", string User = "", short Zugangsrechte = 0)
		{
			try
			{
				CTFProjekte cTFProjekte = new CTFProjekte();
				cTFProjekte.Create(FlieRi, User, Zugangsrechte);
				return cTFProjekte;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(Constants.MessageTyp.MessageBox, "DrataTec.Function", "CTFSysObj", ErrorF.GetCalledMethod("CTFSysObj", 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
				return default(CTFProjekte);
			}
		}
	}
}
