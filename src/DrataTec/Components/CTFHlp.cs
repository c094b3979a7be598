/*
 * Opens the help form frmHlp and serves as its context object. Create stores credentials and data
 * sources in the shared MAllgemein.Session and resolves the project path. ShowHlp then opens the
 * project connection, an optional test connection and the system connection, copies its arguments
 * into fields, and shows the form modally with itself as mParent. The form reads connections and
 * settings through this class's properties, and results come back through properties such as
 * SelectedItem, AktEintrag and ListChanged. ShowHlp closes and clears every connection once the
 * dialog returns, so the connections are only usable while the dialog is open.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using ADODB;
using System.Data;
using DrataTec.Function;
using DrataTec.Formulare;
using System.Windows.Forms;
using DrataTec.Constants;

namespace DrataTec.Components
{

	class CTFHlp
	{
		/// <summary>
		/// Values are distinct powers of two, so they can be OR-ed into the integer passed to
		/// ShowHlp as UmfangRechte; for example, RechtNeu | RechtLoeschen gives 10.
		/// </summary>
		public enum Rechte
		{
			RechtNeu = 2,
			RechtAendern = 4,
			RechtLoeschen = 8,
			RechtTransfer = 16
		}

		/// <summary>
		/// ShowHlp copies the chosen value into Bereich as an int but maps only 2 and 4 onto
		/// AktBereich; BereichStrasse (8) leaves AktBereich as it was before the call.
		/// </summary>
		public enum HlpBereich
		{
			BereichMinMax = 2,
			BereichTexte = 4,
			BereichStrasse = 8
		}

		private Connection mdbProjekt;

		private Connection mdbSystem;
		/// <summary>
		/// Second project connection; ShowHlp opens it only when a separate help source was given
		/// to Create, and it stays null otherwise.
		/// </summary>
		private Connection mdbProjektTest;

		internal int FreiNr
		{
			get
			{
				return mlngFrei;
			}
			set
			{
				mlngFrei = value;
			}
		}

		public object SelectedItem
		{
			get
			{
				return mvarSelected;
			}

			set
			{
				mvarSelected = value;
			}
		}
		bool _ListChanged = false;
		public bool ListChanged
		{
			get
			{
				return _ListChanged;
			}

			set
			{
				_ListChanged = value;
			}
		}

		public HlpBereich AktBereich
		{
			get
			{
				return mlngAktBereich;
			}

			set
			{
				mlngAktBereich = value;
			}
		}

		public string AktHKenner
		{
			get
			{
				return mstrAktHKenner;
			}

			set
			{
				mstrAktHKenner = Strings.UCase(value);
			}
		}

		public string AktVerknuepfung
		{
			get
			{
				return mstrAktHVerkn;
			}

			set
			{
				mstrAktHVerkn = Strings.UCase(value);
			}
		}

		public object AktEintrag
		{
			get
			{
				return mvarAktEintrag;
			}

			set
			{
				mvarAktEintrag = value;
			}
		}


		internal int Bereich
		{
			get
			{
				return mlngBereich;
			}
		}


		/// <summary>
		/// Upper-casing happens on read, unlike AktHKenner; the field keeps the value exactly as it
		/// was passed to ShowHlp.
		/// </summary>
		internal string Bsys
		{
			get
			{
				return Strings.UCase(mstrBSys);
			}
		}

		internal string HKenner
		{
			get
			{
				return mstrKenner;
			}
		}

		internal bool FuerAuswahl
		{
			get
			{
				return mbFuerAuswahl;
			}
		}

		internal bool Ohne0
		{
			get
			{
				return mbOhne0;
			}
		}

		internal int UmfangRechte
		{
			get
			{
				return mUmfangRechte;
			}
		}

		internal Connection ProjektDB
		{
			get
			{
				return mdbProjekt;
			}
		}
		/// <summary>
		/// Falls back to the main project connection when ShowHlp opened no separate test
		/// connection, so callers need not check which mode ShowHlp chose.
		/// </summary>
		internal Connection ProjektDBFuerTest
		{
			get
			{
				if (mdbProjektTest == null)
					return mdbProjekt;
				else
					return mdbProjektTest;
			}
		}
		internal Connection SysDB
		{
			get
			{
				return mdbSystem;
			}
		}
		public bool FuerABS
		{
			get
			{
				return boolFuerABS;
			}

			set
			{
				boolFuerABS = value;
			}
		}
		public bool ABSErsetzen
		{
			get
			{
				return boolABSErsetzen;
			}

			set
			{
				boolABSErsetzen = value;
				// Mirrored into the shared session so that code reading MAllgemein.Session sees
				// the same flag; the FuerABS setter has no such mirror.
				MAllgemein.Session.ABSErsetzen = value;
			}
		}

		//******************************************************************************
		//                                                                  LOKALE METHODEN
		//******************************************************************************
		private const string cProjectName = "DrataTec.Components";

		private const string cClassName = "CTFHlp";
		private int mlngBereich;
		private string mstrBSys;
		private string mstrKenner;
		private int mUmfangRechte;
		private bool mbFuerAuswahl;
		private bool mbOhne0;
		private int mlngFrei;
		private HlpBereich mlngAktBereich;
		private string mstrAktHKenner;
		private string mstrAktHVerkn;
		private object mvarAktEintrag;
		private bool boolFuerABS;
		private bool boolABSErsetzen;
		private object mvarSelected;
		private string mstrQuelleHilfe;

		public CTFHlp()
		{
			mdbProjekt = null;
			mdbSystem = null;
			mdbProjektTest = null;
			mlngBereich = 0;
			mstrBSys = "";
			mstrKenner = "";
			mUmfangRechte = 0;
			mbFuerAuswahl = false;
			mbOhne0 = false;
			mlngFrei = 0;
			mstrAktHKenner = "";
			mstrAktHVerkn = "";
			mvarAktEintrag = null;
			boolFuerABS = false;
			boolABSErsetzen = false;
			mvarSelected = null;
			mstrQuelleHilfe = "";
			try
			{
				boolFuerABS = false;
				boolABSErsetzen = false;
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, $"Brightvale-EVRATIX");
			}
		}

		/// <summary>
		/// Looks up the current project's directory in the TIFF_PROJEKT table of the file named by
		/// dwRP.tfTIFFDatei and returns it as a full .mdb path; for P_VERZ D:\Proj and project
		/// Alpha it returns D:\Proj\Alpha.mdb. It returns an empty string when the file is missing,
		/// the open or query fails, no row matches, or an exception is logged to the debug console.
		/// </summary>
		private string GetFullProjPath()
		{

			DataSet dsProj = default(DataSet);
			System.Data.OleDb.OleDbConnection dbProjekt;
			string strQuelle, strSQL, strConn, strGrpDBOhneErw, strGrpDB;
			string GetFullProjPathRet = default(string);
			try
			{
				dbProjekt = null;
				strQuelle = "";
				//Datenquelle
				strConn = "";
				//Connectionstring
				strSQL = "";
				strGrpDBOhneErw = "";
				strGrpDB = "";

				strQuelle = MAllgemein.dwRP.tfTIFFDatei;
				strGrpDB = MAllgemein.Session.Arbeitsgruppendatei;
				// An empty session workgroup file falls back to the system database file
				// configured in dwRP.
				if (Operators.CompareString(strGrpDB, "", false) == 0)
					strGrpDB = MAllgemein.dwRP.tfSystemDBDatei;

				if (System.IO.File.Exists(strQuelle))
				{
					object arg1 = dbProjekt;
					if (Database.OpenDBShared(DatabaseProvider.OLENET2010, ref arg1, ref strConn, "", strQuelle, MAllgemein.Session.User, MAllgemein.Session.Password, strGrpDB, ""))
					{
						dbProjekt = (System.Data.OleDb.OleDbConnection)arg1;
						// Single quotes in the project name are doubled so the name stays one SQL
						// string literal; a null name is treated as empty.
						strSQL = "SELECT P_VERZ FROM TIFF_PROJEKT WHERE P_NAME='" + (MAllgemein.Session.AktProjekt ?? "").Replace("'", "''") + "'";
						if (Database.OpenDataset(DatabaseProvider.OLENET2010, dbProjekt, ref dsProj, strSQL, ref strConn))
						{
							if (dsProj.Tables[0].Rows.Count > 0)
							{
								strGrpDBOhneErw = dsProj.Tables[0].Rows[0]["P_VERZ"].ToString();
								// The separator is appended only when missing, so D:\Proj and
								// D:\Proj\ both yield D:\Proj\Alpha.mdb.
								if (!strGrpDBOhneErw.EndsWith("\\"))
									strGrpDBOhneErw += "\\";
								strGrpDBOhneErw = strGrpDBOhneErw + MAllgemein.Session.AktProjekt + ".mdb";
							}
							dsProj.Dispose();
							dsProj = null;
						}
						// Closed whether or not the query succeeded, but only when OpenDBShared
						// actually opened the connection.
						dbProjekt.Close();
						dbProjekt.Dispose();
						dbProjekt = null;
					}
				}

				GetFullProjPathRet = strGrpDBOhneErw;

				return GetFullProjPathRet;
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, $"Brightvale-EVRATIX");
			}
			GetFullProjPathRet = "";
			return GetFullProjPathRet;
		}


		/// <summary>
		/// Resets both ABS flags, stores credentials and all source paths in MAllgemein.Session
		/// (which ShowHlp later reads), and keeps the help source in a field. Returns true on
		/// success and false only when an exception was reported.
		/// </summary>
		public bool Create(string User, string Passwort, string AktProjekt, string strQuelleManager = "", string strQuelleSystemdaten = "",
			string strQuelleHilfe = "", string strArbeitsgruppendatei = "")
		{
			bool CreateRet = default(bool);
			try
			{
				boolABSErsetzen = false;
				boolFuerABS = false;
				MAllgemein.Session.User = User;
				MAllgemein.Session.Password = Passwort;
				MAllgemein.Session.AktProjekt = AktProjekt;
				MAllgemein.Session.QuelleManager = strQuelleManager;
				MAllgemein.Session.QuelleSystemdaten = strQuelleSystemdaten;
				MAllgemein.Session.Arbeitsgruppendatei = strArbeitsgruppendatei;
				MAllgemein.Session.ABSErsetzen = false;
				// A project value containing a forward slash is taken as the path itself; any
				// other value is treated as a project name and resolved through GetFullProjPath,
				// which may yield an empty path.
				if (MAllgemein.Session.AktProjekt.Contains("/"))
					MAllgemein.Session.ProjektPfad = MAllgemein.Session.AktProjekt;
				else
					MAllgemein.Session.ProjektPfad = GetFullProjPath();
				mstrQuelleHilfe = strQuelleHilfe;
				CreateRet = true;

				return CreateRet;
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, $"Brightvale-EVRATIX");
			}
			return CreateRet;
		}


		/// <summary>
		/// Blocks until the help form closes. The arguments are kept in fields that the form reads
		/// through the internal properties.
		/// </summary>
		public void ShowHlp(HlpBereich Bereich, string Bsys, string Kenner, int UmfangRechte, bool FuerAuswahl, bool PruefeOhne_0)
		{
			frmHlp frmOb;

			try
			{
				frmOb = new frmHlp();

                // For a normal project, the project database is opened directly unless a help
                // source was set. In that case the help source becomes ProjektDB and the real
                // project is opened as the test connection. For the $$TIFF-DB$$ project value, the
                // manager source is opened instead.
                if (Operators.CompareString(MAllgemein.Session.AktProjekt, "$$TIFF-DB$$", false) != 0)
                    if (Operators.CompareString(mstrQuelleHilfe, "", false) == 0)
                        mdbProjekt = MAllgemein.dwObjects.GetProjDB(MAllgemein.Session.User, MAllgemein.Session.Password,
                            MAllgemein.Session.AktProjekt, MAllgemein.Session.Arbeitsgruppendatei);
                    else
                    {
                        mdbProjekt = MAllgemein.dwObjects.GetTiffDB(MAllgemein.Session.User, MAllgemein.Session.Password, mstrQuelleHilfe, MAllgemein.Session.Arbeitsgruppendatei);
                        mdbProjektTest = MAllgemein.dwObjects.GetProjDB(MAllgemein.Session.User, MAllgemein.Session.Password,  MAllgemein.Session.AktProjekt, MAllgemein.Session.Arbeitsgruppendatei);
                    }
                else
                    mdbProjekt = MAllgemein.dwObjects.GetTiffDB(MAllgemein.Session.User,
                        MAllgemein.Session.Password, MAllgemein.Session.QuelleManager, MAllgemein.Session.Arbeitsgruppendatei);
				mdbSystem = MAllgemein.dwObjects.GetSysDB(MAllgemein.Session.User,
					MAllgemein.Session.Password, MAllgemein.Session.QuelleSystemdaten, MAllgemein.Session.Arbeitsgruppendatei);
				mlngBereich = (int)Bereich;
				mstrBSys = Bsys;
				mstrKenner = Kenner;
				mUmfangRechte = UmfangRechte;
				mbFuerAuswahl = FuerAuswahl;
				mbOhne0 = PruefeOhne_0;

				if (mlngBereich == 2)
				{
					mlngAktBereich = HlpBereich.BereichMinMax;
				}
				else if (mlngBereich == 4)
				{
					mlngAktBereich = HlpBereich.BereichTexte;
				}

				// The form reads connections and settings through this reference, so every field
				// must be set before ShowDialog.
				frmOb.mParent = this;
				frmOb.ShowDialog();
				// Closing and nulling the connections makes later property reads return null
				// rather than a closed connection; the next ShowHlp opens fresh ones.
				if (mdbProjekt != null)
				{
					mdbProjekt.Close();
					mdbProjekt = null;
				}
				if (mdbSystem != null)
				{
					mdbSystem.Close();
					mdbSystem = null;
				}
				if (mdbProjektTest != null)
				{
					mdbProjektTest.Close();
					mdbProjektTest = null;
				}
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, $"Brightvale-EVRATIX");
			}
		}
	}
}
