using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Function;

namespace DrataTec.Formulare
{
	partial class frmHlp
	{
		/// <summary>
		/// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. a'b
		/// becomes a''b; null stays null.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Returns true when the entry must not be changed or deleted. Unexpected errors and a
		/// missing mrsFields also return true, so the entry stays blocked, while the "$$TIFF-DB$$"
		/// project and a failed connection return false.
		/// </summary>
		private bool HTInUse(System.Windows.Forms.ListViewItem litItem, bool bQuiet)
		{
			string strMessage = null;
			System.Data.DataSet DS = null;
			try
			{
				string strKey = "";
				string SQLFld = "";
				bool bUsed = false;
				System.Data.OleDb.OleDbConnection AccessDB = null;
				string connectionString;
				if ((Operators.CompareString(DrataTec.Function.MAllgemein.Session.AktProjekt, "$$TIFF-DB$$", false) == 0))
				{
					return false;
				}
				if ((mrsFields == null))
				{
					return true;
				}
				// without this check, then programm ends
				strKey = "Hilfeverzweigung ='HT" + mAktNode.strKenner + "'";
				// MoveFirst is skipped while the cursor is at BOF.
				if (!mrsFields.BOF)
				{
					mrsFields.MoveFirst();
				}
				// Only rows with Hilfeverzweigung = 'HT' + the node's strKenner remain. Each one
				// names a table and field whose stored values may hold this entry.
				mrsFields.Filter = strKey;
				bool bConnected = false;
				// A set ProjektPfad is used as the connection target as is. Otherwise the path
				// becomes tfDatPfad\AktProjekt\AktProjekt.mdb, e.g. Daten and P1 give
				// Daten\P1\P1.mdb.
				if ((Operators.CompareString(DrataTec.Function.MAllgemein.Session.ProjektPfad, "", false) != 0)) {

                    connectionString = DrataTec.Function.MAllgemein.Session.ProjektPfad;
                    object objConnection = AccessDB;
                    bConnected = DrataTec.Function.Database.OpenDBShared(Constants.DatabaseProvider.OLENET2010, ref objConnection, ref strMessage, "", connectionString, DrataTec.Function.MAllgemein.Session.User, DrataTec.Function.MAllgemein.Session.Password, DrataTec.Function.MAllgemein.dwRP.tfSystemDBDatei, "");
					AccessDB = (System.Data.OleDb.OleDbConnection)objConnection;
					if (!bConnected)
					{
						return false;
					}
				}
				else
				{
					connectionString = DrataTec.Function.MAllgemein.dwRP.tfDatPfad;
					if (!connectionString.EndsWith("\\"))
						connectionString = connectionString + "\\";
					connectionString = connectionString + DrataTec.Function.MAllgemein.Session.AktProjekt + "\\" + DrataTec.Function.MAllgemein.Session.AktProjekt + ".mdb";

					object objConnection2 = AccessDB;
					bConnected = DrataTec.Function.Database.OpenDBShared(Constants.DatabaseProvider.OLENET2010, ref objConnection2, ref strMessage, "", connectionString, DrataTec.Function.MAllgemein.Session.User, DrataTec.Function.MAllgemein.Session.Password, DrataTec.Function.MAllgemein.dwRP.tfSystemDBDatei, "");
					AccessDB = (System.Data.OleDb.OleDbConnection)objConnection2;
					
					if (!bConnected)
					{
						return false;
					}
				}
				while (!mrsFields.EOF)
				{
					bUsed = true;
					// always assume we'll use record's field name in SQL string
					SQLFld = "SELECT " + mrsFields.Fields["FELDNAME"].Value.ToString() + " FROM " + mrsFields.Fields["TABELLENNAME"].Value.ToString() + " WHERE " + mrsFields.Fields["FELDNAME"].Value.ToString() + " = '" + SqlText(litItem.Text) + "'";

					// If INHTYP of Hilfeverzw table is N, then FELDTYP can only be [Zahl]
					if ((Operators.CompareString(mrsFields.Fields["INHTYP"].Value.ToString(), "N", false) == 0) & (Operators.CompareString(mrsFields.Fields["FELDTYP"].Value.ToString(), "Text", false) != 0))
					{
						// if content is a number (missing [Zahl] in Access DB (VBlist: Numeric data type))
						if (Versioned.IsNumeric(litItem.Text))
						{
							// then access DB can compare with number
							SQLFld = "SELECT " + mrsFields.Fields["FELDNAME"].Value.ToString() + " FROM " + mrsFields.Fields["TABELLENNAME"].Value.ToString() + " WHERE " + mrsFields.Fields["FELDNAME"].Value.ToString() + " =" + litItem.Text;
						}
						else
						{
							// not a number ever [Zahl] is Long and with any char a db error would appear
							bUsed = false;
						}
					}
					// bUsed is false only for a numeric field whose entry text is not numeric.
					// Such a field cannot hold the text, so it is skipped without a query.
					if (bUsed)
					{
						if (DrataTec.Function.Database.OpenDataset(Constants.DatabaseProvider.OLENET2010, AccessDB, ref DS, SQLFld, ref strMessage))
						{
							// The first table with a matching row ends the search. The dataset and
							// connection are released here because the loop's own cleanup is not
							// reached.
							if (DS.Tables[0].Rows.Count > 0 )
							{
								if (!bQuiet)
								{
									Interaction.Beep();
									string msgMessage = "Der Eintrag '" + litItem.Text + "' ist bereits bei einigen Datensätzen verwendet worden und kann weder geändert noch gelöscht werden!" + "\r\n" + "\r\n" + "(Fundstelle:" + "\r\n" + "Tabelle: " + mrsFields.Fields["TabDisp"].Value.ToString() + " - Feld: " + mrsFields.Fields["FeldDisp"].Value.ToString() + ")";
									Interaction.MsgBox(msgMessage, Microsoft.VisualBasic.MsgBoxStyle.Exclamation, cProgname);
								}
								// dispose
								DS.Dispose();
								DS = null;
								// close db
								AccessDB.Close();
								AccessDB.Dispose();
								AccessDB = null;

								return true;
							}
						}
					}
					mrsFields.MoveNext();
				}
				AccessDB.Close();
				AccessDB.Dispose();
				AccessDB = null;
				return false;
			}
			catch (Exception ex)
			{
				ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-App");
				return true;
			}
		}

