/*
 * Shows the group filter form frmHlpGrupFilter for one table and field of a project database. It
 * passes itself to the form, which reads the connection, table, field and filter from it and can
 * write the chosen entry into SelectedItem.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using ADODB;
using DrataTec.Function;
using DrataTec.Formulare;
using DrataTec.Constants;

namespace DrataTec.Components
{

	class CTFHlpGrpFilter
	{
		public CTFHlpGrpFilter()
		{
		}

		public string SelectedItem
		{
			get
			{
				return Conversions.ToString(mvarSelected);
			}

			set
			{
				mvarSelected = value;
			}
		}
		public Connection ProjektDB
		{
			get
			{
				return mdbProjekt;
			}
		}
		public string HTabelle
		{
			get
			{
				return mstrTabelle;
			}
		}

		public string HFeld
		{
			get
			{
				return mstrFeld;
			}
		}

		public string HFilter
		{
			get
			{
				return mstrFilter;
			}
		}

		//******************************************************************************
		//                                                                  LOKALE METHODEN
		//******************************************************************************

		private Connection mdbProjekt;
		private string mstrTabelle;
		private string mstrFeld;
		private const string cProjectName = "DrataTec.Components";
		private const string cClassName = "CTFHlpGrpFilter";
		private object mvarSelected;
		private string mstrFilter;

		/// <summary>
		/// Returns true only when the project connection could be opened. In that case it clears
		/// SelectedItem, shows the form modally with the read-only flag, and returns after the
		/// dialog closes. With no connection the form is never shown and false is returned. The
		/// workgroup file argument is always passed empty.
		/// </summary>
		public bool Create(string User, string Passwort, string AktProjekt, string strTabelle, string strFeld, bool bolNurLesen, string strFilter = "")
		{
			frmHlpGrupFilter frmOb;
			bool CreateRet = default(bool);

			try
			{
				mdbProjekt = MAllgemein.dwObjects.GetProjDB(User, Passwort, AktProjekt, "");
				if (mdbProjekt != null)
				{
					mstrTabelle = strTabelle;
					mstrFeld = strFeld;
					mstrFilter = strFilter;
					SelectedItem = null;

					frmOb = new frmHlpGrupFilter();
					frmOb.Parent_Renamed = this;
					frmOb.Nurlesen = bolNurLesen;
					frmOb.ShowDialog();

					CreateRet = true;
					return CreateRet;
				}

				return CreateRet;
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, $"Brightvale-EVRATIX");
			}

			return CreateRet;
		}
	}
}
