/*
 * Shows the install details of one entry from the global list mVariablen.gListInstalled, picked by
 * SelectedID. For each row (version, program and data path, Access, ADO, VLC, Visual C++ runtime,
 * system components) it shows a text and a status icon, and an overall status is derived from
 * those icons. The constructor builds the controls, stores Owner and subscribes to the owner's
 * SizeChanged and Disposed events; the designer's Dispose removes those handlers again. OnLoad
 * makes the window a child of mVariablen.gfrmMain, centres it in the owner, fills the rows through
 * SetDetails and then places the icon. SelectedID must be set before the form is loaded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxlaVia.My.Resources;
using DrataTec.Constants;
using DrataTec.Constants.Native;
using IxlaVia.Components;
using IxlaVia.Function;
using DrataTec.Function;
using System.IO;
using System.Diagnostics;
using Microsoft.VisualBasic;
using File = System.IO.File;

namespace IxlaVia.Formulare
{
    internal partial class frmMainInstalledDetails : DrataTec.Controls.AdvancedForm
    {
        /// <summary>
        /// Backing field of Owner. Initialize and SetLocation read it, and the designer's Dispose
        /// reads it to unsubscribe the owner handlers.
        /// </summary>
        DrataTec.Controls.AdvancedForm _Owner;

        [Category("Layout"), Description("Bestimmt das übergeordnete Formular."), NotifyParentProperty(true), ReadOnly(false), Browsable(true)]
        public DrataTec.Controls.AdvancedForm Owner
        {
            get
            {
                return _Owner;
            }

            set
            {
                _Owner = value;
            }
        }
        /// <summary>
        /// Index into mVariablen.gListInstalled. The constructor sets it to -1, which means nothing
        /// is selected, and in that case SetDetails leaves every row at its designer text.
        /// </summary>
        int _SelectedID;
        [Category("Verhalten"), Description("Bestimmt die interne Nummer des selektierten Element."), NotifyParentProperty(true), ReadOnly(false), Browsable(true), DefaultValue(-1)]
        public int SelectedID
        {
            get
            {
                return _SelectedID;
            }

            set
            {
                _SelectedID = value;
            }
        }

        /// <summary>
        /// Null until SetDetails stores the selected list item here. lblAnmerkung_LinkClicked reads
        /// it to get the link.
        /// </summary>
        Product _Product;
        [Category("Verhalten"), Description("Bestimmt das ausgewählte Produkt."), NotifyParentProperty(true), ReadOnly(false), Browsable(true)]
        public Product Product
        {
            get
            {
                return _Product;
            }

            set
            {
                _Product = value;
            }
        }

        /// <summary>
        /// Both constants identify the source in every ErrorF.Show call. cClassName also becomes
        /// Name and the initial Text; OnLoad later overwrites Text.
        /// </summary>
        const string cProjectName = "IxlaVia.Formulare";
        const string cClassName = "frmMainInstalledDetails";

        public frmMainInstalledDetails(DrataTec.Controls.AdvancedForm Owner)
        {
            // This subscription comes before the try block, so it stays attached even if the
            // initialisation below throws and only the error is shown.
            Activated += frmMainInstalledDetails_Activated;
            _SelectedID = -1;

            try
            {
                InitializeComponent();

                // The parameter hides the property, hence the "this." prefix. Owner must be
                // assigned before Initialize, because Initialize subscribes to the owner's events
                // only when Owner is not null.
                this.Owner = Owner;
                Initialize();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        #region " --- Funktionen --- "

        /// <summary>
        /// Replaces the designer placement of the icon (39,45 at 50x40) with a 32x32 box at 30,30.
        /// The name label then goes to x = 30 + 32 + 5 = 67 and y = 30 + 5 = 35.
        /// </summary>
        void CheckSizeAndLocation()
        {
            try
            {
                pbIcon.Location = new Point(30, 30);
                pbIcon.Size = new Size(32, 32);
                lblName.Location = new Point(pbIcon.Location.X + pbIcon.Size.Width + 5, pbIcon.Location.Y + 5);
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        /// <summary>
        /// The status icons start from the designer as StatusOK with Tag "1". Each check below can
        /// only downgrade an icon to an error or update image with Tag "0", and the final block
        /// reads those tags to choose the status text.
        /// </summary>
        void SetDetails()
        {
            try
            {
                if (mVariablen.gListInstalled is object)
                {
                    if (mVariablen.gListInstalled.Count > 0)
                    {
                        if (SelectedID > -1)
                        {
                            // SelectedID must be a valid index into the list; only -1 is checked
                            // before the lookup.
                            var Item = mVariablen.gListInstalled[SelectedID];
                            Product = Item;

                            pbIcon.Image = Item.Icon;
                            if (Product.ActiveX64)
                                lblName.Text = Item.Name + " x64";
                            else
                                lblName.Text = Item.Name + " x86";
                            txtVersion.Text = Item.CurrentVersion;
                            // The current version is parsed before any suffix is appended to it. A
                            // string that is not a valid version throws here, and the catch below
                            // then leaves the remaining rows unfilled. For example, current
                            // "2.3.1" against newest "2.4.0" gives a result below 0, so the row
                            // reads "2.3.1 (neuste 2.4.0)".
                            var my64bitversion = new System.Version(txtVersion.Text);
                            var my32bitversion = new System.Version(Item.Version);
                            if (my64bitversion.CompareTo(my32bitversion) < 0)
                            {
                                pbVersion.Image = Resources.StatusUpdate_16x;
                                pbVersion.Tag = "0";
                                txtVersion.Text += " (neuste " + Item.Version + ")";
                            }
                            else
                                txtVersion.Text += " (aktuell)";
                            // The comparison is exact and case-sensitive. Only "TIFF32\\" selects
                            // tfProgPfad; any other value selects the cloud path.
                            if (Item.ProgPath == "TIFF32\\")
                                txtProgrammpfad.Text = mAllgemein.tfProgPfad;
                            else
                                txtProgrammpfad.Text = mAllgemein.tfCloudPfad;
                            // Directory.Exists returns false for an empty or invalid path, so a
                            // missing path setting is also marked as an error.
                            if (!Directory.Exists(txtProgrammpfad.Text))
                            {
                                pbProgrammpfad.Image = Resources.StatusCriticalError_16x;
                                pbProgrammpfad.Tag = "0";
                            }
                            txtDatenpfad.Text = mAllgemein.tfDatPfad;
                            if (!Directory.Exists(txtDatenpfad.Text))
                            {
                                pbDatenpfad.Image = Resources.StatusCriticalError_16x;
                                pbDatenpfad.Tag = "0";
                            }
                            // "-1" means the component does not apply. Its fields are blanked and
                            // its icon stays OK, so it does not affect the overall status. VLC and
                            // the C++ runtime below use the same marker.
                            if (Item.AccessVersion != "-1")
                            {
                                txtAccesspfad.Text = Item.AccessPath;
                                // File.Exists is used here because the Access path names a file,
                                // not a folder.
                                if (!File.Exists(txtAccesspfad.Text))
                                {
                                    pbAccesspfad.Image = Resources.StatusCriticalError_16x;
                                    pbAccesspfad.Tag = "0";
                                }
                                txtAccessversion.Text = Item.AccessVersion;
                                if (txtAccessversion.Text == "")
                                {
                                    pbAccessVersion.Image = Resources.StatusCriticalError_16x;
                                    pbAccessVersion.Tag = "0";
                                }
                            }
                            else
                            {
                                txtAccesspfad.Text = "";
                                txtAccessversion.Text = "";
                            }
                            // ADO has no "-1" marker, so an empty version always counts as an
                            // error.
                            txtADOVersion.Text = Item.ADOVersion;
                            if (txtADOVersion.Text == "")
                            {
                                pbAdoVersion.Image = Resources.StatusCriticalError_16x;
                                pbAdoVersion.Tag = "0";
                            }
                            if (Item.VLCVersion != "-1")
                            {
                                txtVLCVersion.Text = Item.VLCVersion;
                                if (txtVLCVersion.Text == "")
                                {
                                    pbVLCVersion.Image = Resources.StatusCriticalError_16x;
                                    pbVLCVersion.Tag = "0";
                                }
                            }
                            else
                                txtVLCVersion.Text = "";
                            if (Item.CPPRedistributableVersion != "-1")
                            {
                                // Shows the installed and required versions together; for example
                                // "14.30" and "14.36" give "14.30 (14.36)". Only the
                                // CPPRepairNeeded flag decides the icon, not a comparison of these
                                // texts.
                                txtVCRedist.Text = Item.CPPRedistributableVersion + " (" + Item.CPPRequired + ")";
                                if (Item.CPPRepairNeeded)
                                {
                                    pbVisualRedist.Image = Resources.StatusCriticalError_16x;
                                    pbVisualRedist.Tag = "0";
                                }
                            }
                            else
                                txtVCRedist.Text = "";
                            // The item's bitness is passed along with the required engine value
                            // for that same bitness.
                            if (Item.ActiveX64)
                                txtSystemkomp.Text = mAllgemein.GetDBEngineVersion(Item.ActiveX64, Item.EngineRequiredx64);
                            else
                                txtSystemkomp.Text = mAllgemein.GetDBEngineVersion(Item.ActiveX64, Item.EngineRequiredx86);
                            // Removes a single leading comma from the returned text.
                            if (txtSystemkomp.Text.StartsWith(","))
                            {
                                txtSystemkomp.Text = txtSystemkomp.Text.Substring(1);
                            }
                            // The system component row keeps its text only when a repair is
                            // needed; otherwise the text is cleared and the icon stays OK.
                            if (Item.EngineRepairNeeded)
                            {
                                pbSystemkomp.Image = Resources.StatusCriticalError_16x;
                                pbSystemkomp.Tag = "0";
                            }
                            else
                                txtSystemkomp.Text = "";

                            // The non-short-circuit "|" evaluates all nine checks. Because Tag
                            // holds strings, Equals compares them by value, so any tag other than
                            // "1" means a problem.
                            if (!Equals(pbAccesspfad.Tag, "1") | !Equals(pbAccessVersion.Tag, "1") | !Equals(pbAdoVersion.Tag, "1") | !Equals(pbDatenpfad.Tag, "1") | !Equals(pbProgrammpfad.Tag, "1") | !Equals(pbVersion.Tag, "1") | !Equals(pbVisualRedist.Tag, "1") | !Equals(pbVLCVersion.Tag, "1") | !Equals(pbSystemkomp.Tag, "1"))
                            {
                                // An available update takes precedence: when the version tag is
                                // "0" the status reads "Update verfügbar" even if other rows
                                // failed too.
                                if (Equals(pbVersion.Tag, "0"))
                                {
                                    txtStatus.Text = "Update verfügbar";
                                    txtStatus.ForeColor = Color.Orange;
                                }
                                else
                                {
                                    txtStatus.Text = "Reparatur notwendig";
                                    txtStatus.ForeColor = Color.Orange;
                                }
                            }
                            else
                            {
                                txtStatus.Text = "OK";
                                txtStatus.ForeColor = Color.DarkGreen;
                            }
                        }
                    }
                    else
                    {
                        // A null or empty list shows a warning and closes the form. This runs from
                        // within OnLoad.
                        Interaction.MsgBox("Es wurde ein Fehler beim Übertragen der Daten gefunden. Der Vorgang wurde daher abgebrochen.", MsgBoxStyle.Exclamation, "IxlaVia");
                        Close();
                    }
                }
                else
                {
                    Interaction.MsgBox("Es wurde ein Fehler beim Übertragen der Daten gefunden. Der Vorgang wurde daher abgebrochen.", MsgBoxStyle.Exclamation, "IxlaVia");
                    Close();
                }
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        /// <summary>
        /// Turns on double-buffered painting and removes the border. It subscribes to the owner's
        /// resize and dispose events; the designer's Dispose removes these handlers again.
        /// </summary>
        void Initialize()
        {
            try
            {
                this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
                this.SetStyle(ControlStyles.EnableNotifyMessage, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true); // Diese Funktion wurde hinzugefügt, um während des Vergrößerns erneutes Zeichnen in der Vergrößerung sicherzustellen.
                ShowInTaskbar = false;
                ShowIcon = false;
                FormBorderStyle = FormBorderStyle.None;
                this.DoubleBuffered = true; // Double-Buffering der Form aktivieren

                Name = cClassName;
                Text = cClassName;
                if (Owner is object)
                {
                    Owner.SizeChanged += OnOwnerSizeChanged;
                    Owner.Disposed += OnOwnerDisposed;
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        /// <summary>
        /// Centres the form in the part of the owner below its close button, using only the owner's
        /// size. Example: an owner of 1000x700 with its close button at Y 10 and 30 high gives an
        /// offset of 45 and an area of 1000x655. An 816x540 form then lands at X 500 - 408 = 92 and
        /// Y = Math.Round(45 + 327.5 - 270) = Math.Round(102.5) = 102, since Math.Round rounds half
        /// to even. It returns true only when the form actually moved.
        /// </summary>
        bool SetLocation()
        {
            try
            {
                if (Owner is object)
                {
                    Size myOwnersize = new Size(Owner.Size.Width, Owner.Size.Height - (Owner.CloseButton.Location.Y + Owner.CloseButton.Size.Height + 5));
                    var pt = new Point(0, Owner.CloseButton.Location.Y + Owner.CloseButton.Size.Height + 5);
                    var myPoint = new Point((int)Math.Round(myOwnersize.Width / 2.0 - Size.Width / 2.0), (int)Math.Round(pt.Y + (myOwnersize.Height / 2.0 - Size.Height / 2.0)));
                    if ((Location.X != myPoint.X) | (Location.Y != myPoint.Y))
                    {
                        Location = myPoint;
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }

            return false;
        }

        #endregion

        #region " --- EventHandlers --- "

        /// <summary>
        /// Centres the form again after each owner resize. Invalidate(true) repaints the child
        /// controls as well.
        /// </summary>
        void OnOwnerSizeChanged(object sender, EventArgs e)
        {
            try
            {
                SetLocation();
                this.Invalidate(true);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        /// <summary>
        /// When the owner is disposed, this form disposes itself.
        /// </summary>
        void OnOwnerDisposed(object sender, EventArgs e)
        {
            try
            {
                base.Dispose();
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        void lblAnmerkung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (Product is object)
                {
                    string url;
                    url = Product.Link;
                    if (url.StartsWith("http://") | url.StartsWith("https://"))
                        System.Diagnostics.Process.Start(url);
                }
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        void frmMainInstalledDetails_Activated(object sender, EventArgs e)
        {
            const int hwndTopMost = -1;
            const int hwndNoTopMost = -2;
            // Combines the standard Win32 flags SWP_NOSIZE, SWP_NOMOVE and SWP_NOACTIVATE.
            const uint swpNoSizeNoMoveNoActivate = 0x0001 | 0x0002 | 0x0010;

            try
            {
                if (mVariablen.gfrmMain is object)
                {
                    // Setting the main form topmost and then right away not topmost brings it to
                    // the top of the z-order without keeping it topmost and without moving,
                    // resizing or activating it.
                    User32.SetWindowPos(mVariablen.gfrmMain.Handle, hwndTopMost, 0, 0, 0, 0, swpNoSizeNoMoveNoActivate);
                    User32.SetWindowPos(mVariablen.gfrmMain.Handle, hwndNoTopMost, 0, 0, 0, 0, swpNoSizeNoMoveNoActivate);
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        #endregion

        #region " --- Eigene Methoden --- "

        /// <summary>
        /// The order matters. Reparenting happens before positioning, SetDetails fills the rows and
        /// may close the form, and CheckSizeAndLocation runs last so it sees the icon image set by
        /// SetDetails. A null gfrmMain throws at SetParent, and the error is shown in a message
        /// box.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);
                Text = "EVRATIX Installation";
                User32.SetParent((int)Handle, (int)mVariablen.gfrmMain.Handle);
                SetLocation();
                SetDetails();
                CheckSizeAndLocation();
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            try
            {
                // Closes the shadow form if it is still visible and clears the global reference,
                // so no other code finds a stale instance.
                if (mVariablen.gfrmMainShadow is object)
                {
                    if (mVariablen.gfrmMainShadow.Visible) mVariablen.gfrmMainShadow.Close();
                    mVariablen.gfrmMainShadow = null;
                }

                // Resets the main form's minimum size to 0,0 so it can be resized freely again
                // after this view closes.
                if (mVariablen.gfrmMain is object)
                    mVariablen.gfrmMain.MinimumSize = new Size(0, 0);
                base.OnFormClosing(e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        #endregion
    }
}