		/// <summary>
		/// Returns true and shows a message when another list item already has this text. The
		/// comparison is case-sensitive, and errors also count as "exists".
		/// </summary>
		private bool HTExist(string strEintrag)
		{
			try
			{
				System.Collections.IEnumerator enumerator = default(System.Collections.IEnumerator);
				System.Windows.Forms.ListViewItem litTempItem = null;
				bool bExists = false;
				litTempItem = null;
				bExists = false;
				try
				{
					enumerator = lvListView.Items.GetEnumerator();
					while (enumerator.MoveNext())
					{
						litTempItem = (System.Windows.Forms.ListViewItem)enumerator.Current;
						if (Operators.CompareString(litTempItem.Text, strEintrag, false) == 0)
						{
							// A new entry clashes with any item of the same text. An edited item
							// only clashes with a different item, matched by Name, so saving
							// unchanged text passes.
							if ((mbNeu))
							{
								bExists = true;
							}
							else
							{
								if ((Operators.CompareString(mAktItem.Name, litTempItem.Name, false) != 0))
								{
									bExists = true;
								}
							}
						}
						if ((bExists))
						{
							Interaction.MsgBox("Der Eintrag ist bereits vorhanden!", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, cProgname);
							return true;
						}
					}
				}
				finally
				{
					if (enumerator is System.IDisposable)
						(enumerator as System.IDisposable).Dispose();
				}
				return false;
			}
			catch (Exception ex)
			{
				ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-App");
				return true;
			}
		}

