/*
 * Shows the entries of BearbList, and in Schnittstellen mode also BearbList2, as items of an
 * AdvancedMenu inside a frmPWDlgFull parent. A click or Enter on an item either starts a program
 * or raises BearbOpened. ListeFuellen rebuilds the menu on every visibility change, using the
 * standard, ABS, Schnittstellen or Extra layout that the three flags select.
 * AdvancedMenu_ItemClicked maps menu indices back to list positions and must follow that same
 * layout. Bearbeitersystem and BearbeiterMacro are set just before BearbOpened is raised, so
 * subscribers can read the chosen path and macro. ABS choices are checked against one Access
 * database and stored in another through ADODB, the layout is recomputed on every resize, and
 * arrow, Enter and Backspace keys drive the menu.
 */
using ADODB;
using DrataTec.Constants;
using DrataTec.Constants.AdvancedMenu;
using DrataTec.Constants.Native;
using DrataTec.Controls.AdvancedMenu;
using DrataTec.Formulare;
using DrataTec.Function;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DrataTec.Ansichten
{
    internal partial class FramePWDlgFullBearbDetail : UserControl
    {
        /// <summary>
        /// Event handlers are attached before InitializeComponent, and the three mode flags and the
        /// green dot color get their defaults. frmParent is stored last; ListeFuellen, the ABS
        /// database helpers and the button and key handlers all depend on it.
        /// </summary>
        public FramePWDlgFullBearbDetail(frmPWDlgFull Parent)
        {
            this.VisibleChanged += this.FramePWDlgFullBearbDetail_VisibleChanged;
            this.Load += this.FramePWDlgFullBearbDetail_Load;
            this.SizeChanged += this.FramePWDlgFullBearbDetail_SizeChanged;
            _ABS = false;
            _Extra = false;
            _Schnittstellen = false;
            _DotColor = Color.Green;
            this.InitializeComponent();
            frmParent = Parent;
        }

        /// <summary>
        /// Standard, Schnittstellen-export and Extra entries are read through glExtractString with
        /// separator '|': position 0 gives the menu title, 1 the program or database path and 3 the
        /// macro. In ABS mode, entry 0 supplies the path and macro, and entries from 1 on carry
        /// Display, ABS and ABSPW parameters.
        /// </summary>
        private List<string> _BearbList;

        /// <summary>
        /// Liste mit der ersten Gruppe der Bearbeiterssysteme
        /// </summary>
        [Description("Bestimmt die Liste mit den Bearbeitersystemen.")]
        [Category("Verhalten")]
        [NotifyParentProperty(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public List<string> BearbList
        {
            get
            {
                return this._BearbList;
            }

            set
            {
                // Assigning a new list does not rebuild the menu; the change shows up only when
                // ListeFuellen runs on the next visibility change.
                this._BearbList = value;
            }
        }

        /// <summary>
        /// Read only in Schnittstellen mode, where its entries form the Import group placed after
        /// all Export items.
        /// </summary>
        private List<string> _BearbList2;

        /// <summary>
        /// Liste mit der zweiten Gruppe der Bearbeiterssysteme
        /// </summary>
        [Description("Bestimmt die zweite Liste mit den Bearbeitersystemen.")]
        [Category("Verhalten")]
        [NotifyParentProperty(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        public List<string> BearbList2
        {
            get
            {
                return this._BearbList2;
            }

            set
            {
                this._BearbList2 = value;
            }
        }

        /// <summary>
        /// The three flags act as a priority chain in both ListeFuellen and
        /// AdvancedMenu_ItemClicked: all false selects the standard mode, otherwise ABS wins over
        /// Schnittstellen, which wins over Extra.
        /// </summary>
        private bool _ABS;

        /// <summary>
        /// Zeigt an, ob die Ansicht im ABS-Umfeld stattfindet
        /// </summary>
        [Description("Bestimmt, ob die Ansicht für ABS bestimmt ist.")]
        [Category("Verhalten")]
        [NotifyParentProperty(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(false)]
        public bool ABS
        {
            get
            {
                return this._ABS;
            }

            set
            {
                this._ABS = value;
            }
        }

        private bool _Extra;

        /// <summary>
        /// Zeigt an, ob die Ansicht im Extrmodus ist
        /// </summary>
        [Description("Bestimmt, ob die Ansicht für Extra bestimmt ist.")]
        [Category("Verhalten")]
        [NotifyParentProperty(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(false)]
        public bool Extra
        {
            get
            {
                return this._Extra;
            }

            set
            {
                this._Extra = value;
            }
        }

        private bool _Schnittstellen;

        /// <summary>
        /// Zeigt an, ob die Ansicht im Schnittstellenmodus ist
        /// </summary>
        [Description("Bestimmt, ob die Ansicht für Schnittstellen bestimmt ist.")]
        [Category("Verhalten")]
        [NotifyParentProperty(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(false)]
        public bool Schnittstellen
        {
            get
            {
                return this._Schnittstellen;
            }

            set
            {
                this._Schnittstellen = value;
            }
        }

        /// <summary>
        /// Copied into each item's Color when ListeFuellen creates the item, so a later change only
        /// appears after the menu is refilled.
        /// </summary>
        private Color _DotColor;

        /// <summary>
        /// Gibt oder setzt die Farbe der Punkte
        /// </summary>
        [Description("Bestimmt die Farbe des Punktes bei den einzelnen Menüpunkten.")]
        [Category("Darstellung")]
        [NotifyParentProperty(true)]
        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(typeof(Color), "Green")]
        public Color DotColor
        {
            get
            {
                return this._DotColor;
            }

            set
            {
                this._DotColor = value;
            }
        }

        /// <summary>
        /// Holds the value BearbOpened subscribers read: either the uppercased path with the user
        /// name inserted before .MDB, or "BEENDEN" when btnBeenden was pressed.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Bearbeitersystem;

        /// <summary>
        /// Gibt den im Dialog angeklickten Bearbeiter zurück oder legt fest
        /// </summary>
        public string Bearbeitersystem
        {
            get
            {
                return this._Bearbeitersystem;
            }

            set
            {
                this._Bearbeitersystem = value;
            }
        }

        /// <summary>
        /// Set together with Bearbeitersystem just before BearbOpened is raised; it is empty after
        /// btnBeenden.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _BearbeiterMacro;

        /// <summary>
        /// Gibt die für dieses Bearbeitersystem hinterlegte Macro zurück oder legt diese fest
        /// </summary>
        public string BearbeiterMacro
        {
            get
            {
                return this._BearbeiterMacro;
            }

            set
            {
                this._BearbeiterMacro = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler BearbCanceledEvent;

        /// <summary>
        /// Tritt ein, wenn die Ansicht geschlossen wird
        /// </summary>
        [Browsable(true)]
        [ReadOnly(false)]
        public event EventHandler BearbCanceled
        {
            add
            {
                EventHandler BearbCanceledEventHandler = BearbCanceledEvent;
                EventHandler withEventsValue;
                // The delegate is swapped with Interlocked.CompareExchange, and the loop retries
                // until no other thread has changed the field between the read and the swap, so
                // concurrent subscriptions are not lost.
                do
                {
                    withEventsValue = BearbCanceledEventHandler;
                    EventHandler combinedEvent = (EventHandler)System.Delegate.Combine(withEventsValue, value);
                    BearbCanceledEventHandler = System.Threading.Interlocked.CompareExchange(ref BearbCanceledEvent, combinedEvent, withEventsValue);
                }
                while ((BearbCanceledEventHandler != withEventsValue));
            }

            remove
            {
                EventHandler BearbCanceledEventHandler = BearbCanceledEvent;
                EventHandler withEventsValue;
                do
                {
                    withEventsValue = BearbCanceledEventHandler;
                    EventHandler combinedEvent = (EventHandler)System.Delegate.Remove(withEventsValue, value);
                    BearbCanceledEventHandler = System.Threading.Interlocked.CompareExchange(ref BearbCanceledEvent, combinedEvent, withEventsValue);
                }
                while ((BearbCanceledEventHandler != withEventsValue));
            }
        }

        /// <summary>
        /// Raised through OnBearbOpened after a successful menu choice and by btnBeenden; handlers
        /// receive null as the EventArgs.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler BearbOpenedEvent;

        /// <summary>
        /// Tritt ein, wenn eins der Bearbeiterssyteme angeklickt wurde
        /// </summary>
        [Browsable(true)]
        [ReadOnly(false)]
        public event EventHandler BearbOpened
        {
            add
            {
                EventHandler BearbOpenedEventHandler = BearbOpenedEvent;
                EventHandler withEventsValue;
                // Same compare-exchange retry as for BearbCanceled.
                do
                {
                    withEventsValue = BearbOpenedEventHandler;
                    EventHandler combinedEvent = (EventHandler)System.Delegate.Combine(withEventsValue, value);
                    BearbOpenedEventHandler = System.Threading.Interlocked.CompareExchange(ref BearbOpenedEvent, combinedEvent, withEventsValue);
                }
                while ((BearbOpenedEventHandler != withEventsValue));
            }

            remove
            {
                EventHandler BearbOpenedEventHandler = BearbOpenedEvent;
                EventHandler withEventsValue;
                do
                {
                    withEventsValue = BearbOpenedEventHandler;
                    EventHandler combinedEvent = (EventHandler)System.Delegate.Remove(withEventsValue, value);
                    BearbOpenedEventHandler = System.Threading.Interlocked.CompareExchange(ref BearbOpenedEvent, combinedEvent, withEventsValue);
                }
                while ((BearbOpenedEventHandler != withEventsValue));
            }
        }

        internal void OnBearbCanceled(EventArgs e)
        {
            // Raise Event BearbCanceled
            try
            {
                // The delegate is copied to a local first, so a concurrent remove between the null
                // check and the call cannot leave a null to invoke.
                EventHandler BearbCanceledEventHandler = BearbCanceledEvent;
                if (BearbCanceledEventHandler != null)
                    BearbCanceledEventHandler(this, e);
            }
            catch (Exception ex)
            {
                // An exception from a subscriber stops any later subscribers in the invocation
                // list from running. It is reported to the console through ErrorF.Show and does
                // not reach the caller.
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        internal void OnBearbOpened(EventArgs e)
        {
            // Raise Event BearbOpened
            try
            {
                EventHandler BearbOpenedEventHandler = BearbOpenedEvent;
                if (BearbOpenedEventHandler != null)
                    BearbOpenedEventHandler(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Failures in BearbOpened handlers are reported and swallowed here, so
                // AdvancedMenu_ItemClicked and btnBeenden_Click finish normally.
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Prüft die Größe und setzt die steuerelemente im referenz zueinander
        /// </summary>
        private void CheckSizeAndLocation()
        {
            try
            {
                // Back button, icon, title and the menu origin sit at fixed offsets from the top
                // left; only the menu size and the btnBeenden position follow the client size.
                this.btnBack.Location = new Point(47, 62);
                this.pbIcon.Location = new Point(104, 59);
                this.pbIcon.Size = new Size(30, 30);
                this.lblTitel.Location = new Point(140, 59);
                this.AdvancedMenu.Location = new Point(52, 130);
                // For a 522 x 450 client area, the menu width is 522 - 2*52 = 418, giving equal
                // 52-pixel margins on both sides. Its height is 450 - 130 - 35 - 23 = 262, which
                // leaves room for btnBeenden below. The checked arithmetic throws on overflow, and
                // the catch reports it.
                this.AdvancedMenu.Size = new Size(checked(this.ClientSize.Width - 2 * this.AdvancedMenu.Location.X), checked(checked(this.ClientSize.Height - this.AdvancedMenu.Location.Y - 35) - this.btnBeenden.Size.Height));
                // Places btnBeenden 15 pixels from the right and 25 from the bottom; with 522 x
                // 450 and a 105 x 23 button that is (402, 402).
                this.btnBeenden.Location = new Point(checked(this.ClientSize.Width - this.btnBeenden.Size.Width - 15), checked(this.ClientSize.Height - this.btnBeenden.Size.Height - 25));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Füllt das Menü mit den zugehenden Menüpunkten abhängig vom Mode
        /// </summary>
        private void ListeFuellen()
        {
            try
            {
                // Items and groups are cleared first so that repeated calls from VisibleChanged do
                // not duplicate entries.
                this.AdvancedMenu.Items.Clear();
                this.AdvancedMenu.Groups.Clear();
                int i;
                AdvancedMenuItem newItem;
                // Standard mode adds one item per BearbList entry and disables it when
                // frmParent.CheckBearbSys rejects the full entry string.
                if ((this.ABS == false) & (this.Schnittstellen == false) & (this.Extra == false))
                {
                    // Standard
                    if (this.BearbList != null)
                    {
                        if (this.BearbList.Count > 0)
                        {
                            var loopTo = checked(this.BearbList.Count - 1);
                            for (i = 0; i <= loopTo; i = checked(i + 1))
                            {
                                newItem = new AdvancedMenuItem();
                                newItem.Color = this.DotColor;
                                newItem.HoverBackColor = Color.FromArgb(219, 231, 243);
                                newItem.SelectedBackColor = Color.FromArgb(214, 224, 235);
                                newItem.SelectedHoverBackColor = Color.FromArgb(214, 224, 235);
                                newItem.Title = MAllgemein.dwString.glExtractString(this.BearbList[i], 0, "|");
                                if (!frmParent.CheckBearbSys(this.BearbList[i]))
                                    newItem.Enabled = false;
                                this.AdvancedMenu.Items.Add(newItem);
                            }
                        }
                    }
                }
                else if (this.ABS)
                {
                    // ABS
                    if (this.BearbList != null)
                    {
                        if (this.BearbList.Count > 0)
                        {
                            var loopTo1 = checked(this.BearbList.Count - 1);
                            // Starts at 1 because entry 0 holds the path and macro shared by every
                            // ABS choice. Menu item n therefore stands for BearbList[n + 1], which
                            // AdvancedMenu_ItemClicked relies on.
                            for (i = 1; i <= loopTo1; i = checked(i + 1))
                            {
                                newItem = new AdvancedMenuItem();
                                newItem.Color = this.DotColor;
                                newItem.HoverBackColor = Color.FromArgb(219, 231, 243);
                                newItem.SelectedBackColor = Color.FromArgb(214, 224, 235);
                                newItem.SelectedHoverBackColor = Color.FromArgb(214, 224, 235);
                                // The title is the entry's Display parameter, read with ':='
                                // between name and value and ';' between parameters; ABS items get
                                // no CheckBearbSys test.
                                newItem.Title = MAllgemein.dwString.glGetParameter(this.BearbList[i], "Display", ":=", ";");
                                this.AdvancedMenu.Items.Add(newItem);
                            }
                        }
                    }
                }
                else if (this.Schnittstellen)
                {
                    // Schnittstelle
                    AdvancedMenuGroup newGroup;
                    if (this.BearbList != null)
                    {
                        if (this.BearbList.Count > 0)
                        {
                            // The Export group is created only when BearbList has entries, and its
                            // items take menu indices 0 to BearbList.Count - 1.
                            newGroup = new AdvancedMenuGroup();
                            newGroup.Title = "Export";
                            newGroup.Name = "AMGExport";
                            this.AdvancedMenu.Groups.Add(newGroup);
                            var loopTo2 = checked(this.BearbList.Count - 1);
                            for (i = 0; i <= loopTo2; i = checked(i + 1))
                            {
                                newItem = new AdvancedMenuItem();
                                newItem.Color = this.DotColor;
                                newItem.Group = newGroup;
                                newItem.HoverBackColor = Color.FromArgb(219, 231, 243);
                                newItem.SelectedBackColor = Color.FromArgb(214, 224, 235);
                                newItem.SelectedHoverBackColor = Color.FromArgb(214, 224, 235);
                                newItem.Title = MAllgemein.dwString.glExtractString(this.BearbList[i], 0, "|");
                                if (!frmParent.CheckBearbSys(this.BearbList[i]))
                                    newItem.Enabled = false;
                                this.AdvancedMenu.Items.Add(newItem);
                            }
                        }
                    }

                    // Import items come after all Export items, so their menu index is
                    // BearbList.Count plus their position in BearbList2; with 4 export entries,
                    // BearbList2[1] becomes item 5.
                    if (this.BearbList2 != null)
                    {
                        if (this.BearbList2.Count > 0)
                        {
                            newGroup = new AdvancedMenuGroup();
                            newGroup.Title = "Import";
                            newGroup.Name = "AMGImport";
                            this.AdvancedMenu.Groups.Add(newGroup);
                            var loopTo3 = checked(this.BearbList2.Count - 1);
                            for (i = 0; i <= loopTo3; i = checked(i + 1))
                            {
                                newItem = new AdvancedMenuItem();
                                newItem.Color = this.DotColor;
                                newItem.Group = newGroup;
                                newItem.HoverBackColor = Color.FromArgb(219, 231, 243);
                                newItem.SelectedBackColor = Color.FromArgb(214, 224, 235);
                                newItem.SelectedHoverBackColor = Color.FromArgb(214, 224, 235);
                                newItem.Title = MAllgemein.dwString.glExtractString(this.BearbList2[i], 0, "|");
                                if (!frmParent.CheckBearbSys(this.BearbList2[i]))
                                    newItem.Enabled = false;
                                this.AdvancedMenu.Items.Add(newItem);
                            }
                        }
                    }
                }
                else if (this.Extra)
                {
                    // Extra
                    if (this.BearbList != null)
                    {
                        if (this.BearbList.Count > 0)
                        {
                            var loopTo4 = checked(this.BearbList.Count - 1);
                            for (i = 0; i <= loopTo4; i = checked(i + 1))
                            {
                                newItem = new AdvancedMenuItem();
                                newItem.Color = this.DotColor;
                                newItem.HoverBackColor = Color.FromArgb(219, 231, 243);
                                newItem.SelectedBackColor = Color.FromArgb(214, 224, 235);
                                newItem.SelectedHoverBackColor = Color.FromArgb(214, 224, 235);
                                newItem.Title = MAllgemein.dwString.glExtractString(this.BearbList[i], 0, "|");
                                // Extra items are always enabled, with no CheckBearbSys test.
                                newItem.Enabled = true;
                                this.AdvancedMenu.Items.Add(newItem);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure partway through, such as a throwing CheckBearbSys, leaves the menu
                // holding the items added so far.
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Setzt einen Wert als Textliteral in eine SQL-Abfrage ein
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal, and turns
            // null into an empty string; for example it's becomes it''s.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Schreibt das zuletzt ausgewählte ABS-Bearbeitersystem in der Optionen-Tabelle (mdb)
        /// </summary>
        /// <param name="strBearb">der zuletzt verwendete Bearbeiter</param>
        private void SchreibeABSZuletzt(string strBearb)
        {
            try
            {
                Connection con = null;
                Recordset rs = null;
                string strSQL = "";
                // Opens the project database at ProjektPfad + ProjektName + ".mdb" with the
                // parent's credentials and workgroup file.
                if (MAllgemein.dwDB.OpenDBShared(ref con, frmParent.ProjektPfad + frmParent.ProjektName + ".mdb", frmParent.Username, frmParent.Password, frmParent.MDWFile))
                {
                    // Option 5 rows hold each user's last ABS choice in the Bereich field.
                    strSQL = "SELECT * FROM ABOptionen WHERE OPTION=5 AND BENUTZER='" + SqlText(frmParent.Username) + "'";
                    if (MAllgemein.dwDB.OeffneRecordset(ref rs, ref con, strSQL, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic))
                    {
                        con.BeginTrans();
                        // EOF on the first read means the user has no row yet, so a new row is
                        // added with Option, Benutzer and Bereich; otherwise only Bereich of the
                        // existing row is overwritten. The insert or update is committed in the
                        // transaction opened just before.
                        if (rs.EOF)
                        {
                            rs.AddNew(Type.Missing, Type.Missing);
                            rs.Fields["Option"].Value = 5;
                            rs.Fields["Benutzer"].Value = frmParent.Username;
                            rs.Fields["Bereich"].Value = strBearb;
                        }
                        else
                        {
                            rs.Fields["Bereich"].Value = strBearb;
                        }

                        rs.Update(Type.Missing, Type.Missing);
                        con.CommitTrans();
                        rs.Close();
                        rs = null;
                    }

                    // The connection is closed whether or not the recordset could be opened.
                    con.Close();
                    con = null;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// prüft, ob der Benutzer zugriff auf das ABS-Bearbeitersystem hat
        /// </summary>
        /// <param name="strBearb">der zu testende Bearbeiter</param>
        /// <returns>True/False = Erfolg</returns>
        private bool ZugriffAufABS(string strBearb)
        {
            try
            {
                Connection con;
                Recordset rs;
                bool blnReturn;
                string strFileName;
                string strSQL;
                con = null;
                rs = null;
                blnReturn = false;
                // Unlike SchreibeABSZuletzt, access rights come from the database named by
                // MAllgemein.dwRP.tfTIFFDatei, not from the project .mdb.
                strFileName = MAllgemein.dwRP.tfTIFFDatei;
                if (MAllgemein.dwDB.OpenDBShared(ref con, strFileName, frmParent.Username, frmParent.Password, frmParent.MDWFile))
                {
                    // Looks up the OptionID 510 row for this user and project whose Kunde column
                    // holds the given ABS value.
                    strSQL = "SELECT * FROM Optionen WHERE Optionen.User='" + SqlText(frmParent.Username) + "' AND Optionen.P_NAME='" + SqlText(frmParent.ProjektName) + "' AND Optionen.Kunde='" + SqlText(strBearb) + "' AND Optionen.OptionID=510";
                    if (MAllgemein.dwDB.OeffneRecordset(ref rs, ref con, strSQL, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic))
                    {
                        // Access is granted unless a matching row exists whose op01 is not DBNull
                        // and equals 0. No row, a DBNull op01 or any non-zero op01 all return
                        // true.
                        if (rs.EOF)
                        {
                            blnReturn = true;
                        }
                        else if (!Information.IsDBNull(rs.Fields["op01"].Value))
                        {
                            // CompareObjectEqual against 0 followed by NotObject is true for any
                            // value other than 0; for example, op01 = -1 grants access and op01 =
                            // 0 denies it.
                            if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(rs.Fields["op01"].Value, 0, false))))
                            {
                                blnReturn = true;
                            }
                        }
                        else
                        {
                            blnReturn = true;
                        }
                    }

                    con.Close();
                    con = null;
                }

                // Stays false when the database or the recordset cannot be opened.
                return blnReturn;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }

            // Reached only after an exception, so errors also deny access.
            return false;
        }

        /// <summary>
        /// Assigned once in the constructor. It supplies the project path and name, the
        /// credentials, CheckBearbSys and SetFrame.
        /// </summary>
        private readonly frmPWDlgFull frmParent;

        private void FramePWDlgFullBearbDetail_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs on hiding as well as on showing, so the menu matches the current lists and
                // flags each time the control becomes visible.
                this.ListeFuellen();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        private void FramePWDlgFullBearbDetail_Load(object sender, EventArgs e)
        {
            try
            {
                // Preselects the first item so that Enter and the arrow keys have a starting
                // point.
                this.AdvancedMenu.SelectedItem = 0;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        private void FramePWDlgFullBearbDetail_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Each size change reapplies the layout computed in CheckSizeAndLocation.
                this.CheckSizeAndLocation();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Handles mouse clicks and, through ProcessCmdKey, the Enter key. Each mode derives a path
        /// and macro from the list entry behind the item, then the shared tail at the end publishes
        /// them.
        /// </summary>
        private void AdvancedMenu_ItemClicked(object sender, AdvancedMenuItemEventArgs e, MouseEventArgs Mouse)
        {
            try
            {
                // e.ID is the menu index as a string; the item itself is needed in Schnittstellen
                // mode to read its group name and title.
                AdvancedMenuItem loading = this.AdvancedMenu.Items[Conversions.ToInteger(e.ID)];
                string strPath = "";
                string strMacro = "";
                bool getCont = false;
                string strApp = "";
                string strMessage = "";
                // Standard mode takes the path and macro straight from the clicked entry and falls
                // through to the shared tail that raises BearbOpened.
                if ((this.ABS == false) & (this.Extra == false) & (this.Schnittstellen == false))
                {
                    strPath = MAllgemein.dwString.glExtractString(this.BearbList[Conversions.ToInteger(e.ID)], 1, "|");
                    strMacro = MAllgemein.dwString.glExtractString(this.BearbList[Conversions.ToInteger(e.ID)], 3, "|");
                }
                else if (this.ABS)
                {
                    // Menu index n maps to BearbList[n + 1] because ListeFuellen skipped entry 0;
                    // for example, ID "2" reads BearbList[3].
                    string strBearb = MAllgemein.dwString.glGetParameter(this.BearbList[checked((int)Math.Round(Conversions.ToDouble(e.ID) + 1d))], "ABS", ":=", ";");
                    string strPW = MAllgemein.dwString.glGetParameter(this.BearbList[checked((int)Math.Round(Conversions.ToDouble(e.ID) + 1d))], "ABSPW", ":=", ";");
                    // A non-empty ABSPW parameter must be confirmed through dwTP.GetPW, while an
                    // empty one skips the prompt. A failed prompt ends the click with nothing
                    // changed.
                    if (Operators.CompareString(strPW, "", false) != 0)
                    {
                        getCont = MAllgemein.dwTP.GetPW(strPW);
                    }
                    else
                    {
                        getCont = true;
                    }

                    if (!getCont)
                        return;

                    if (getCont)
                    {
                        // Every ABS choice takes its path and macro from entry 0; only the ABS
                        // value differs between items.
                        strPath = MAllgemein.dwString.glExtractString(this.BearbList[0], 1, "|");
                        strMacro = MAllgemein.dwString.glExtractString(this.BearbList[0], 3, "|");
                        getCont = false;
                        // If ZugriffAufABS denies access, a warning is shown and the click ends.
                        // Otherwise the choice is stored as the user's last one, and then the
                        // shared tail raises BearbOpened.
                        if (this.ZugriffAufABS(strBearb))
                        {
                            getCont = true;
                        }
                        else
                        {
                            MessageBox.Show(frmParent, "Sie haben zu diesem Bearbeitersystem kein Zugangsrecht!", "MELNOLIO-EVRATIX", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        if (getCont)
                        {
                            this.SchreibeABSZuletzt(strBearb);
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                else if (this.Schnittstellen)
                {
                    // The group name set in ListeFuellen decides which list and which index
                    // arithmetic apply.
                    if (Operators.CompareString(loading.Group.Name, "AMGExport", false) == 0)
                    {
                        strPath = MAllgemein.dwString.glExtractString(this.BearbList[Conversions.ToInteger(e.ID)], 1, "|");
                        strMacro = MAllgemein.dwString.glExtractString(this.BearbList[Conversions.ToInteger(e.ID)], 3, "|");
                        string tst = Strings.UCase(strPath);
                        // Only EXPORTISYBAU2017.EXE is started here, from the program folder, and
                        // the handler waits for the process to exit before continuing. BearbOpened
                        // is still raised afterwards with that entry's path and macro.
                        if (Operators.CompareString(tst, "EXPORTISYBAU2017.EXE", false) == 0)
                        {
                            strPath = MAllgemein.dwString.glExtractString(this.BearbList[Conversions.ToInteger(e.ID)], 1, "|");
                            strApp = MAllgemein.dwRP.tfProgPfad;
                            strApp += strPath;
                            if (File.Exists(strApp))
                            {
                                Process exportProcess = Process.Start(strApp);
                                exportProcess.WaitForExit();
                            }
                        }
                    }
                    else if (Operators.CompareString(loading.Group.Name, "AMGImport", false) == 0)
                    {
                        getCont = false;
                        strMessage = "";
                        // The item title selects which code goes into TRANSIMP.log; any other
                        // title leaves the log untouched.
                        string tst = loading.Title;
                        if (Operators.CompareString(tst, "TS-ISYBAU-XML", false) == 0)
                        {
                            getCont = true;
                            strMessage = "00061";
                        }
                        else if (Operators.CompareString(tst, "TF-M150", false) == 0)
                        {
                            getCont = true;
                            strMessage = "00069";
                        }
                        else if (Operators.CompareString(tst, "Import weitere...", false) == 0)
                        {
                            getCont = true;
                        }

                        // For a matching title, an existing TRANSIMP.log in the program folder is
                        // deleted. A new log holding just the code is written only when the code
                        // is non-empty, so "Import weitere..." only removes the old log.
                        if (getCont)
                        {
                            strApp = MAllgemein.dwRP.tfProgPfad;
                            strApp += "TRANSIMP.log";
                            if (File.Exists(strApp))
                                File.Delete(strApp);
                            if (Operators.CompareString(strMessage, "", false) != 0)
                            {
                                using (var stm = new StreamWriter(strApp))
                                {
                                    stm.WriteLine(strMessage);
                                }
                            }
                        }

                        // Import items follow the Export items, so the BearbList2 index is ID -
                        // BearbList.Count; for example, ID 5 with 4 export entries reads
                        // BearbList2[1].
                        strPath = MAllgemein.dwString.glExtractString(this.BearbList2[checked((int)Math.Round(Conversions.ToDouble(e.ID) - this.BearbList.Count))], 1, "|");
                        strMacro = MAllgemein.dwString.glExtractString(this.BearbList2[checked((int)Math.Round(Conversions.ToDouble(e.ID) - this.BearbList.Count))], 3, "|");
                    }
                }
                else if (this.Extra)
                {
                    // Extra entries name a program in the program folder, which is started without
                    // waiting; a missing file is ignored.
                    strPath = MAllgemein.dwString.glExtractString(this.BearbList[Conversions.ToInteger(e.ID)], 1, "|");
                    strApp = MAllgemein.dwRP.tfProgPfad;
                    strApp += strPath;
                    if (File.Exists(strApp))
                    {
                        string tst = Strings.UCase(strPath);
                        // GBSVIEW.EXE, matched after UCase, is also given the user name and
                        // password as a USER:=...;PASS:=... argument.
                        if (!(Operators.CompareString(tst, "GBSVIEW.EXE", false) == 0))
                        {
                            Process.Start(strApp);
                        }
                        else
                        {
                            Process.Start(strApp, "USER:=" + frmParent.Username + ";PASS:=" + frmParent.Password);
                        }
                    }

                    // Extra mode returns here, so it never sets Bearbeitersystem or raises
                    // BearbOpened.
                    return;
                }

                // Uppercases the path and inserts an underscore plus the user name before .MDB.
                // For example, daten.mdb with user U1 becomes DATEN_U1.MDB, and a path without
                // .MDB is only uppercased.
                strPath = strPath.ToUpper().Replace(".MDB", "_" + frmParent.Username + ".MDB");
                this.Bearbeitersystem = strPath;
                this.BearbeiterMacro = strMacro;
                // Subscribers read Bearbeitersystem and BearbeiterMacro, which are set just before
                // this call.
                this.OnBearbOpened(null);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks the parent to switch back to its BearbSys frame.
                frmParent.SetFrame(frmPWDlgFull.Frames.BearbSys, false);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        private void AdvancedMenu_SelectedItemChanged(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        private void btnBeenden_Click(object sender, EventArgs e)
        {
            try
            {
                // The "BEENDEN" value lets BearbOpened subscribers tell this case apart from a
                // menu choice, whose value is a path.
                this.Bearbeitersystem = "BEENDEN";
                this.BearbeiterMacro = "";
                this.OnBearbOpened(null);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool ProcessCmdKeyRet = default;
            try
            {
                // Up and Down are consumed even when the selection already sits on the first or
                // last item, so they never reach child controls.
                if (keyData == Keys.Up | keyData == Keys.Down)
                {
                    if (keyData == Keys.Up)
                    {
                        if (checked(this.AdvancedMenu.SelectedItem - 1) >= 0)
                        {
                            this.AdvancedMenu.SelectedItem = checked(this.AdvancedMenu.SelectedItem - 1);
                            // An item above the visible area has a negative CurrentLocation.Y.
                            // Adding it to VScroll.Value scrolls up just far enough to show its
                            // top edge; for example, Y = -10 lowers the value by 10.
                            if (this.AdvancedMenu.Items[this.AdvancedMenu.SelectedItem].CurrentLocation.Y < 0)
                            {
                                this.AdvancedMenu.VScroll.Value = checked(this.AdvancedMenu.VScroll.Value + this.AdvancedMenu.Items[this.AdvancedMenu.SelectedItem].CurrentLocation.Y);
                            }
                        }
                    }
                    else if (keyData == Keys.Down)
                    {
                        if (checked(this.AdvancedMenu.SelectedItem + 1) < this.AdvancedMenu.Items.Count)
                        {
                            this.AdvancedMenu.SelectedItem = checked(this.AdvancedMenu.SelectedItem + 1);
                            // If the item's bottom edge passes VScroll.Height, the overshoot is
                            // added to the scroll value; for example, Y = 250, height 23 and a
                            // 262-pixel bar scroll by 11.
                            if (checked(this.AdvancedMenu.Items[this.AdvancedMenu.SelectedItem].CurrentLocation.Y + this.AdvancedMenu.Items[this.AdvancedMenu.SelectedItem].CurrentSize.Height) > this.AdvancedMenu.VScroll.Height)
                            {
                                this.AdvancedMenu.VScroll.Value = checked(this.AdvancedMenu.VScroll.Value + checked(this.AdvancedMenu.Items[this.AdvancedMenu.SelectedItem].CurrentLocation.Y + this.AdvancedMenu.Items[this.AdvancedMenu.SelectedItem].CurrentSize.Height - this.AdvancedMenu.VScroll.Height));
                            }
                        }
                    }

                    ProcessCmdKeyRet = true;
                    return ProcessCmdKeyRet;
                }
                else if (keyData == Keys.Return)
                {
                    // Enter acts only on a selected, enabled item and calls the click handler
                    // directly with the index as the ID string. The method then returns false, so
                    // the key also continues to default handling.
                    if (this.AdvancedMenu.SelectedItem > -1)
                    {
                        if (this.AdvancedMenu.Items[this.AdvancedMenu.SelectedItem].Enabled)
                            this.AdvancedMenu_ItemClicked(this.AdvancedMenu.Items[this.AdvancedMenu.SelectedItem], new AdvancedMenuItemEventArgs(Conversions.ToString(this.AdvancedMenu.SelectedItem)), null);
                    }
                }
                else if (keyData == Keys.Back)
                {
                    // Backspace acts like btnBack only while btnBack is visible.
                    if (this.btnBack.Visible)
                        this.btnBack_Click(this.btnBack, new EventArgs());
                }
                else
                {
                    // All other keys keep the default command-key processing.
                    ProcessCmdKeyRet = base.ProcessCmdKey(ref msg, keyData);
                    return ProcessCmdKeyRet;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Unlike the other handlers, key-handling errors are shown with
                // MessageTyp.MessageBox, and the method then returns false.
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }

            return ProcessCmdKeyRet;
        }

        protected override void WndProc(ref Message m)
        {
            try
            {
                var switchExpr = m.Msg;
                switch (switchExpr)
                {
                    // Messages with code 0x84 are answered with HTTRANSPARENT and are not passed
                    // to base.WndProc. Every other message, and this one if setting the result
                    // throws, goes to base handling.
                    case 0x84:
                        {
                            m.Result = new IntPtr((int)User32.HitControl.HTTRANSPARENT);
                            return;
                        }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Both names are passed to ErrorF.Show in every handler, and cClassName is also assigned
        /// as the control's Name in InitializeComponent.
        /// </summary>
        private const string cProjectName = "DrataTec.Ansichten";
        private const string cClassName = "FramePWDlgFullBearbDetail";
    }
}
