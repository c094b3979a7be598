/*
 * Shows frmHlpGrup for one table and field over an ADO.NET OleDb connection to the project
 * database. This object is the form's GParent, so the form reads the connection, table and field
 * from it and can set SelectedItem.
 */
using Microsoft.VisualBasic;
using System;
using System.Data.OleDb;
using DrataTec.Constants;
using DrataTec.Function;
using DrataTec.Formulare;

namespace DrataTec.Components
{

	class CTFHlpGrup
	{

		public CTFHlpGrup()
		{
			mstrTabelle = "";
			mstrFeld = "";
			mvarSelected = "";
		}

		public string SelectedItem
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

		public OleDbConnection ProjektDB
		{
			get
			{
				return mdbProjekt;
			}
		}

		public string HTTabelle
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
		private const string cClassName = "CTFHlpGrup";

		private const string cProjectName = "DrataTec.Components";

		private OleDbConnection mdbProjekt;

		private string mstrTabelle;

		private string mstrFeld;
		private string mvarSelected;

		/// <summary>
		/// The connection lives only for the modal dialog and is closed and disposed right after
		/// it. Returns true whenever no exception occurs, including when no connection was obtained
		/// and the form was not shown.
		/// </summary>
		public bool Create(string user, string Passwort, string AktProjekt, string strTabelle, string strFeld,
			bool bolNurLesen)
		{
			TFObjects clsMTFObj;
			frmHlpGrup frmOb;
			bool CreateRet = default(bool);

			try
			{
				clsMTFObj = new TFObjects();
				frmOb = new frmHlpGrup();

				mdbProjekt = clsMTFObj.GetProjDBAdoNet(user, Passwort, AktProjekt, "");
				if (mdbProjekt != null)
				{
					mstrTabelle = strTabelle;
					mstrFeld = strFeld;
					SelectedItem = null;
					frmOb.GParent = this;
					frmOb.NurLesen = bolNurLesen;
					frmOb.ShowDialog();

					mdbProjekt.Close();
					mdbProjekt.Dispose();
					mdbProjekt = null;
				}

				CreateRet = true;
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