		private void SizeControls(bool bPruefen = true)
		{
			try
			{
				// The first status panel gets the client width minus 2 × 96 px.
				_sbStatusBar_Panel1.Width = System.Convert.ToInt32(this.ClientSize.Width - 96 - 96);
				if ((bPruefen))
				{
					// Keeps the splitter between 100 px and client width − 150 px, e.g. at 800 px
					// wide it may go up to 650.
					if ((SplitContainer1.SplitterDistance < 100))
					{
						SplitContainer1.SplitterDistance = 100;
					}
					else if ((SplitContainer1.SplitterDistance > (this.ClientSize.Width - 150)))
					{
						SplitContainer1.SplitterDistance = this.ClientSize.Width - 150;
					}
				}
				SplitContainer1.Size = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height - (picTitles.Location.Y + picTitles.Size.Height + this.sbStatusBar.Size.Height));
				// tvTreeView
				tvTreeView.Location = new System.Drawing.Point(0, 0);
				tvTreeView.Size = new System.Drawing.Size(SplitContainer1.Panel1.Size.Width, SplitContainer1.Panel1.Size.Height);
				
				_lblTitle_0.Location = new System.Drawing.Point(SplitContainer1.Panel1.Location.X, _lblTitle_0.Location.Y);
				_lblTitle_0.Size = new System.Drawing.Size(SplitContainer1.Panel1.Size.Width, _lblTitle_0.Size.Height);
				// lvListView
				_lblTitle_1.Location = new System.Drawing.Point(SplitContainer1.Panel2.Location.X, _lblTitle_1.Location.Y);
				_lblTitle_1.Size = new System.Drawing.Size(SplitContainer1.Panel2.Size.Width, _lblTitle_1.Size.Height);
				lvListView.Location = new System.Drawing.Point(0, 0);
				// The list fills the whole panel unless the edit fields are shown. In that case it
				// gives up 75 px for the Kürzel and Langtext rows placed below it.
				if ((mnuEditSel.Checked) | (!mbAendern))
				{
					lvListView.Size = new System.Drawing.Size(SplitContainer1.Panel2.Size.Width, SplitContainer1.Panel2.Size.Height);
				}
				else
				{
					lvListView.Size = new System.Drawing.Size(SplitContainer1.Panel2.Size.Width, SplitContainer1.Panel2.Size.Height - 75);
				}
				lblKuerzel.Location = new System.Drawing.Point(10, lvListView.Location.Y + lvListView.Size.Height + 10);
				txtKuerzel.Location = new System.Drawing.Point(lblKuerzel.Location.X + lblKuerzel.Size.Width + 10, lblKuerzel.Location.Y - 2);
				// With Ortsteil visible, txtKuerzel is held at 66 px so lblOrtsteil and
				// txtOrtsteil fit to its right. Their positions below depend on this width being
				// set first.
				if ((lblOrtsteil.Visible))
				{
					txtKuerzel.Size = new System.Drawing.Size(66, txtKuerzel.Size.Height);
				}
				else
				{
					txtKuerzel.Size = new System.Drawing.Size(lvListView.Size.Width - txtKuerzel.Location.X - 10, txtKuerzel.Size.Height);
				}
				lblLangtext.Location = new System.Drawing.Point(10, txtKuerzel.Location.Y + txtKuerzel.Size.Height + 10);
				txtLangtext.Location = new System.Drawing.Point(lblLangtext.Location.X + lblLangtext.Size.Width + 10, lblLangtext.Location.Y - 2);
				txtLangtext.Size = new System.Drawing.Size(lvListView.Size.Width - txtLangtext.Location.X - 10, txtLangtext.Size.Height);
				lblOrtsteil.Location = new System.Drawing.Point(txtKuerzel.Location.X + txtKuerzel.Size.Width + 10, lblKuerzel.Location.Y);
				txtOrtsteil.Location = new System.Drawing.Point(lblOrtsteil.Location.X + lblOrtsteil.Size.Width + 10, txtKuerzel.Location.Y);
				txtOrtsteil.Size = new System.Drawing.Size(lvListView.Size.Width - txtOrtsteil.Location.X - 10, txtOrtsteil.Size.Height);
			}
			catch (Exception ex)
			{
				ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-App");
			}
		}

