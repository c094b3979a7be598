/*
 * Runs the options window: a side menu of five entries either switches between three panels that
 * share one rectangle, starts an external support program, or clears stored window positions. The
 * panels are built in the constructor but added to the form only in the Load handler, after the
 * designer layout is done, and all of them start hidden. Each click hides every panel through
 * VisibleAllUserControl, then shows at most one and records the choice in menuSelectedValue.
 * Window positions are cleared by deleting per-user registry values, either a fixed set of four or
 * one named value per call.
 */
namespace DrataTec
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using DrataTec.Constants;
    using DrataTec.Controls;
    using DrataTec.Controls.AdvancedMenu;
    using DrataTec.Function;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using Microsoft.Win32;

    internal partial class frmOption : AdvancedForm
    {
        /// <summary>
        /// The Load handler is hooked and the panels are created before InitializeComponent runs.
        /// Load fires only when the form is shown, so AddAndSetUserControl runs after the designer
        /// has set ClientSize.
        /// </summary>
        public frmOption()
        {
            this.Load += new System.EventHandler(frmOption_Load);
            this.gRetrieveParams = new DrataTec.Function.GRetrieveParams();

            this.ucInfo = new UcInfo();
            this.ucVerbindungseinstellungen = new UcVerbindungseinstellungen();
            // The proxy settings panel gets the object held in MAllgemein.gProxy before it is
            // placed on the form.
            this.ucVerbindungseinstellungen.gProxy = MAllgemein.gProxy;
            this.ucBenutzerAbmelden = new UcBenutzerAbmelden();

            this.InitializeComponent();
        }

        private void frmOption_Load(object sender, EventArgs e)
        {
            // menuSelectedValue is reset to 0 here, yet no panel is made visible, so nothing shows
            // until a menu entry is clicked.
            this.menuSelectedValue = 0;
            this.InitializeUserControl();
        }

        private void InitializeUserControl()
        {
            try
            {
                // The sign-out page is the system administrators' (TIFF_BENUTZER.B_GRUPPE), as its forced sign-out in UcBenutzerAbmelden.
                this.isAdmin = new GFreischaltung().BenutzerIstSystemverwalter(this.gRetrieveParams.tfUser);

                // All three panels are hidden before they are added, so none of them covers
                // another in the shared rectangle.
                this.ucInfo.Visible = false;
                this.ucVerbindungseinstellungen.Visible = false;
                this.ucBenutzerAbmelden.Visible = false;

                this.AddAndSetUserControl(this.ucInfo);
                this.AddAndSetUserControl(this.ucVerbindungseinstellungen);

                // For non-administrators the sign-out panel is never added to Controls, and the
                // fifth menu entry is hidden so ID 4 cannot be clicked from the menu.
                if (this.isAdmin)
                    this.AddAndSetUserControl(this.ucBenutzerAbmelden);
                else
                    this.AdvancedMenu1.Items[4].Visible = false;
            }
            catch (System.Exception ex)
            {
                // Any failure is reported to the debug console through ErrorF and then swallowed,
                // so the form still opens with whichever panels were added before the exception.
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, "TalsaRen", "frmSymbole", ErrorF.GetCalledMethod("frmSymbole", 1),
                            ex, "S&K-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        private void AddAndSetUserControl(System.Windows.Forms.UserControl usc)
        {
            this.Controls.Add(usc);
            // Every panel shares this rectangle, so visibility alone decides which one shows. It
            // ends at x = 164 + 635 = 799 and y = 52 + 390 = 442, inside the 800 x 450 client
            // area. Those are design units: by Load the form is scaled to its font, so the rectangle
            // is scaled with the client area.
            SizeF fScale = new SizeF(this.ClientSize.Width / 800f, this.ClientSize.Height / 450f);
            // Example: a 1000 x 562 client area gives scales of 1.25 and about 1.2489, so the
            // panel lands at (205, 64) with a size of 793 x 487. The int casts truncate rather
            // than round.
            usc.Location = new System.Drawing.Point((int)(164 * fScale.Width), (int)(52 * fScale.Height));
            usc.Size = new System.Drawing.Size((int)(635 * fScale.Width), (int)(390 * fScale.Height));
        }

        private void AdvancedMenu1_ItemClicked(object sender, DrataTec.Constants.AdvancedMenu.AdvancedMenuItemEventArgs e, MouseEventArgs Mouse)
        {
            // Menu entries are told apart by their ID text, compared case-sensitively with "0"
            // through "4". Any other ID changes nothing apart from the DoEvents call at the end.
            string strType = e.ID;

            if (string.Compare(strType, Conversions.ToString(0), false) == 0)
            {
                this.menuSelectedValue = 0;
                this.VisibleAllUserControl();
                this.ucInfo.Visible = true;
            }
            else
            {
                if (string.Compare(strType, Conversions.ToString(1), false) == 0)
                {
                    this.menuSelectedValue = 1;
                    this.VisibleAllUserControl();
                    this.ucVerbindungseinstellungen.Visible = true;
                }
                else
                {
                    if (string.Compare(strType, Conversions.ToString(2), false) == 0)
                    {
                        // Entry 2 hides every panel and starts the executable named below from the
                        // folder in tfProgPfad. The path is a plain concatenation, so tfProgPfad
                        // must end with a separator.
                        this.menuSelectedValue = 2;
                        this.VisibleAllUserControl();
                        string path = this.gRetrieveParams.tfProgPfad + "TeamViewerQS_de.exe";
                        Process.Start(path);
                    }
                    else
                    {
                        if (string.Compare(strType, Conversions.ToString(3), false) == 0)
                        {
                            // Entry 3 also leaves no panel visible. FensterPosition asks for
                            // confirmation before deleting anything.
                            this.menuSelectedValue = 3;
                            this.VisibleAllUserControl();
                            this.FensterPosition();
                        }
                        else
                        {
                            if (string.Compare(strType, Conversions.ToString(4), false) == 0)
                            {
                                this.menuSelectedValue = 4;
                                this.VisibleAllUserControl();
                                this.ucBenutzerAbmelden.Visible = true;
                            }
                        }
                    }
                }
            }

            // DoEvents lets pending window messages, such as the repaints from the visibility
            // changes, be processed before the handler returns.
            System.Windows.Forms.Application.DoEvents();
        }

        private void FensterPosition()
        {
            // Nothing is deleted unless the user answers Yes.
            if (Interaction.MsgBox("Möchten Sie alle Fensterpostionen auf den Ursprung setzen!", MsgBoxStyle.YesNo | MsgBoxStyle.Question, "Sind Sie sicher?") == MsgBoxResult.Yes)
            {
                // The five PFADE subkeys, Berichtsgrafik and DOCMAN lose all four Main* values
                // through LoeschePOS. The remaining keys lose only the value names listed for
                // them, through LoeschePOS_E.
                string strSchluessel = @"Software\EvreRel\EVRATIX\5.0\PFADE\Karte";
                this.LoeschePOS(strSchluessel);

                strSchluessel = @"Software\EvreRel\EVRATIX\5.0\PFADE\Gebiet";
                this.LoeschePOS(strSchluessel);

                strSchluessel = @"Software\EvreRel\EVRATIX\5.0\PFADE\Plott";
                this.LoeschePOS(strSchluessel);

                strSchluessel = @"Software\EvreRel\EVRATIX\5.0\PFADE\Suche";
                this.LoeschePOS(strSchluessel);

                strSchluessel = @"Software\EvreRel\EVRATIX\5.0\PFADE\Topo";
                this.LoeschePOS(strSchluessel);

                strSchluessel = @"Software\EvreRel\EVRATIX\5.0\ALB";
                this.LoeschePOS_E(strSchluessel, "AuskLeft");
                this.LoeschePOS_E(strSchluessel, "AuskTop");
                this.LoeschePOS_E(strSchluessel, "FindLeft");
                this.LoeschePOS_E(strSchluessel, "FindTop");
                this.LoeschePOS_E(strSchluessel, "MerkLeft");
                this.LoeschePOS_E(strSchluessel, "MerkTop");
                this.LoeschePOS_E(strSchluessel, "SearchLeft");
                this.LoeschePOS_E(strSchluessel, "SearchTop");
                this.LoeschePOS_E(strSchluessel, "MainLeft");
                this.LoeschePOS_E(strSchluessel, "MainTop");
                this.LoeschePOS_E(strSchluessel, "MainWidth");
                this.LoeschePOS_E(strSchluessel, "MainHeight");

                strSchluessel = @"Software\EvreRel\EVRATIX\5.0\GBS\Messen";
                this.LoeschePOS_E(strSchluessel, "bottom");
                this.LoeschePOS_E(strSchluessel, "left");
                this.LoeschePOS_E(strSchluessel, "right");
                this.LoeschePOS_E(strSchluessel, "top");

                strSchluessel = @"Software\EvreRel\EVRATIX\5.0\MediaPlayer";
                this.LoeschePOS_E(strSchluessel, "KoordX");
                this.LoeschePOS_E(strSchluessel, "KoordY");
                this.LoeschePOS_E(strSchluessel, "Height");
                this.LoeschePOS_E(strSchluessel, "Width");

                strSchluessel = @"Software\EvreRel\EVRATIX\5.0\Menue";
                this.LoeschePOS_E(strSchluessel, "Left");
                this.LoeschePOS_E(strSchluessel, "Top");

                strSchluessel = @"Software\EvreRel\EVRATIX\5.0\Berichtsgrafik";
                this.LoeschePOS(strSchluessel);

                strSchluessel = @"Software\EvreRel\EVRATIX\5.0\DOCMAN";
                this.LoeschePOS(strSchluessel);

                strSchluessel = @"Software\EvreRel\EVRATIX\5.0\Hauptmenü";
                this.LoeschePOS_E(strSchluessel, "Links");
                this.LoeschePOS_E(strSchluessel, "Oben");

                strSchluessel = @"Software\EvreRel\EVRATIX\5.0\MANAGER";
                this.LoeschePOS_E(strSchluessel, "Breite");
                this.LoeschePOS_E(strSchluessel, "Hoehe");
                this.LoeschePOS_E(strSchluessel, "Links");
                this.LoeschePOS_E(strSchluessel, "Oben");

                strSchluessel = @"Software\EvreRel\EVRATIX\5.0\HlpExpl";
                this.LoeschePOS_E(strSchluessel, "HlpExpl");
            }
        }

        /// <summary>
        /// Removes the same four position and size values under any given key of the current user's
        /// hive, so callers need only pass the key path.
        /// </summary>
        private void LoeschePOS(string strSchluessel)
        {
            DrataTec.Function.Registry.DeleteRegData(RegistryHive.CurrentUser, strSchluessel, "MainTop", false);
            DrataTec.Function.Registry.DeleteRegData(RegistryHive.CurrentUser, strSchluessel, "MainLeft", false);
            DrataTec.Function.Registry.DeleteRegData(RegistryHive.CurrentUser, strSchluessel, "MainWidth", false);
            DrataTec.Function.Registry.DeleteRegData(RegistryHive.CurrentUser, strSchluessel, "MainHeight", false);
        }

        /// <summary>
        /// Removes a single named value from the current user's hive. It is used for keys whose
        /// value names differ from the Main* set.
        /// </summary>
        private void LoeschePOS_E(string strSchluessel, string strSUB)
        {
            DrataTec.Function.Registry.DeleteRegData(RegistryHive.CurrentUser, strSchluessel, strSUB, false);
        }

        /// <summary>
        /// Hides all three panels. Every recognised menu entry calls this before showing at most
        /// one of them.
        /// </summary>
        private void VisibleAllUserControl()
        {
            this.ucInfo.Visible = false;
            this.ucVerbindungseinstellungen.Visible = false;
            this.ucBenutzerAbmelden.Visible = false;
        }
    }
}
