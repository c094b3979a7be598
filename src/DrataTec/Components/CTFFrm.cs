/*
 * Holds the settings of one form row read from SYSTEMFORMULARE, or from ABFormulare when the
 * session asks for AB table names. Create looks up the row by SYSFORMID and hands the recordset to
 * Init, which copies the columns into read-only properties. A new instance keeps empty strings,
 * zero and false until Init copies a row. ShowProperties passes the instance to a properties
 * dialog, and the private ShowFields and ShowDats open lists of fields and data areas tied to this
 * form's ID. Errors are reported through ErrorF.Show and never rethrown.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Components
{

	internal class CTFFrm
	{

		public enum eeErrorCTFFrm
		{
			eeBaseCTFFrm = 15230
		}

		private const string cProjectName = "DrataTec.Components";
		private const string cClassName = "CTFFrm";
		private const string cSQLBasis = "Select * from SYSTEMFORMULARE where SYSFORMID = %1";

		/// <summary>
		/// Backing fields for the read-only properties; after construction, only Init assigns them.
		/// </summary>
		private int mlngID;
		private string mstrBesond;
		private string mstrIntName;
		private string mstrDispName;
		private bool mbFormMan;
		private bool mbColMan;
		private bool mbSortMan;
		private bool mbDuplMan;

		public CTFFrm()
		{
			mlngID = 0;
			mstrBesond = "";
			mstrIntName = "";
			mstrDispName = "";
			mbFormMan = false;
			mbColMan = false;
			mbSortMan = false;
			mbDuplMan = false;
		}

		public int ID
		{
			get
			{
				return mlngID;
			}
		}

		public string Besonderheiten
		{
			get
			{
				return mstrBesond;
			}
		}

		public string IntName
		{
			get
			{
				return mstrIntName;
			}
		}

		public string DispName
		{
			get
			{
				return mstrDispName;
			}
		}

		public bool FuerFormularanordnungen
		{
			get
			{
				return mbFormMan;
			}
		}

		public bool FuerSpaltenanordnungen
		{
			get
			{
				return mbColMan;
			}
		}

		public bool FuerSortierungen
		{
			get
			{
				return mbSortMan;
			}
		}

		public bool FuerDuplizieren
		{
			get
			{
				return mbDuplMan;
			}
		}

		/// <summary>
		/// Requests the fields related to this form by mlngID with no restriction flags and shows
		/// them without selection mode, allowing a project change; it relies on mlngID having been
		/// set by Init.
		/// </summary>
		private void ShowFields()
		{
			try
			{
				DrataTec.Function.CTFSysObj objSys = new DrataTec.Function.CTFSysObj();
				CTFFlds objFlds = objSys.GetFldLst(DrataTec.Function.CTFSysObj.Bezuege.BzgFrm, mlngID, 0);
				objFlds.ShowLst(false, true);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-App");
				ProjectData.ClearProjectError();
			}

		}

		private void ShowDats()
		{
			try
			{
				DrataTec.Function.CTFSysObj objSys = new DrataTec.Function.CTFSysObj();
				CTFDats objDats = objSys.GetDatLst(DrataTec.Function.CTFSysObj.Bezuege.BzgFrm, mlngID, 0);
				objDats.ShowLst(false);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-App");
				ProjectData.ClearProjectError();
			}

		}

		/// <summary>
		/// Reads the form whose SYSFORMID is lngKeyID. True only means the recordset opened: with
		/// no matching row, Init returns early and the instance keeps its previous values. False
		/// follows a failed open or an exception.
		/// </summary>
		internal bool Create(int lngKeyID)
		{

			ADODB.Connection objOwn = null;
			ADODB.Recordset rsFrm = null;
			string strSQL = "";

			try
			{

				objOwn = DrataTec.Function.MAllgemein.dwObjects.GetSysDB(DrataTec.Function.MAllgemein.Session.User, DrataTec.Function.MAllgemein.Session.Password, DrataTec.Function.MAllgemein.Session.QuelleSystemdaten, DrataTec.Function.MAllgemein.Session.Arbeitsgruppendatei);

				strSQL = DrataTec.Function.MAllgemein.dwString.glErsetzeArgs(cSQLBasis, lngKeyID);
				if (DrataTec.Function.MAllgemein.Session.ABSErsetzen)
					strSQL = DrataTec.Function.MAllgemein.dwString.glErsetzen(strSQL, "SystemFormulare", "ABFormulare", 1, -1, false);

				if (DrataTec.Function.MAllgemein.dwDB.OeffneRecordset(ref rsFrm, ref objOwn, strSQL, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdText))
				{
					Init(rsFrm);
					return true;
				}

			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-App");
				ProjectData.ClearProjectError();
			}

			return false;
		}

		/// <summary>
		/// Copies the current row into the fields; a null recordset or one positioned at EOF leaves
		/// them unchanged. If a conversion throws, the catch block reports it, and fields assigned
		/// before that point keep their new values.
		/// </summary>
		internal void Init(ADODB.Recordset rsFrm)
		{

			try
			{

				if (rsFrm == null)
					return;
				if (rsFrm.EOF)
					return;

				ADODB.Recordset re = rsFrm;

				mlngID = Conversions.ToInteger(re.Fields["SYSFORMID"].Value);
				mstrBesond = DrataTec.Function.MAllgemein.dwSQL.glDBValueToString(re.Fields["Besonderheiten"]);
				mstrIntName = DrataTec.Function.MAllgemein.dwSQL.glDBValueToString(re.Fields["FORMULARNAME"]);
				mstrDispName = DrataTec.Function.MAllgemein.dwSQL.glDBValueToString(re.Fields["DispName"]);
				// VIEWMAN1 and VIEWMAN2 feed the form-layout and column-layout flags; SORTMAN and
				// DUPLMAN feed the sorting and duplication flags.
				mbFormMan = Conversions.ToBoolean(re.Fields["VIEWMAN1"].Value);
				mbColMan = Conversions.ToBoolean(re.Fields["VIEWMAN2"].Value);
				mbSortMan = Conversions.ToBoolean(re.Fields["SORTMAN"].Value);
				mbDuplMan = Conversions.ToBoolean(re.Fields["DUPLMAN"].Value);

				re = null;

			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-App");
				ProjectData.ClearProjectError();
			}

		}

		/// <summary>
		/// Shows the properties dialog only if the dialog's Init accepts this instance; ShowDialog
		/// blocks until the dialog closes.
		/// </summary>
		public void ShowProperties()
		{
			try
			{

				Formulare.frmFrmProp frmFrmProp = new Formulare.frmFrmProp();
				if (frmFrmProp.Init(this))
					frmFrmProp.ShowDialog();

			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-App");
				ProjectData.ClearProjectError();
			}

		}

	}
}