		/// <summary>
		/// Rebuilds the tree from mrsTexteSys, mrsMinMax and mrsStrasse. Both loops run their
		/// recordsets to EOF, so a further pass needs SetRecordsets again.
		/// </summary>
		private void SetTree()
		{
			try
			{
				System.Windows.Forms.TreeNode node = null;
				string strBereich = "";
				string strBereich2 = "";
				string strDisplay = "";
				string strBSYS = "";
				string strDisplayBSYS = "";
				string strKenner = "";
				string strKennerBSYS = "";
				string strInfo = "";
				string strDispName = "";
				bool bDispName = false;
				tvTreeView.Nodes.Clear();
				if ((mrsTexteSys != null))
				{
					if (!mrsTexteSys.EOF)
					{
						// Kürzel
						strBereich = cHlpSecTexte;
						node = tvTreeView.Nodes.Add(strBereich, "Kürzel", 1, 0);
						// Tags hold "Name:=Wert;" pairs that the node-click handling reads back.
						node.Tag = "Bereich:=HLPSECTEXTE;";
						strBSYS = "";
						while (!mrsTexteSys.EOF)
						{
							// A group node is added each time HTBSYS changes from the previous
							// row. Rows must therefore arrive sorted by HTBSYS, or one system gets
							// several group nodes.
							if ((Operators.CompareString(DrataTec.Function.MAllgemein.dwSQL.glDBValueToString(mrsTexteSys.Fields["HTBSYS"]), strBSYS, false) != 0))
							{
								// neuer Systemname oder neue Benennungsgruppe
								strBSYS = DrataTec.Function.MAllgemein.dwSQL.glDBValueToString(mrsTexteSys.Fields["HTBSYS"]);
								// The catch also covers a query without a DisplayName column; the
								// system name is then shown.
								try
								{
									if ((Information.IsDBNull(mrsTexteSys.Fields["DisplayName"].Value)))
									{
										strDisplayBSYS = strBSYS;
									}
									else
									{
										strDisplayBSYS = DrataTec.Function.MAllgemein.dwSQL.glDBValueToString(mrsTexteSys.Fields["DisplayName"]);
									}
								}
								catch (Exception ex)
								{
									strDisplayBSYS = strBSYS;
								}
								strKennerBSYS = Strings.UCase(cHlpSecTexte + strBSYS);
								// Node keys are upper-cased section + system (+ HTBKENNER).
								// Find(...)[0] relies on the parent key having been added just
								// before.
								node = tvTreeView.Nodes.Find(strBereich, true)[0].Nodes.Add(strKennerBSYS, strDisplayBSYS, 1, 0);
								node.Tag = "Bereich:=HLPSECTEXTE;BSYS:=" + strBSYS + ";";
							}
							// Bezeichnung
							strDispName = DrataTec.Function.MAllgemein.dwSQL.glDBValueToString(mrsTexteSys.Fields["HTBNAME"]);
							strKenner = Strings.UCase(strKennerBSYS + DrataTec.Function.MAllgemein.dwSQL.glDBValueToString(mrsTexteSys.Fields["HTBKENNER"]));
							node = tvTreeView.Nodes.Find(strKennerBSYS, true)[0].Nodes.Add(strKenner, strDispName, 1, 0);
							node.Tag = "Bereich:=HLPSECTEXTE;BSYS:=" + strBSYS + ";Kenner:=" + DrataTec.Function.MAllgemein.dwSQL.glDBValueToString(mrsTexteSys.Fields["HTBKENNER"]) + ";Laenge1:=" + mrsTexteSys.Fields["HTLAENGE"].Value.ToString() + ";";
							mrsTexteSys.MoveNext();
						}
					}
					else if ((Operators.CompareString(Strings.Left(mParent.HKenner, 2), "FT", false) == 0))
					{
						// Kürzel
						strBereich = cHlpSecTexte;
						node = tvTreeView.Nodes.Add(strBereich, "Kürzel", 1, 0);
						node.Tag = "Bereich:=HLPSECTEXTE;";
						// Feste Kürzel
						node = tvTreeView.Nodes.Find(strBereich, true)[0].Nodes.Add("FesteKuerzel", "Feste Kürzel", 1, 0);
						node.Tag = "Bereich:=HLPSECTEXTE;BSYS:=FesteKuerzel;Kenner:=" + mParent.HKenner + ";";
					}
				}
				if ((mrsMinMax != null))
				{
					if ((! mrsMinMax.EOF))
					{
						// nummerische Werte
						strBereich = cHlpSecMinMax;
						node = tvTreeView.Nodes.Add(strBereich, "nummerische Werte", 1, 0);
						node.Tag = "Bereich:=HLPSECMINMAX;";
						strBSYS = "";
						while (!mrsMinMax.EOF)
						{
							if ((Operators.CompareString(DrataTec.Function.MAllgemein.dwSQL.glDBValueToString(mrsMinMax.Fields["HMMBSYS"]), strBSYS, false) != 0))
							{
								// neuer Systemname oder neue Benennungsgruppe
								strBSYS = DrataTec.Function.MAllgemein.dwSQL.glDBValueToString(mrsMinMax.Fields["HMMBSYS"]);
								bDispName = false;
								int lastField = checked(mrsMinMax.Fields.Count - 1);
								// The fields are searched by name here because the MinMax query
								// may lack a DisplayName column.
								for (int i = 0; i <= lastField; i += 1)
								{
									if ((Operators.CompareString(mrsMinMax.Fields[i].Name, "DisplayName", false) == 0))
									{
										if ((Information.IsDBNull(mrsMinMax.Fields["DisplayName"])))
										{
											strDisplayBSYS = strBSYS;
										}
										else
										{
											strDisplayBSYS = DrataTec.Function.MAllgemein.dwSQL.glDBValueToString(mrsMinMax.Fields["DisplayName"]);
										}
										bDispName = true;
										break;
									}
								}
								if (!bDispName)
								{
									strDisplayBSYS = strBSYS;
								}
								strKennerBSYS = Strings.UCase(cHlpSecMinMax + strBSYS);
								node = tvTreeView.Nodes.Find(strBereich, true)[0].Nodes.Add(strKennerBSYS, strDisplayBSYS, 1, 0);
								node.Tag = "Bereich:=HLPSECMINMAX;BSYS:=" + strBSYS + ";";
							}
							mrsMinMax.MoveNext();
						}
					}
				}
				if ((mrsStrasse != null))
				{
					// Straßenschlüssel
					strBereich = cHlpSecStrasse;
					node = tvTreeView.Nodes.Add(strBereich, "Straßenschlüssel", 1, 0);
					node.Tag = "Bereich:=HLPSECSTRASSE;Laenge1:=" + "9" + ";";
				}
				// Setting SelectedNode raises no NodeMouseClick, so the handler is called directly
				// to fill the list for the first node.
				if (tvTreeView.Nodes.Count > 0)
				{
					tvTreeView.SelectedNode = tvTreeView.Nodes[0];
					tvTreeView_NodeClick(tvTreeView, new System.Windows.Forms.TreeNodeMouseClickEventArgs(tvTreeView.SelectedNode, System.Windows.Forms.MouseButtons.None, 0, 0, 0));
				}
			}
			catch (Exception ex)
			{
				ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-App");
			}
		}

