/*
 * Help-list routines for three kinds of entries: street keys, min/max ranges and text entries.
 * They work on ADO recordsets the form holds (mrsFields, mrsMinMax, mrsTexte) and on the list view
 * lvListView. The Einrichten… methods set labels and columns, the Liste… methods fill the list
 * from a filtered clone of a recordset, and the Save… methods write the edit boxes txtKuerzel and
 * txtLangtext back into the recordset and into the current item mAktItem. Before a change is
 * stored, checks run SQL built from the field catalogue in mrsFields: StrInUse looks for rows that
 * use a street key, MinMaxLimitOK looks for stored values outside a new range, and ExistStr looks
 * for a duplicate key in the list. Each list item's Name carries the record ID, which the save
 * methods pass to Find to locate the row.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using DrataTec.Function;
using DrataTec.Model;
using DrataTec.Constants;
using DrataTec.Components;
using File = System.IO.File;

namespace DrataTec.Formulare {
    internal partial class frmHlp : System.Windows.Forms.Form {

        // =========================================================================
        // Allgemeine Routinen
        // =========================================================================
        
        // Prüfen, ob StrassenSchlüssel von irgendwo verbraucht wird
        private bool StrInUse(ListViewItem litItem, bool bQuiet)
        {
            // Returns true when the key in litItem.Text is referenced by a row in some catalogued
            // field, or when the check throws. It returns false when the key is free or when the
            // check cannot be run. bQuiet only suppresses the beep and the message box; the return
            // value is the same either way.
            var rsCheck = default(ADODB.Recordset);
            string strWhere;
            string strSQL;
            string strMessage;
            var rsItem = default(ADODB.Recordset);
            ADODB.Connection connMDB;
            ADODB.Connection connAll;

            try
            {

                
                rsCheck = null;
                strWhere = "";
                strSQL = "";
                strMessage = "";
                rsItem = null;
                connMDB = null;
                connAll = null;
                // Catalogue rows whose Hilfeverzweigung is STRASSE or ST mark the fields that hold
                // street keys.
                string argstrSQLWhere = "Hilfeverzweigung =" + "'" + "STRASSE" + "'" + " Or Hilfeverzweigung =" + "'" + "ST" + "'";

                // Falls neues 'Environment' oder Testumgebung
                if (MAllgemein.Session.AktProjekt == "$$TIFF-DB$$")
                {
                    // nicht prüfen !
                    return false;
                }
                // Falls Filter nicht gesetzt war
                else if (mrsFields == null)
                {
                    // With no field catalogue loaded the method gives the same answer as a key
                    // found in use.
                    return true;
                }
                // Falls nichts ausgewählt wurde
                else if ((litItem.Text ?? "") == (""))
                {
                    // An empty selection has nothing to look up and is reported as free.
                    return false;
                }                
                // where berechnen
                strWhere = argstrSQLWhere;

                // mrsFields is rewound before filtering. The filter stays set on this shared
                // recordset after the method returns, which is why MinMaxLimitOK sets its own
                // filter before looping.
                if (!mrsFields.BOF)
                    mrsFields.MoveFirst();

                // Filter setzen
                mrsFields.Filter = strWhere;

                // MDB oder DBServer?
                if ((MAllgemein.Session.ProjektPfad ?? "") != (""))
                {
                    // MDB öffnen
                    if (!MAllgemein.dwDB.OpenDBShared(ref connMDB, MAllgemein.Session.ProjektPfad, MAllgemein.Session.User, MAllgemein.Session.Password, MAllgemein.dwRP.tfSystemDBDatei, ""))
                    {
                        return false;
                    }
                }
                // Falls Pfad noch ermittelt werden muß
                else
                {
                    // Without a ProjektPfad the MDB path is built from the data folder. For
                    // example, tfDatPfad "D:\Daten" and project "P1" give "D:\Daten\P1\P1.mdb".
                    // The trailing-backslash test avoids a doubled separator when the folder
                    // already ends with one.
                    string argstrDBBezeichnung = MAllgemein.dwRP.tfDatPfad;
                    if (!(Strings.Right(argstrDBBezeichnung, 1) == @"\"))
                    {
                        argstrDBBezeichnung = argstrDBBezeichnung + @"\";
                    }
                    argstrDBBezeichnung = argstrDBBezeichnung + MAllgemein.Session.AktProjekt + @"\" + MAllgemein.Session.AktProjekt + ".mdb";
                    if (!MAllgemein.dwDB.OpenDBShared(ref connMDB, argstrDBBezeichnung, MAllgemein.Session.User, MAllgemein.Session.Password, MAllgemein.dwRP.tfSystemDBDatei, ""))
                    {
                        return false;
                    }
                }

                // mrsFields durchlaufen
                while (!mrsFields.EOF)
                {
                    // diese Tabelle durchsuchen
                    strSQL = "Select " + mrsFields.Fields["FELDNAME"].Value.ToString() + " from [" + mrsFields.Fields["TABELLENNAME"].Value.ToString() + "] where " + mrsFields.Fields["FELDNAME"].Value.ToString() + " =" + Conversion.Val(litItem.Text).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    // One query per catalogued field. Conversion.Val reads the leading number of
                    // the key text, so "12a" yields 12, and InvariantCulture keeps a decimal point
                    // in the SQL. Any returned row means the key is in use.
                    if (MAllgemein.dwDB.OeffneRecordset(ref rsCheck, ref connMDB, strSQL))
                    {
                        if (!rsCheck.EOF)
                        {
                            if (!bQuiet)
                            {
                                Interaction.Beep();
                                // TabDisp and FeldDisp give readable table and field names for the
                                // message, and glLineWrap wraps the text at 80 characters.
                                strMessage = "Der Straßenschlüssel " + "'" + litItem.Text + "'" + " ist bereits bei einigen Datensätzen verwendet worden und kann weder geändert noch gelöscht werden!" + "\r\n\r\n" + "(Fundstelle:" + "\r\n" + "Tabelle: " + mrsFields.Fields["TabDisp"].Value.ToString() + " - Feld: " + mrsFields.Fields["FeldDisp"].Value.ToString() + ")";
                                Interaction.MsgBox(MAllgemein.dwString.glLineWrap(strMessage, 80), MsgBoxStyle.Exclamation, cProgname);
                            }
                            // The recordset is closed before reporting the hit.
                            rsCheck.Close();
                            rsCheck = null;
                            return true;
                        }
                        else
                        {
                            rsCheck.Close();
                            rsCheck = null;
                        }


                    }
                    // No row in this field, so the loop moves to the next catalogued field.
                    mrsFields.MoveNext();
                }

                // falls Umgebungsdb
                if ((mParent.ProjektDB.ConnectionString ?? "") == (mParent.SysDB.ConnectionString ?? ""))
                {
                    // Second pass over a different catalogue. When the project and system
                    // connections share a connection string, the field list comes from
                    // Systemtabellen/Systemfelder over a system-DB connection. Otherwise it comes
                    // from ABTabellen/ABFelder in the project MDB. Both queries alias their
                    // display columns to FeldDisp and TabDisp, so the loop below reads either
                    // result the same way.
                    connAll = MAllgemein.dwObjects.GetSysDB(MAllgemein.Session.User, MAllgemein.Session.Password, "", MAllgemein.dwRP.tfSystemDBDatei);
                    strSQL = "SELECT Systemfelder.Langtext" + " " + "AS FeldDisp, Systemfelder.Feldname, Systemtabellen.Tabellenname, Systemtabellen.TabDisplayname" + " " + "AS TabDisp, Systemfelder.Hilfeverzweigung" + " " + "FROM Systemtabellen INNER JOIN Systemfelder ON Systemtabellen.SYSTABID = Systemfelder.RELZUTAB WHERE Systemfelder.Hilfeverzweigung =" + "'" + "STRASSE" + "'" + " Or Systemfelder.Hilfeverzweigung =" + "'" + "ST" + "'";
                    // If the catalogue cannot be opened, the key is reported as free.
                    if (!MAllgemein.dwDB.OeffneRecordset(ref rsItem, ref connAll, strSQL))
                    {
                        return false;
                    }
                }
                else
                {
                    strSQL = "SELECT ABFelder.Langtext" + " " + "AS FeldDisp, ABFelder.Feldname, ABTabellen.Tabellenname, ABTabellen.TabDisplayname" + " " + "AS TabDisp, ABFelder.Hilfeverzweigung" + " " + "FROM ABTabellen INNER JOIN ABFelder ON ABTabellen.SYSTABID = ABFelder.RELZUTAB WHERE ABFelder.Hilfeverzweigung =" + "'" + "STRASSE" + "'" + " Or ABFelder.Hilfeverzweigung =" + "'" + "ST" + "'";
                    if (!MAllgemein.dwDB.OeffneRecordset(ref rsItem, ref connMDB, strSQL))
                    {
                        return false;
                    }
                }

                // MinMax durchlaufen
                if (rsItem is object)
                {
                    if (!rsItem.BOF)
                        rsItem.MoveFirst();
                    while (!rsItem.EOF)
                    {
                        // The data query always runs on connMDB, even when the catalogue came from
                        // connAll. Conversions.ToInteger throws on text that is not a whole
                        // number, unlike Val in the first pass. Such an exception lands in the
                        // catch and the method returns true.
                        strSQL = "Select "+ rsItem.Fields["FELDNAME"].Value + " from [" + rsItem.Fields["TABELLENNAME"].Value + "] where " + rsItem.Fields["FELDNAME"].Value + " =" + Conversions.ToInteger(litItem.Text).ToString();
                        if (MAllgemein.dwDB.OeffneRecordset(ref rsCheck, ref connMDB, strSQL))
                        {
                            if (!rsCheck.EOF)
                            {
                                if (!bQuiet)
                                {
                                    Interaction.Beep();
                                    strMessage = "Der Straßenschlüssel " + "'" + litItem.Text + "'" + " ist bereits bei einigen Datensätzen verwendet worden und kann weder geändert noch gelöscht werden!" + "\r\n\r\n" + "(Fundstelle:" + "\r\n" + "Tabelle: " + rsItem.Fields["TabDisp"].Value + " - Feld: " + rsItem.Fields["FeldDisp"].Value + ")";
                                    Interaction.MsgBox(MAllgemein.dwString.glLineWrap(strMessage, 80), MsgBoxStyle.Exclamation, cProgname);
                                }
                                // falls Umgebungsdb  
                                if ((mParent.ProjektDB.ConnectionString ?? "") == (mParent.SysDB.ConnectionString ?? ""))
                                {
                                    connAll.Close();
                                    connAll = null;
                                }
                                connMDB.Close();
                                connMDB = null;
                                return true;
                            }
                            rsCheck.Close();
                            rsCheck = null;
                        }
                        rsItem.MoveNext();
                    }
                    // rsItem is closed after every catalogued field has been checked without a
                    // hit.
                    rsItem.Close();
                    rsItem = null;
                }

                // falls Umgebungsdb
                if ((mParent.ProjektDB.ConnectionString ?? "") == (mParent.SysDB.ConnectionString ?? ""))
                {
                    connAll.Close();
                    connAll = null;
                }
                connMDB.Close();
                connMDB = null;
                // Neither pass found the key in any field, so it is free.
                return false;
            }
            catch (Exception exc)
            {
                // An exception is shown in a message box and counted as the key being in use.
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "MELNOLIO-EVRATIX");
                return true;
            }
        }

        // Prüfen, ob STrassenSchlüssel schon vorhanden ist
        private bool ExistStr(string strEintrag)
        {
            // The texts are compared as integers, so "007" and "7" both give 7 and count as a
            // duplicate. When editing, a match on the item whose Name equals mAktItem.Name is the
            // record itself and is skipped. The first duplicate shows a message and returns true.
            bool bExist = false;

            try
            {


                foreach (ListViewItem litItem in lvListView.Items)
                {
                    if (Conversions.ToInteger(litItem.Text) == Conversions.ToInteger(strEintrag))
                    {
                        // For a new entry every numeric match is a duplicate.
                        if (mbNeu)
                            bExist = true;
                        else if ((mAktItem.Name ?? "") != (litItem.Name ?? ""))
                        {
                            bExist = true;
                        }
                    }
                    if (bExist)
                    {
                        Interaction.MsgBox("Der Eintrag ist bereits vorhanden!", MsgBoxStyle.Exclamation, cProgname);
                        return true;
                    }
                }

                return false;
            }
            catch (Exception exc)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "MELNOLIO-EVRATIX");
                // An exception, for example from non-numeric text in ToInteger, is logged only to
                // the debug console, without a message box. It returns true, so the entry is
                // treated as existing.
                return true;
            }
        }

        // =========================================================================
        // Routinen für mnuEditSehen
        // =========================================================================

        // Listeneinrichtung für MinMax
        private void EinrichtenFuerMinMax()
        {
            try
            {


                // Beschriftungen
                lblKuerzel.Text = "Minimum:";
                // In this list the edit boxes hold the range: txtKuerzel is the minimum and
                // txtLangtext the maximum. SaveMinMax and MinMaxLimitOK read them that way.
                lblLangtext.Text = "Maximum:";

                // Liste bereinigen
                lvListView.Columns.Clear();
                // The first column has key "", header cParamBereich and width 233. The two numeric
                // columns are right-aligned. Unlike EinrichtenFuerTexte, no sort column or order
                // is set here.
                lvListView.Columns.Add("", cParamBereich, 233);
                lvListView.Columns.Add("Minimum", 66, HorizontalAlignment.Right);
                lvListView.Columns.Add("Maximum", 66, HorizontalAlignment.Right);

                return;
            }
            catch (Exception exc)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "MELNOLIO-EVRATIX");
            }
        }

        // Liste für MinMax 
        private void ListeFuerMinMax(string strBsys)
        {
            try
            {

                // ListeFuerMinMax fills the list with the ranges whose HMMBSYS equals strBsys. It
                // appends items and does not clear them.
                ListViewItem litItem = null;
                ADODB.Recordset rsLifo = null;
                string strFilter = "";
                string strCode = "";
                string strAnz = "";
                string strAbs = "";
                string strZahl = "";

                // With nothing loaded, the method returns without touching the list or the menus.
                if (mrsMinMax is null)
                {
                    return;
                }

                // Filter erstellen
                strFilter = "HMMBSYS=" + "'" + strBsys + "'";
                // Filtering a Clone leaves the filter and position of mrsMinMax untouched;
                // SaveMinMax later searches mrsMinMax with Find.
                rsLifo = mrsMinMax.Clone();
                rsLifo.Filter = strFilter;

                // Falls nichts da ist
                if (rsLifo.EOF & rsLifo.BOF)
                {
                    // EOF and BOF both true means the filter matched nothing. Returning here
                    // leaves the list and the menu states as they were.
                    return;
                }
                rsLifo.MoveFirst();

                // Liste aufbauen
                lvListView.ListViewItemSorter = null;
                // The sorter is detached while filling so the list does not re-sort on each Add.
                // It is reattached afterwards, but Sort is not called, so rows keep recordset
                // order until the next sort.
                lvListView.BeginUpdate();
                while (!rsLifo.EOF)
                {
                    strCode = MAllgemein.dwSQL.glDBValueToString(rsLifo.Fields["HMMID"]);
                    strAnz = MAllgemein.dwSQL.glDBValueToString(rsLifo.Fields["HMMBEREICH"]);
                    strAbs = MAllgemein.dwSQL.glDBValueToString(rsLifo.Fields["HMMMIN"]);
                    strZahl = MAllgemein.dwSQL.glDBValueToString(rsLifo.Fields["HMMMAX"]);
                    // The item's Name is HMMID, which SaveMinMax passes to Find. The text is the
                    // area, and the subitems are the minimum and the maximum.
                    litItem = lvListView.Items.Add(strCode, strAnz, "");
                    lvListView.Columns[0].Tag = null;
                    litItem.SubItems.Add(new ListViewItem.ListViewSubItem(null, strAbs));
                    litItem.SubItems.Add(new ListViewItem.ListViewSubItem(null, strZahl));
                    // Tag packs further fields as key:=value; pairs, for example
                    // "Laenge1:=5;Laenge2:=2;Einheit:=mm;Kenner:=A;". Anything reading the Tag has
                    // to parse this layout.
                    litItem.Tag = "Laenge1:=" + rsLifo.Fields["HMMVORKOMMA"].Value.ToString() + ";" + "Laenge2:=" + rsLifo.Fields["HMMNACHKOMMA"].Value.ToString() + ";" + "Einheit:=" + MAllgemein.dwSQL.glDBValueToString(rsLifo.Fields["HMMEINHEIT"]) + ";" + "Kenner:=" + MAllgemein.dwSQL.glDBValueToString(rsLifo.Fields["HMMKENNER"]) + ";";
                    rsLifo.MoveNext();
                }
                lvListView.EndUpdate();
                lvListView.ListViewItemSorter = ListItemSorter;
                rsLifo.Close();
                rsLifo = null;

                // The field menu entries and the toolbar button are enabled only when the list has
                // rows.
                mnuEditFlds.Enabled = (lvListView.Items.Count > 0);
                mnuEditFlds1.Enabled = (lvListView.Items.Count > 0);
                _tbToolBar_Button8.Enabled = (lvListView.Items.Count > 0);

                // Falls Liste gefüllt
                if (lvListView.Items.Count > 0)
                {
                    lvListView.Items[0].Selected = true;
                }
            }
            catch (Exception exc)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "MELNOLIO-EVRATIX");
            }
        }

        // reagieren falls Save MinMax
        private void SaveMinMax()
        {
            try
            {
                // *** id im Finder suchen ***
                if (!mrsMinMax.BOF)
                    mrsMinMax.MoveFirst();
                // Find searches forward from the current row, so rewinding first lets it reach
                // every row. If HMMID is not found the recordset is at EOF and nothing is saved.
                mrsMinMax.Find("HMMID=" + mAktItem.Name);

                // Prüfen, ob Änderung erlaubt

                if (!mrsMinMax.EOF)
                {
                    // The HMMKENNER of the found row chooses which catalogued fields MinMaxLimitOK
                    // checks. The new range is stored only if no existing value lies outside it.
                    if (MinMaxLimitOK(MAllgemein.dwSQL.glDBValueToString(mrsMinMax.Fields["HMMKENNER"])))
                    {
                        mAktItem.SubItems[1].Text = txtKuerzel.Text;
                        mAktItem.SubItems[2].Text = txtLangtext.Text;

                        // rs speichern
                        mrsMinMax.Fields["HMMMIN"].Value = mAktItem.SubItems[1].Text;
                        mrsMinMax.Fields["HMMMAX"].Value = mAktItem.SubItems[2].Text;
                        mrsMinMax.Update();
                        mParent.ListChanged = true;

                    }
                }
            }
            catch (Exception exc)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "MELNOLIO-EVRATIX");
            }
        }

        // prüfen, ob die neuen Grenzen von Recs überschritten werden 
        private bool MinMaxLimitOK(string strKenner)
        {
            // Returns true when no stored value in the fields tied to strKenner lies outside the
            // range in the edit boxes. A hit shows a message and returns false.
            ADODB.Recordset rsCheck;
            string strWhere;
            string strSQL;
            string strMessage;

            try
            {
                rsCheck = null;
                strWhere = "";
                strSQL = "";
                strMessage = "";

                // Falls Testumgebung, nicht prüfen
                if (MAllgemein.Session.AktProjekt == "$$TIFF-DB$$")
                {
                    // nicht prüfen !
                    return true;
                }
                // Falls Filter nicht gesetzt war
                else if (mrsFields == null)
                {
                    // With no field catalogue the check fails, so SaveMinMax stores nothing.
                    return false;
                }

                // where berechnen
                strWhere = "Hilfeverzweigung =" + "'" + "MM" + strKenner + "'";

                // Filter setzen
                if (!mrsFields.BOF)
                    mrsFields.MoveFirst();
                mrsFields.Filter = strWhere;

                // mrsFields durchlaufen
                while (!mrsFields.EOF)
                {
                    // For INHTYP "C" the field holds text, so val() converts it before comparing;
                    // other fields are compared directly. With minimum 10 and maximum 50, stored
                    // values 5 or 60 match and block the save, while 30 does not. Null values
                    // never match.
                    if (mrsFields.Fields["INHTYP"].Value.ToString() == "C")
                        strSQL = "Select " + mrsFields.Fields["FELDNAME"].Value.ToString() + " from " + mrsFields.Fields["TABELLENNAME"].Value.ToString() + " where (val(" + mrsFields.Fields["FELDNAME"].Value.ToString() + ") <" +  MAllgemein.dwSQL.glSQLNumber(txtKuerzel.Text) + " or val(" + mrsFields.Fields["FELDNAME"].Value.ToString() + ") >" +  MAllgemein.dwSQL.glSQLNumber(txtLangtext.Text) + ") and Not IsNull(" + mrsFields.Fields["FELDNAME"].Value.ToString() + ")";
                    else
                    {
                        strSQL = "Select " + mrsFields.Fields["FELDNAME"].Value.ToString() + " from " + mrsFields.Fields["TABELLENNAME"].Value.ToString() + " where (" + mrsFields.Fields["FELDNAME"].Value.ToString() + " <" +  MAllgemein.dwSQL.glSQLNumber(txtKuerzel.Text) + " or " + mrsFields.Fields["FELDNAME"].Value.ToString() + " >" +  MAllgemein.dwSQL.glSQLNumber(txtLangtext.Text) + ") and Not IsNull(" + mrsFields.Fields["FELDNAME"].Value.ToString() + ")";
                    }
                    // When Ohne0 is set, zero values are excluded. With minimum 10, a stored 0
                    // then no longer blocks the save.
                    if (mParent.Ohne0)
                    {
                        if (mrsFields.Fields["INHTYP"].Value.ToString() == "C")
                            strSQL = strSQL + " and val(" + mrsFields.Fields["FELDNAME"].Value.ToString() + ")<>0";
                        else
                            strSQL = strSQL + " and " + mrsFields.Fields["FELDNAME"].Value.ToString() + "<>0";
                    }
                    // The query runs on ProjektDBFuerTest, copied to a local because
                    // OeffneRecordset takes the connection by ref.
                    ADODB.Connection connTest = mParent.ProjektDBFuerTest;
                    if (MAllgemein.dwDB.OeffneRecordset(ref rsCheck, ref connTest, strSQL, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdText))
                    {
                        if (!rsCheck.EOF)
                        {
                            // The first field with an offending value ends the check, and its
                            // table and field are named in the message.
                            strMessage = "Der neue Eintrag unterschreitet bzw. überschreitet bestehende Einträge bei den Datensätzen " + " und kann deshalb nicht gespeichert werden!" + "\r\n\r\n" + "(Fundstelle:" + "\r\n" + "Tabelle: " + mrsFields.Fields["TabDisp"].Value.ToString() + " - Feld: " + mrsFields.Fields["FeldDisp"].Value.ToString() + ")";
                            Interaction.MsgBox(MAllgemein.dwString.glLineWrap(strMessage, 80), MsgBoxStyle.Exclamation, cProgname);
                            return false;
                        }
                        else
                        {
                            rsCheck.Close();
                            rsCheck = null;
                        }
                    }
                    mrsFields.MoveNext();
                }

                // Every catalogued field for this kenner stayed within the range.
                return true;
            }
            catch (Exception exc)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "MELNOLIO-EVRATIX");
            }

            // This return is also reached after an exception, so a failed check blocks the save.
            return false;
        }

        // Projektpfad ermitteln 
        private string GetProjPath()
        {
            try
            {


                // Returns an empty string when no project is set. Every other path, including an
                // exception, ends by returning null; tfTIFFDatei is only tested for existence.
                string strPath = "";

                // falls Testumgebung
                if ((MAllgemein.Session.AktProjekt ?? "") == "")
                {
                    return "";
                }
                // Tiff-Mdb
                strPath = MAllgemein.dwRP.tfTIFFDatei;
                if (System.IO.File.Exists(strPath))
                {
                }
            }
            catch (Exception exc)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "MELNOLIO-EVRATIX");
            }

            // Reached by every path except the empty-project one.
            return null;
        }

        // =========================================================================
        // Routinen für mnuEditHTWs
        // =========================================================================

        // Listeneinrichtung für Texte
        private void EinrichtenFuerTexte()
        {
            try
            {


                // Beschriftungen
                lblKuerzel.Text = "Kürzel:";
                lblLangtext.Text = "Langtext:";

                // Liste bereinigen
                lvListView.Columns.Clear();
                // Two columns are set up. The third, empty subitem that ListeFuerTexte adds has no
                // column of its own.
                lvListView.Columns.Add("", "Kürzel", 100);
                lvListView.Columns.Add("", "Langtext", 233);

                // Sort column and order come from intSortkeyT and intSortorderT. The order is cast
                // to SortOrder, where 0 is None, 1 Ascending and 2 Descending. ListeFuerTexte
                // applies them with Sort.
                ListItemSorter.SortColumn = intSortkeyT;
                ListItemSorter.Order = (SortOrder)intSortorderT;

                return;
            }
            catch (Exception exc)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "MELNOLIO-EVRATIX");
            }
        }

        // Liste für Texte
        private void ListeFuerTexte(ref string strBsys, ref string strKenner)
        {
            try
            {


                // ListeFuerTexte appends the text entries whose HTKENNER equals strKenner. strBsys
                // and strKenner are passed by ref but not changed here.
                ListViewItem litItem = null;
                ADODB.Recordset rsLifo = null;
                string strFilter = "";
                string strCode = "";
                string strEnd = "";
                string strKurz = "";
                string strLang = "";
                string Verknuepfung = "";

                if (mrsTexte is null)
                {
                    return;
                }

                // Filter erstellen
                strFilter = "HTKENNER=" + "'" + strKenner + "'";
                // AktVerknuepfung is read once. When it is non-empty, only rows whose long text
                // contains it are listed.
                Verknuepfung = mParent.AktVerknuepfung;
                rsLifo = mrsTexte.Clone();
                rsLifo.Filter = strFilter;

                // Falls nichts da ist
                if (rsLifo.EOF & rsLifo.BOF)
                {
                    return;
                }
                rsLifo.MoveFirst();

                // Liste aufbauen
                lvListView.ListViewItemSorter = null;
                lvListView.BeginUpdate();
                while (!rsLifo.EOF)
                {
                    strCode = MAllgemein.dwSQL.glDBValueToString(rsLifo.Fields["HTID"]);
                    strKurz = MAllgemein.dwSQL.glDBValueToString(rsLifo.Fields["HTEINTRAG"]);
                    strLang = MAllgemein.dwSQL.glDBValueToString(rsLifo.Fields["HTLANGTEXT"]);
                    if ((Verknuepfung ?? "") != (""))
                    {
                        // InStr with Binary compares case-sensitively, so "Rohr" matches
                        // "Rohrleitung" but not "rohrleitung".
                        if (Strings.InStr(1, strLang, Verknuepfung, CompareMethod.Binary) > 0)
                        {
                            litItem = lvListView.Items.Add(strCode, strKurz, "");
                            lvListView.Columns[0].Tag = null;
                            litItem.SubItems.Add(new ListViewItem.ListViewSubItem(null, strLang));
                            // strEnd is never assigned, so the third subitem is always empty.
                            litItem.SubItems.Add(new ListViewItem.ListViewSubItem(null, strEnd));
                        }
                    }
                    else
                    {
                        litItem = lvListView.Items.Add(strCode, strKurz, "");
                        lvListView.Columns[0].Tag = null;
                        litItem.SubItems.Add(new ListViewItem.ListViewSubItem(null, strLang));
                        litItem.SubItems.Add(new ListViewItem.ListViewSubItem(null, strEnd));
                    }
                    rsLifo.MoveNext();
                }
                lvListView.EndUpdate();
                // After the sorter is reattached, Sort applies the column and order set in
                // EinrichtenFuerTexte. Item 0, selected below, is therefore the first row in
                // sorted order.
                lvListView.ListViewItemSorter = ListItemSorter;
                rsLifo.Close();
                rsLifo = null;

                // Liste sortieren
                lvListView.Sort();

                // Falls Liste gefüllt
                if (lvListView.Items.Count > 0)
                {
                    lvListView.Items[0].Selected = true;
                }

                // Toolbarbuttons
                mnuEditDelete.Enabled = lvListView.Items.Count > 0 && (mParent.UmfangRechte & 8) != 0;
                mnuEditDelete1.Enabled = lvListView.Items.Count > 0 && (mParent.UmfangRechte & 8) != 0;
                _tbToolBar_Button6.Enabled = lvListView.Items.Count > 0 && (mParent.UmfangRechte & 8) != 0;
                mnuEditTrans.Enabled = lvListView.Items.Count > 0 && mParent.FuerAuswahl;
                mnuEditTrans1.Enabled = lvListView.Items.Count > 0 && mParent.FuerAuswahl;
                _tbToolBar_Button2.Enabled = lvListView.Items.Count > 0 && mParent.FuerAuswahl;
                mnuEditFlds.Enabled = lvListView.Items.Count > 0;
                mnuEditFlds1.Enabled = lvListView.Items.Count > 0;
                _tbToolBar_Button8.Enabled = lvListView.Items.Count > 0;
            }
            catch (Exception exc)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "MELNOLIO-EVRATIX");
            }
        }

        // reagieren falls Save HTW
        private void SaveHT()
        {
            // bTA is true only between BeginTrans and CommitTrans, so the catch rolls back only a
            // transaction that is still open.
            bool bTA = false;
            try
            {


                // Order of checks: HTExist rejects the entry first. For an existing entry whose
                // Kürzel changed, HTInUse then blocks the save. Only after both checks does the
                // row get written.
                string strId = "";
                ListViewItem itmNew = null;

                // Pflichteingabe
                if (HTExist(txtKuerzel.Text))
                {
                    return;
                }
                // Usage is checked only when an existing entry's Kürzel changes; a changed long
                // text alone is saved without this check.
                if (!mbNeu)
                {
                    if ((txtKuerzel.Text ?? "") != (mAktItem.Text ?? ""))
                    {
                        if (HTInUse(mAktItem, false))
                        {
                            // Änderung von Strassenschlüssel verhindern
                            return;
                        }
                    }
                }

                // Falls bearbeitet
                if (!mbNeu)
                {

                    // *** id im Finder suchen ***
                    if (!mrsTexte.BOF)
                        mrsTexte.MoveFirst();
                    // The row is located by HTID. If it is missing, the method returns before any
                    // transaction starts.
                    mrsTexte.Find("HTID=" + mAktItem.Name);
                    if (mrsTexte.EOF)
                    {
                        return;
                    }

                    // TA starten
                    mParent.ProjektDB.BeginTrans();
                    bTA = true;
                }

                // Falls neu
                else
                {

                    // TA starten
                    mParent.ProjektDB.BeginTrans();
                    bTA = true;

                    // und anhängen
                    mrsTexte.AddNew();
                }
                // New and edited rows get the same three fields, with HTKENNER taken from
                // mAktNode.strKenner.
                mrsTexte.Fields["HTKENNER"].Value = mAktNode.strKenner;
                mrsTexte.Fields["HTEINTRAG"].Value = txtKuerzel.Text;
                mrsTexte.Fields["HTLANGTEXT"].Value = txtLangtext.Text;
                mrsTexte.Update();

                // TA beenden
                mParent.ProjektDB.CommitTrans();
                // Cleared right after commit so a later exception does not try to roll back a
                // committed transaction.
                bTA = false;
                mParent.ListChanged = true;

                // Listeneintrag schreiben
                if (mbNeu)
                {
                    // ID holen
                    strId = MAllgemein.dwSQL.glDBValueToString(mrsTexte.Fields["HTID"]);

                    // in der Liste anhängen
                    itmNew = lvListView.Items.Add(strId, "", "");
                    // The new item's Name is the HTID read from the saved record after Update.
                    // This is the same key ListeFuerTexte uses and that Find later looks up.
                    lvListView.Columns[0].Tag = null;
                    itmNew.Text = txtKuerzel.Text;
                    itmNew.SubItems.Add(new ListViewItem.ListViewSubItem(null, txtLangtext.Text));
                    // The empty third subitem matches the layout from ListeFuerTexte. The new item
                    // then becomes mAktItem, the item later checks and edits refer to.
                    itmNew.SubItems.Add(new ListViewItem.ListViewSubItem(null, ""));

                    // neuen Satz zum aktuellen machen
                    mAktItem = itmNew;
                }
                else
                {

                    // Eintrag nachziehen
                    mAktItem.Text = txtKuerzel.Text;
                    // The visible row of the edited entry is updated; the list is not re-sorted.
                    mAktItem.SubItems[1].Text = txtLangtext.Text;
                }
            }
            catch (Exception exc)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "MELNOLIO-EVRATIX");
                // Undoes the recordset write only if the exception came while the transaction was
                // open.
                if (bTA)
                    mParent.ProjektDB.RollbackTrans();
            }
        }
    }
}
