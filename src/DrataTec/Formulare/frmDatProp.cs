/*
 * Shows a read-only properties dialog for one CTFDat data area and opens follow-up lists for it. A
 * caller passes the object to Init, which fills the tabs from it, picks a project from the session
 * and sets the project buttons through SetCmdProj. The button handlers then read the stored
 * mParent, so Init must run before any of them. The project name in lblAktProjekt is shared state:
 * cmdAnzahl counts rows by running the SQL tab's text against that project's database, and cmdProp
 * opens that project's properties. Every handler catches its own exceptions and reports them
 * through ErrorF.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;

namespace DrataTec.Formulare
{
	internal partial class frmDatProp : System.Windows.Forms.Form
	{
		private const string cProjectName = "DrataTec.Formulare";
		/// <summary>
		/// Passed to ErrorF to identify the source of a report; InitializeComponent also uses it as
		/// the form's Name.
		/// </summary>
		private const string cClassName = "frmDatProp";
		/// <summary>
		/// The data area set by Init and cleared on close; the list buttons dereference it, so a
		/// click before Init ends in the catch block.
		/// </summary>
		private DrataTec.Components.CTFDat mParent;

		/// <summary>
		/// Both project-dependent buttons follow only whether a project name is shown: if Init
		/// finds neither SelProjekt nor AktProjekt set, the label stays empty and both are
		/// disabled.
		/// </summary>
		private void SetCmdProj()
		{
			try
			{
				cmdAnzahl.Enabled = StringType.StrCmp(lblAktProjekt.Text, "", false) != 0;
				cmdProp.Enabled = StringType.StrCmp(lblAktProjekt.Text, "", false) != 0;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Returns true once the form is filled; on any exception it shows a message box, closes
		/// the form and returns false. It is also re-run after a project switch, so every step must
		/// tolerate a second pass.
		/// </summary>
		public bool Init(DrataTec.Components.CTFDat Parent)
		{
			bool functionReturnValue = false;
			string sErlaeuterung;
			DrataTec.Components.CTFDat obj;
			int i;

			try
			{
				sErlaeuterung = "";

				mParent = Parent;
				obj = mParent;
				this.Text = "Eigenschaften von Datenbereich '" + obj.DispName + "'";

				// The tab is matched by upper-cased caption rather than index because Load removes
				// tab 1 and shifts the rest. For example, Allgemein, Verwendung, SQL,
				// Besonderheiten become Allgemein, SQL, Besonderheiten, putting Besonderheiten at
				// index 2, not 3.
				if (StringType.StrCmp(obj.Besonderheiten, "", false) == 0)
				{
					for (i = 0; i <= regDat.TabPages.Count - 1; i++)
					{
						if (StringType.StrCmp(Strings.UCase(regDat.TabPages[i].Text), "BESONDERHEITEN", false) == 0)
						{
							regDat.TabPages.RemoveAt(i);
							// Stops after the first match, since RemoveAt shifts later pages. On a
							// second Init the page is already gone and the loop removes nothing.
							break;
						}
					}
				}

				txtBesond.Text = obj.Besonderheiten;

				lblName.Text = obj.DispName;
				lblIntName.Text = obj.IntName;
				lblIntID.Text = obj.ID.ToString();
				// cmdAnzahl executes this exact text, so the select and from parts must form a
				// complete statement when joined by one space.
				txtSQL.Text = obj.SelectAnweisung + " " + obj.FromAnweisung;

				// IIf returns object, hence the conversion back to bool.
				lblFiltMan.Visible = Conversions.ToBoolean(Interaction.IIf(obj.FuerFilter, true, false));
				lblSubstMan.Visible = Conversions.ToBoolean(Interaction.IIf(obj.FuerSuchenErsetzen, true, false));

				obj = null;

				// Returns to the first tab after a re-init.
				regDat.SelectedIndex = 0;

				// Clears any count from the previously shown project. A project chosen in this
				// dialog (SelProjekt) wins over the session's active project.
				lblAktProjekt.Text = "";
				lblAnzahl.Text = "";
				if (StringType.StrCmp(DrataTec.Function.MAllgemein.Session.SelProjekt, "", false) != 0)
					lblAktProjekt.Text = DrataTec.Function.MAllgemein.Session.SelProjekt;
				else if (StringType.StrCmp(DrataTec.Function.MAllgemein.Session.AktProjekt, "", false) != 0)
					lblAktProjekt.Text = DrataTec.Function.MAllgemein.Session.AktProjekt;

				// Must follow the label assignment so the button state matches the project just
				// shown.
				SetCmdProj();

				functionReturnValue = true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
				Close();
				functionReturnValue = false;
			}
			return functionReturnValue;
		}

		private void cmdProjAuswahl_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				DrataTec.Function.CTFSysObj sysObj = new DrataTec.Function.CTFSysObj();
				DrataTec.Components.CTFProjekte objAllProj = sysObj.GetProjLst("I", "", 0);

				objAllProj.ShowLst(true, false, false, false, "", true);

				// SelectedItem stays null when the list closes without a choice; nothing is
				// changed then.
				if (objAllProj.SelectedItem != null)
				{
					// Stored in the session, not on the form, so that Init picks it up and later
					// dialogs see the same choice.
					DrataTec.Function.MAllgemein.Session.SelProjekt = objAllProj.SelectedItem.Name;
					SetCmdProj();
					// Re-fills the whole form. This clears the old count and re-runs SetCmdProj
					// with the new project name.
					Init(mParent);
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void cmdRsvFld_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				// The data area's ID restricts the list to fields of this data area.
				int lDatID = mParent.ID;
				DrataTec.Function.CTFSysObj sysObj = new DrataTec.Function.CTFSysObj();
				DrataTec.Components.CTFFlds objAllFld = sysObj.GetFldLst(DrataTec.Function.CTFSysObj.Bezuege.bzgdat, lDatID, DrataTec.Function.CTFSysObj.RestrFieldList.FldOnlyRsvFld);

				objAllFld.ShowRsvFldLst(false);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void frmDatProp_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				// Always drops the second designer tab, Verwendung, so lvwVerwendung is never
				// shown.
				regDat.TabPages.RemoveAt(1);

				// Hides every button except cmdKopieren, leaving only the display and the SQL
				// copy.
				if (DrataTec.Function.MAllgemein.bBerlin)
				{
					cmdRsvFld.Visible = false;
					cmdFelder.Visible = false;
					cmdTabs.Visible = false;
					cmdForms.Visible = false;
					cmdAnzahl.Visible = false;
					cmdProjAuswahl.Visible = false;
					cmdProp.Visible = false;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void frmDatProp_FormClosed(System.Object eventSender, System.Windows.Forms.FormClosedEventArgs eventArgs)
		{
			try
			{
				// Drops the reference to the data area once the dialog is gone.
				mParent = null;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void cmdAnzahl_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				ADODB.Connection objVIDB = null;
				ADODB.Recordset rsAll = null;
				string sErlaeuterung = "";
				string sDatenbank = "";

				// Without SQL or a project there is nothing to run, so the count label keeps its
				// current text.
				if (StringType.StrCmp(txtSQL.Text, "", false) == 0)
					return;
				if (StringType.StrCmp(lblAktProjekt.Text, "", false) == 0)
					return;

				sDatenbank = lblAktProjekt.Text;

				// Connects with the session user's credentials to the database named by the shown
				// project. A null result skips counting silently.
				objVIDB = DrataTec.Function.MAllgemein.dwObjects.GetProjDB(DrataTec.Function.MAllgemein.Session.User, DrataTec.Function.MAllgemein.Session.Password, sDatenbank, "");
				if (objVIDB != null)
				{
					// A keyset cursor is used so RecordCount is available. If opening fails, only
					// the connection is closed below.
					if (DrataTec.Function.MAllgemein.dwDB.OeffneRecordset(ref rsAll, ref objVIDB, txtSQL.Text, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdText))
					{
						if (!rsAll.EOF)
						{
							// Moves to the end before reading RecordCount so the count covers the
							// whole result. For example, 1 row gives "1 Datensatz" and 5 rows give
							// "5 Datensätze".
							rsAll.MoveLast();
							if (rsAll.RecordCount == 1)
								sErlaeuterung = " Datensatz";
							else
							{
								sErlaeuterung = " Datensätze";
							}
							lblAnzahl.Text = rsAll.RecordCount.ToString() + sErlaeuterung;
						}
						else
						{
							lblAnzahl.Text = "(keine Datensätze gespeichert)";
						}
						rsAll.Close();
						rsAll = null;
					}
					objVIDB.Close();
					objVIDB = null;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void cmdKopieren_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				// Clears the clipboard first so no earlier formats remain beside the SQL text.
				My.MyProject.Computer.Clipboard.Clear();
				My.MyProject.Computer.Clipboard.SetText(txtSQL.Text);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void cmdForms_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				int lDatID = 0;
				DrataTec.Function.CTFSysObj objVSys = null;
				DrataTec.Components.CTFFrms objFrms = null;

				lDatID = mParent.ID;
				objVSys = new DrataTec.Function.CTFSysObj();
				// Lists the forms that refer to this data area, with no further restriction.
				objFrms = objVSys.GetFrmLst(DrataTec.Function.CTFSysObj.Bezuege.bzgdat, lDatID, DrataTec.Function.CTFSysObj.RestrFormList.FrmNothing);

				objFrms.ShowLst(false);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void cmdTabs_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				int lDatID = 0;
				DrataTec.Function.CTFSysObj objSys = null;
				DrataTec.Components.CTFTabs colTab = null;

				lDatID = mParent.ID;
				objSys = new DrataTec.Function.CTFSysObj();
				// Lists the tables that refer to this data area.
				colTab = objSys.GetTabLst(DrataTec.Function.CTFSysObj.Bezuege.bzgdat, lDatID, DrataTec.Function.CTFSysObj.RestrTabList.TabNothing);

				colTab.ShowLst(false);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void cmdFelder_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				int lDatID = 0;
				DrataTec.Function.CTFSysObj objVSys = null;
				DrataTec.Components.CTFFlds objFlds = null;

				lDatID = mParent.ID;
				objVSys = new DrataTec.Function.CTFSysObj();
				// Same field query as cmdRsvFld_Click but unrestricted, so reserve fields are
				// listed as well.
				objFlds = objVSys.GetFldLst(DrataTec.Function.CTFSysObj.Bezuege.bzgdat, lDatID, DrataTec.Function.CTFSysObj.RestrFieldList.FldNothing);

				objFlds.ShowLst(false, true);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void cmdProp_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				DrataTec.Components.CTFProjekt objProj = null;
				string sDatenbank = "";

				// Same guard as SetCmdProj, so the handler also returns early if it is triggered
				// while the button is disabled.
				if (StringType.StrCmp(lblAktProjekt.Text, "", false) == 0)
					return;

				sDatenbank = lblAktProjekt.Text;
				objProj = new DrataTec.Components.CTFProjekt();
				// Loads the project by the name shown in the label before its properties dialog
				// opens.
				objProj.Create(sDatenbank);
				objProj.ShowProperties();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void frmDatProp_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			try
			{
				// KeyPreview is set in the designer, so Escape closes the form even while a child
				// control has focus.
				if (eventArgs.KeyCode == System.Windows.Forms.Keys.Escape)
					Close();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Load, FormClosed and KeyDown are wired here. The button Click handlers are attached by
		/// the designer's property setters when InitializeComponent assigns each button.
		/// </summary>
		public frmDatProp()
		{
			Load += new System.EventHandler(frmDatProp_Load);
			FormClosed += new System.Windows.Forms.FormClosedEventHandler(frmDatProp_FormClosed);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(frmDatProp_KeyDown);
			mParent = null;
			InitializeComponent();
		}
	}
}