		/// <summary>
		/// Reopens the recordsets for the areas set in mParent.Bereich: bit 8 street keys, bit 2
		/// numeric values, bit 4 texts. A failed open returns at once, so later recordsets keep
		/// their previous state.
		/// </summary>
		private void SetRecordsets()
		{
			try
			{
				string strWherePart = "";
				string strHK2 = "";
				string strSQLHilfe = "";

				strSQLHilfe = SQLFields;
				if ((mrsFields != null))
				{
					mrsFields.Close();
					mrsFields = null;
				}

				ADODB.Connection dbConnection = null;
				// For ABS the field list comes from ProjektDB. With ABSErsetzen the system table
				// names are swapped for their AB counterparts.
				if ((mParent.FuerABS))
				{
					if ((mParent.ABSErsetzen))
					{
						strSQLHilfe = DrataTec.Function.MAllgemein.dwString.glErsetzen(strSQLHilfe, "SystemTabellen", "ABTabellen", 1, -1, false);
						strSQLHilfe = DrataTec.Function.MAllgemein.dwString.glErsetzen(strSQLHilfe, "SystemFelder", "ABFelder", 1, -1, false);
					}
					dbConnection = mParent.ProjektDB;
					if (!DrataTec.Function.MAllgemein.dwDB.OeffneRecordset(ref mrsFields, ref dbConnection, strSQLHilfe, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdText))
					{
						return;
					}
				}
				else
				{
					dbConnection = mParent.SysDB;
					if (!DrataTec.Function.MAllgemein.dwDB.OeffneRecordset(ref mrsFields, ref dbConnection, strSQLHilfe, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdText))
					{
						return;
					}
				}
				if ((mParent.Bereich & 8) != 0)
				{
					// rs40
					if ((Operators.CompareString(mParent.HKenner, "", false) == 0))
					{
						if ((mrsStrasse != null))
						{
							mrsStrasse.Close();
							mrsStrasse = null;
						}
						dbConnection = mParent.ProjektDB;
						if (!DrataTec.Function.MAllgemein.dwDB.OeffneRecordset(ref mrsStrasse, ref dbConnection, SQLStrasse, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdText))
						{
							return;
						}
					}
				}
				if ((mParent.Bereich & 2) != 0)
				{
					// rs30
					if ((Operators.CompareString(mParent.Bsys, "", false) != 0))
					{
						if ((bGruppe))
						{
							// In group mode Bsys is "||"-separated; parts 0 and 2 are always used
							// and part 4 only when not empty.
							strHK2 = DrataTec.Function.MAllgemein.dwString.glExtractString(mParent.Bsys, 4, "||");
							strWherePart = " where HMMBSYS='" + SqlText(DrataTec.Function.MAllgemein.dwString.glExtractString(mParent.Bsys, 0, "||")) + "' OR HMMBSYS='" + SqlText(DrataTec.Function.MAllgemein.dwString.glExtractString(mParent.Bsys, 2, "||")) + "'";
							if (Strings.Len(strHK2) > 0)
							{
								strWherePart = strWherePart + " OR HMMBSYS='" + SqlText(strHK2) + "'";
							}
						}
						else
						{
							strWherePart = " where HMMBSYS='" + SqlText(mParent.Bsys) + "'";
						}
					}
					// A set HKenner replaces any Bsys filter built above.
					if ((Operators.CompareString(mParent.HKenner, "", false) != 0))
					{
						strWherePart = " where HMMKENNER='" + SqlText(mParent.HKenner) + "'";
					}
					if ((mParent.FuerABS))
					{
						strSQLHilfe = DrataTec.Function.MAllgemein.dwString.glErsetzeArgs(SQLMinMaxFuerABS, strWherePart);
					}
					else
					{
						strSQLHilfe = DrataTec.Function.MAllgemein.dwString.glErsetzeArgs(SQLMinMax, strWherePart);
					}
					if ((mParent.FuerABS & mParent.ABSErsetzen))
					{
						strSQLHilfe = DrataTec.Function.MAllgemein.dwString.glErsetzen(strSQLHilfe, "HilfeMinMax", "ABHilfeMinMax", 1, -1, false);
					}
					if ((mrsMinMax != null))
					{
						mrsMinMax.Close();
						mrsMinMax = null;
					}
					dbConnection = mParent.ProjektDB;
					if (!DrataTec.Function.MAllgemein.dwDB.OeffneRecordset(ref mrsMinMax, ref dbConnection, strSQLHilfe, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdText))
					{
						return;
					}
				}
				if ((mParent.Bereich & 4) != 0)
				{
					// wird auch für den Texttabellen-Inhalt/rs1/rs20 benötigt, solange noch in Öfpkurz rein kann
					if ((Operators.CompareString(mParent.Bsys, "", false) != 0))
					{
						strHK2 = DrataTec.Function.MAllgemein.dwString.glExtractString(mParent.Bsys, 4, "||");
						if ((bGruppe))
						{
							strWherePart = " where HTBSYS='" + SqlText(DrataTec.Function.MAllgemein.dwString.glExtractString(mParent.Bsys, 0, "||")) + "' OR HTBSYS='" + SqlText(DrataTec.Function.MAllgemein.dwString.glExtractString(mParent.Bsys, 2, "||")) + "'";
							if (Strings.Len(strHK2) > 0)
							{
								strWherePart = strWherePart + " OR HTBSYS='" + SqlText(strHK2) + "'";
							}
						}
						else
						{
							strWherePart = " where HTBSYS='" + SqlText(mParent.Bsys) + "'";
						}
					}
					if ((Operators.CompareString(mParent.HKenner, "", false) != 0))
					{
						strWherePart = " where HTBKENNER='" + SqlText(mParent.HKenner) + "'";
					}
					if ((mParent.FuerABS))
					{
						strSQLHilfe = DrataTec.Function.MAllgemein.dwString.glErsetzeArgs(SQLSysTexteFuerABS, strWherePart);
					}
					else
					{
						strSQLHilfe = DrataTec.Function.MAllgemein.dwString.glErsetzeArgs(SQLSysTexte, strWherePart);
					}
					if ((mParent.FuerABS & mParent.ABSErsetzen))
					{
						strSQLHilfe = DrataTec.Function.MAllgemein.dwString.glErsetzen(strSQLHilfe, "HilfeTexteBereich", "ABHilfeTexteBereich", 1, -1, false);
					}
					if ((mrsTexteSys != null))
					{
						mrsTexteSys.Close();
						mrsTexteSys = null;
					}
					dbConnection = mParent.SysDB;
					if (!DrataTec.Function.MAllgemein.dwDB.OeffneRecordset(ref mrsTexteSys, ref dbConnection, strSQLHilfe, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdText))
					{
						return;
					}
					// An empty result from SysDB falls back to ProjektDB, but only when it is a
					// different data source by case-insensitive name. If that is empty too, SysDB
					// is opened again so mrsTexteSys is still an open, empty recordset.
					if (mrsTexteSys.BOF)
					{
						if (Operators.CompareString(Strings.UCase(Conversions.ToString(mParent.ProjektDB.Properties["Data Source Name"].Value)), Strings.UCase(Conversions.ToString(mParent.SysDB.Properties["Data Source Name"].Value)), false) != 0)
						{
							mrsTexteSys.Close();
							mrsTexteSys = null;
							dbConnection = mParent.ProjektDB;
							if (!DrataTec.Function.MAllgemein.dwDB.OeffneRecordset(ref mrsTexteSys, ref dbConnection, strSQLHilfe, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdText))
							{
								return;
							}
							if ((mrsTexteSys.BOF))
							{
								// nunmehr Norm-DB abargeifen
								mrsTexteSys.Close();
								mrsTexteSys = null;
								dbConnection = mParent.SysDB;
								if (!DrataTec.Function.MAllgemein.dwDB.OeffneRecordset(ref mrsTexteSys, ref dbConnection, strSQLHilfe, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdText))
								{
									return;
								}
							}
						}
					}
					strSQLHilfe = SQLTexte;
					
					if ((mParent.FuerABS & mParent.ABSErsetzen))
					{
						strSQLHilfe = DrataTec.Function.MAllgemein.dwString.glErsetzen(strSQLHilfe, "HilfeTexte", "ABHilfeTexte", 1, -1, false);
					}
					else if ((Operators.CompareString(Strings.Left(mParent.HKenner, 2), "FT", false) == 0))
					{
						strSQLHilfe = strSQLHilfe + " WHERE HTKENNER='" + SqlText(mParent.HKenner) + "'";
					}
					if ((mrsTexte != null))
					{
						mrsTexte.Close();
						mrsTexte = null;
					}
					dbConnection = mParent.ProjektDB;
					if (!DrataTec.Function.MAllgemein.dwDB.OeffneRecordset(ref mrsTexte, ref dbConnection, strSQLHilfe, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdText))
					{
						return;
					}
				}
			}
			catch (Exception ex)
			{
				ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-App");
			}
		}

		public void RefreshList()
		{
			try
			{
				// SetRecordsets must come first, since SetTree reads the recordsets it opens.
				// TSMSuchen is only ever shown here, never hidden.
				SetRecordsets();
				SetTree();
				Positionieren();
				if ((mParent.Bereich & 8) != 0)
				{
					this.TSMSuchen.Visible = true;
				}
			}
			catch (Exception ex)
			{
				ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-App");
			}
		}

	}
}
