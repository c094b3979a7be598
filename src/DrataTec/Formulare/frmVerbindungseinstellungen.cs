/*
 * Shows the shared proxy settings held in MAllgemein.gProxy in a dialog, lets the user pick one of
 * four proxy modes and edit server, port, credentials and exception list, then writes the values
 * back. Load runs InitProxyConfiguration to fill the controls and then CheckSizeAndLocation to pin
 * the bottom band and its buttons. Every SizeChanged repeats that layout. Toggling rbManuell
 * enables or disables the input fields. Speichern copies every control into gProxy, calls Save and
 * Read, and closes. Each method catches its own exceptions and reports them to the console through
 * ErrorF.Show, so no error escapes to the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using DrataTec;
using DrataTec.Constants;
using DrataTec.Function;
using DrataTec.Formulare;

namespace DrataTec.Formulare
{
    partial class frmVerbindungseinstellungen
    {

        #region  ---------- Variablendeklarationen ----------

        // Projektname
        private const string cProjectName = "DrataTec.Formulare";

        // Classenname
        private const string cClassName = "frmVerbindungseinstellungen";

        // Pfad für Registry ProxySettings
        private const string cRegInternetSettingsPath = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";

        private const string cRegProxyEnabledValue = "ProxyEnable";

        #endregion

        #region  ---------- Konstruktoren ----------

        #endregion

        #region  ---------- Private Methoden ----------

        /// <summary>
        /// Docks pbColorArea to the bottom edge, offset by Border1's absolute position, and
        /// stretches it to the client width minus the border width. It then right-aligns
        /// btnAbbrechen 15 px inside the band's right end, centred vertically, and puts
        /// btnSpeichern 10 px to its left on the same row. Example: with the band at Y 536, height
        /// 51, and a 27 px high button, the button Y is round(536 + 25.5 - 13.5) = 548.
        /// </summary>
        private void CheckSizeAndLocation()
        {
            try
            {
                // Panel linksbündig und am unteren Fensterrand ausrichten
                pbColorArea.Location = new System.Drawing.Point(Border1.GetAbsoluteLocation().X, (ClientSize.Height - pbColorArea.Size.Height) - Border1.GetAbsoluteLocation().Y);

                // Panelbreite skalieren
                pbColorArea.Size = new System.Drawing.Size(ClientSize.Width - Border1.GetAbsoluteSize().Width, pbColorArea.Size.Height);

                // Abbrechen-Button ausrichten
                btnAbbrechen.Location = new System.Drawing.Point((pbColorArea.Location.X + pbColorArea.Size.Width) - btnAbbrechen.Size.Width - 15, (int)Math.Round(pbColorArea.Location.Y + (pbColorArea.Size.Height / 2d) - (btnAbbrechen.Size.Height / 2d)));

                // Speichern-Button ausrichten
                btnSpeichern.Location = new System.Drawing.Point(btnAbbrechen.Location.X - btnSpeichern.Size.Width - 10, btnAbbrechen.Location.Y);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Beispiel-Kontakt");
            }
        }

        /// <summary>
        /// Restores the default state of the controls. Checking rbAutomatisch unchecks rbManuell if
        /// it was checked, which raises rbManuell_CheckedChanged and disables the input fields
        /// again.
        /// </summary>
        private void ResetControls()
        {
            try
            {
                // Radiobutton-Auswahl
                rbAutomatisch.Checked = true;

                // Address
                txtServer.Text = "";

                // Port
                txtPort.Text = "";

                // Benutzername
                txtBenutzername.Text = "";

                // Kennwort
                txtPasswort.Text = "";

                // Exceptions
                txtExceptions.Text = "";
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Beispiel-Kontakt");
            }
        }

        /// <summary>
        /// Switches only the five input boxes; their labels stay enabled in both states.
        /// </summary>
        private void EnableControls(bool bEnabled)
        {
            try
            {
                // Address aktiv/inaktiv schalten
                txtServer.Enabled = bEnabled;

                // Port aktiv/inaktiv schalten
                txtPort.Enabled = bEnabled;

                // Benutzername aktiv/inaktiv schalten
                txtBenutzername.Enabled = bEnabled;

                // Kennwort aktiv/inaktiv schalten
                txtPasswort.Enabled = bEnabled;

                // Exceptions aktiv/inaktiv schalten
                txtExceptions.Enabled = bEnabled;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Beispiel-Kontakt");
            }
        }

        /// <summary>
        /// Starts with ResetControls, so any value gProxy does not supply keeps its default. Radio
        /// buttons are chosen from gProxy.Typ, and the text fields are then filled whatever the
        /// type is.
        /// </summary>
        private void InitProxyConfiguration()
        {
            try
            {
                // Werte initialisieren
                ResetControls();

                if (MAllgemein.gProxy is not null)
                {
                    // Init Radiobuttons
                    switch (MAllgemein.gProxy.Typ)
                    {
                        case Proxy2.ProxyTyp.Automatisch:
                            {
                                rbAutomatisch.Checked = true;
                                break;
                            }

                        case Proxy2.ProxyTyp.Fehler:
                            {
                                // No radio button is set here, so rbAutomatisch stays checked from
                                // ResetControls. Pressing Speichern in this state would store
                                // Automatisch.
                                Interaction.MsgBox(@"Es wurde ein Fehler beim Lesen der Proxy-Einstellungen gefunden. Bitte Starten Sie das Programm neu.", MsgBoxStyle.Exclamation, "IxlaVia");
                                break;
                            }

                        case Proxy2.ProxyTyp.KeinProxy:
                            {
                                rbKein.Checked = true;
                                break;
                            }

                        case Proxy2.ProxyTyp.Manuell:
                            {
                                rbManuell.Checked = true;
                                break;
                            }

                        case Proxy2.ProxyTyp.SystemProxy:
                            {
                                rbSystem.Checked = true;
                                break;
                            }
                    }

                    // Label mit den Systemeinstellungen für automatische Proxy-Einstellungen setzen
                    if (Operators.CompareString(MAllgemein.gProxy.ServerDefault, "", false) != 0)
                    {
                        // Only set when ServerDefault is non-empty. Otherwise the label keeps the
                        // designer text.
                        lblSystemKonf.Text = @"Konfiguration gefunden (Server: " + MAllgemein.gProxy.ServerDefault + @")";
                    }

                    // Address
                    txtServer.Text = MAllgemein.gProxy.Server;

                    // Port
                    txtPort.Text = MAllgemein.gProxy.Port;

                    // Benutzername
                    txtBenutzername.Text = MAllgemein.gProxy.Username;

                    // Kennwort 
                    txtPasswort.Text = MAllgemein.gProxy.Password;

                    // Exceptions
                    if (MAllgemein.gProxy.Exceptions.Count > 0)
                    {
                        int iLoop;
                        var loopTo = MAllgemein.gProxy.Exceptions.Count - 1;
                        for (iLoop = 0; iLoop <= loopTo; iLoop++) // An Exceptions-List anhängen
                        {
                            // The first entry goes in without a separator and later ones are
                            // appended after CRLF. Example: entries "a" and "b" give "a\r\nb", one
                            // per line in the multiline box.
                            if (Operators.CompareString(txtExceptions.Text, "", false) == 0) // Bei leerem Feld nichts davor einfügen
                            {
                                txtExceptions.Text = MAllgemein.gProxy.Exceptions[iLoop];
                            }
                            else
                            {
                                txtExceptions.Text = txtExceptions.Text + ("\r\n" + MAllgemein.gProxy.Exceptions[iLoop]);
                            }
                        }
                    }
                }
                else
                {
                    // With no gProxy object the controls keep the values set by ResetControls.
                    Interaction.MsgBox(@"Es wurde ein Fehler beim Lesen der Proxy-Einstellungen gefunden. Bitte Starten Sie das Programm neu.", MsgBoxStyle.Exclamation, "IxlaVia");
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Beispiel-Kontakt");
            }
        }

        #endregion

        #region  ---------- Ereignisprozeduren-Form ----------

        // Größe wurde verändert
        private void frmVerbindungseinstellungen_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // The handler is attached in the constructor before InitializeComponent, so it can
                // already run while InitializeComponent sets the form size, before Load.
                CheckSizeAndLocation();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Beispiel-Kontakt");
            }
        }

        // Form wird geladen
        private void frmVerbindungseinstellungen_Load(object sender, EventArgs e)
        {
            try
            {
                // Lade Proxy-Einstellungen
                InitProxyConfiguration();
                // Runs after the controls are filled so the band and buttons are placed for the
                // final form size once it is shown.
                CheckSizeAndLocation();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Beispiel-Kontakt");
            }
        }

        #endregion

        #region  ---------- Ereignisprozeduren-Allgemein ----------

        /// <summary>
        /// CheckedChanged fires on both checking and unchecking, so leaving manual mode for any
        /// other option disables the fields again. This matches the designer, which starts them
        /// disabled with rbAutomatisch checked.
        /// </summary>
        private void rbManuell_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbManuell.Checked)
                {
                    EnableControls(true);
                }
                else
                {
                    EnableControls(false);
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Beispiel-Kontakt");
            }
        }

        #endregion

        #region  ---------- Ereignisprozeduren-Tasten ----------

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes without touching gProxy, so edits made in the dialog are discarded.
                Close();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Beispiel-Kontakt");
            }
        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            try
            {
                // The checks run in this order, and Typ is only overwritten if one of the four
                // buttons is checked. Otherwise it keeps its previous value.
                if (rbAutomatisch.Checked)
                {
                    MAllgemein.gProxy.Typ = Proxy2.ProxyTyp.Automatisch;
                }
                else if (rbKein.Checked)
                {
                    MAllgemein.gProxy.Typ = Proxy2.ProxyTyp.KeinProxy;
                }
                else if (rbManuell.Checked)
                {
                    MAllgemein.gProxy.Typ = Proxy2.ProxyTyp.Manuell;
                }
                else if (rbSystem.Checked)
                {
                    MAllgemein.gProxy.Typ = Proxy2.ProxyTyp.SystemProxy;
                }

                // Address
                MAllgemein.gProxy.Server = txtServer.Text;

                // Port
                MAllgemein.gProxy.Port = txtPort.Text;

                // Benutzername
                MAllgemein.gProxy.Username = txtBenutzername.Text;

                // Kennwort
                MAllgemein.gProxy.Password = txtPasswort.Text;

                // Speichern der Exceptions in die Einstellung
                // Alle bereits Gespeicherten verwerfen
                MAllgemein.gProxy.Exceptions.Clear();

                // The list is cleared first, so an empty box stores no exceptions at all.
                // RemoveEmptyEntries drops blank lines: "a\r\n\r\nb" yields "a" and "b". Entries
                // are not trimmed, and only CRLF acts as a separator.
                if (Operators.CompareString(txtExceptions.Text, "", false) != 0)
                {
                    string[] txtExceptionsLine = txtExceptions.Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0, loopTo = txtExceptionsLine.Length - 1; i <= loopTo; i++) // An Exceptions-List anhängen
                        MAllgemein.gProxy.Exceptions.Add(txtExceptionsLine[i]);
                }

                // Proxy-Einstellungen Speichern
                MAllgemein.gProxy.Save();
                // Read follows Save directly. If either call throws, the catch below skips Close
                // and the dialog stays open.
                MAllgemein.gProxy.Read();

                // Formular schließen
                Close();
            }
            catch (Exception ex)
            {
                // Any failure while copying or saving is reported to the console. Assignments
                // already made to gProxy before the failure remain in effect.
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Beispiel-Kontakt");
            }
        }

        #endregion
    }
}
