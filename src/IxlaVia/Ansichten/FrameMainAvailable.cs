/*
 * Fills a project list control with one entry per distinct product name from the shared
 * gKunde.ProductList, and turns the entry button clicks into install or download requests on
 * gfrmMain. FillAvailableList picks one of three layouts per product: a plain entry without
 * buttons when the product's Version is "ERROR", install-only buttons for offline or DVD
 * installations, and install plus download buttons otherwise. Each entry's Tag stores the
 * product's index in ProductList, and the click handlers read it back through the clicked entry's
 * ID. The list is built on Load and again whenever RefreshList is called, and every size change
 * stretches it over the whole client area.
 */
using DrataTec.Constants;
using DrataTec.Function;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxlaVia.Controls.ProjectList;
using static Microsoft.VisualBasic.Strings;
using static IxlaVia.Function.mAllgemein;
using static IxlaVia.Function.mVariablen;

namespace IxlaVia.Ansichten;

public partial class FrameMainAvailable : UserControl
{
    #region Variablen
    /// <summary>
    /// Project and class names passed to ErrorF.Show by every catch block in this class.
    /// </summary>
    private const string cProjectName = "IxlaVia.Ansichten";
    private const string cClassName = nameof(FrameMainAvailable);
    #endregion

    #region Kontruktor
    public FrameMainAvailable() : base()
    {
        // SizeChanged and Load are subscribed before InitializeComponent, so the Size assignment
        // made there can already raise SizeChanged. By then PLAvailable exists, and its property
        // setter has wired the three button events to the handlers below.
        this.SizeChanged += this.FrameMainAvailable_SizeChanged;
        this.Load += this.FrameMainAvailable_Load;
        this.InitializeComponent();
    }
    #endregion

    #region Private Methoden

    /// <summary>
    /// Stretches the list over the full client area, replacing the designer's location 21,17 and
    /// size 500x300. An exception here is only reported to the console.
    /// </summary>
    private void CheckSizeAndLocation()
    {
        try
        {
            this.PLAvailable.Location = new(0, 0);
            this.PLAvailable.Size = new(this.ClientSize.Width, this.ClientSize.Height);
        }
        catch (Exception ex)
        {
            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
        }
    }

    /// <summary>
    /// Rebuilds PLAvailable.Items from gKunde.ProductList. Nothing happens when gKunde is null, and
    /// the entries from the previous fill then stay visible. An exception stops the fill part-way
    /// and is reported to the console, leaving the entries added so far.
    /// </summary>
    private void FillAvailableList()
    {
        try
        {
            if (gKunde is not null)
            {
                // Clearing first lets Load and RefreshList both call this method without doubling
                // the entries.
                this.PLAvailable.Items.Clear();
                var loopTo = gKunde.ProductList.Count - 1;
                for (int zahl = 0; zahl <= loopTo; zahl++)
                {
                    // A linear scan over the entries added so far skips any product whose Name
                    // equals an existing Header, so the first product with a given name wins.
                    // Example: ProductList A, A, C yields two entries, with Tags "0" and "2".
                    bool exists = false;
                    var loopTo1 = this.PLAvailable.Items.Count - 1;
                    for (int zahl2 = 0; zahl2 <= loopTo1; zahl2++)
                    {
                        if (this.PLAvailable.Items[zahl2].Header == gKunde.ProductList[zahl].Name)
                        {
                            exists = true;
                            break;
                        }
                    }

                    if (!exists)
                    {
                        // A product marked "ERROR" gets an entry showing only its name,
                        // description and icon, with every button hidden and no Tag set.
                        if (gKunde.ProductList[zahl].Version == "ERROR")
                        {
                            ProjectListItem pli = new()
                            {

                                // Buttons werden nicht genutzt
                                Button1Visible = false,
                                Button2Visible = false,
                                Button3Visible = false,
                                LinkText = "",
                                Link = "",
                                Description = gKunde.ProductList[zahl].Beschreibung,
                                Version = "",
                                Header = gKunde.ProductList[zahl].Name,
                                Image = gKunde.ProductList[zahl].Icon
                            };
                            // Border and item colour are list-wide settings, assigned only when
                            // they differ. Once an "ERROR" entry is listed, they stay changed for
                            // every later fill as well.
                            if (this.PLAvailable.ShowItemBorder)
                                this.PLAvailable.ShowItemBorder = false;
                            if (this.PLAvailable.ItemBackColor != Color.White)
                                this.PLAvailable.ItemBackColor = Color.White;
                            this.PLAvailable.Items.Add(pli);
                        }
                        else if (gOfflineInstallation || gDVD)// Bei Offlineinstallation oder normaler DVD gibt es nur die Installations-Buttons
                        {
                            // Offline or DVD layout: install buttons only, no download button.
                            ProjectListItem pli;
                            // Products built for both architectures get separate x64 and x86
                            // install buttons. The non-short-circuit & evaluates both flags.
                            if (gKunde.ProductList[zahl].BitX64 & gKunde.ProductList[zahl].Bitx86)
                            {
                                pli = new()
                                {
                                    Button1Text = "   Installieren<#f:255,0,0>x64",
                                    Button2Text = "   Installieren<#f:255,0,0>x86",
                                    Button1Visible = true,
                                    Button2Visible = true
                                };
                                // UCase makes the path comparison case-insensitive, so "tiff32\"
                                // also takes this branch. Here InstallAllowed decides whether the
                                // button is enabled and may put a reason into the tooltip through
                                // the ref argument.
                                if (UCase(gKunde.ProductList[zahl].ProgPath) == "TIFF32\\")
                                {
                                    string toolTip = pli.Button1ToolTip;
                                    bool allowed = InstallAllowed(zahl, true, ref toolTip);
                                    pli.Button1ToolTip = toolTip;
                                    // == binds tighter than &, so this reads allowed &
                                    // (Is64BitProcess == true). The x64 button is enabled only
                                    // when the check passes and the process itself runs as 64-bit.
                                    if (allowed & Environment.Is64BitProcess == true)
                                        pli.Button1Enabled = true;
                                    else
                                    {
                                        // On refusal the text loses its markup. The default
                                        // download hint is set only when InstallAllowed left the
                                        // tooltip empty, so its own reason takes precedence.
                                        pli.Button1Enabled = false;
                                        pli.Button1Text = "Installieren x64";
                                        if (pli.Button1ToolTip == "")
                                            pli.Button1ToolTip = "Laden Sie sich die 64-Bit-Version des Installationsprogrammes herunter.";
                                    }
                                }
                                else if (Environment.Is64BitProcess == true)
                                    pli.Button1Enabled = true;
                                else
                                {
                                    pli.Button1Enabled = false;
                                    pli.Button1Text = "   Installieren x64";
                                    if (pli.Button1ToolTip == "")
                                        pli.Button1ToolTip = "Laden Sie sich die 64-Bit-Version des Installationsprogrammes herunter.";
                                }

                                // For this path the x86 button depends only on InstallAllowed, not
                                // on process bitness. Every other path enables it unconditionally.
                                if (UCase(gKunde.ProductList[zahl].ProgPath) == "TIFF32\\")
                                {
                                    string toolTip = pli.Button2ToolTip;
                                    bool allowed = InstallAllowed(zahl, false, ref toolTip);
                                    pli.Button2ToolTip = toolTip;
                                    if (allowed)
                                        pli.Button2Enabled = true;
                                    else
                                    {
                                        pli.Button2Enabled = false;
                                        pli.Button2Text = "   Installieren x86";
                                    }
                                }
                                else
                                {
                                    pli.Button2Enabled = true;
                                }

                                // Dual-architecture products in this layout never show a third
                                // button.
                                pli.Button3Visible = false;
                                pli.Description = gKunde.ProductList[zahl].Beschreibung;
                                pli.Header = gKunde.ProductList[zahl].Name;
                                pli.Image = gKunde.ProductList[zahl].Icon;
                                pli.Link = gKunde.ProductList[zahl].Link;
                                pli.LinkText = "Anmerkungen zu dieser Version";
                                pli.Version = gKunde.ProductList[zahl].Version;
                                // Tag keeps the ProductList index because entry positions drift
                                // from product positions once duplicates are skipped. The click
                                // handlers convert it back with Conversions.ToInteger.
                                pli.Tag = zahl.ToString();
                                this.PLAvailable.Items.Add(pli);
                            }
                            else
                            {
                                // Single-architecture products get one plain install button.
                                // Because this text holds no "x64", Button1Clicked later picks the
                                // bitness from the product's BitX64 flag.
                                pli = new()
                                {
                                    Button1Text = "   Installieren",
                                    Button1Visible = true,
                                    Button2Visible = false,
                                    Button3Visible = false,
                                    Description = gKunde.ProductList[zahl].Beschreibung,
                                    Header = gKunde.ProductList[zahl].Name,
                                    Image = gKunde.ProductList[zahl].Icon,
                                    Link = gKunde.ProductList[zahl].Link,
                                    LinkText = "Anmerkungen zu dieser Version",
                                    Version = gKunde.ProductList[zahl].Version,
                                    Tag = zahl.ToString()
                                };
                                this.PLAvailable.Items.Add(pli);
                            }
                        }
                        else // Normale Installation ohne DVD
                        {
                            // Online layout: the same enablement rules as above, plus a download
                            // button. That is Button3 for dual-architecture products and Button2
                            // otherwise.
                            ProjectListItem pli = new();
                            if (gKunde.ProductList[zahl].BitX64 & gKunde.ProductList[zahl].Bitx86)
                            {
                                pli.Button1Text = "   Installieren<#f:255,0,0>x64";
                                pli.Button2Text = "   Installieren<#f:255,0,0>x86";
                                if (UCase(gKunde.ProductList[zahl].ProgPath) == "TIFF32\\")
                                {
                                    string toolTip = pli.Button1ToolTip;
                                    bool allowed = InstallAllowed(zahl, true, ref toolTip);
                                    pli.Button1ToolTip = toolTip;
                                    if (allowed & Environment.Is64BitProcess == true)
                                        pli.Button1Enabled = true;
                                    else
                                    {
                                        pli.Button1Enabled = false;
                                        pli.Button1Text = "   Installieren x64";
                                        if (pli.Button1ToolTip == "")
                                            pli.Button1ToolTip = "Laden Sie sich die 64-Bit-Version des Installationsprogrammes herunter.";
                                    }
                                }
                                else if (Environment.Is64BitProcess == true)
                                    pli.Button1Enabled = true;
                                else
                                {
                                    pli.Button1Enabled = false;
                                    pli.Button1Text = "   Installieren x64";
                                    if (pli.Button1ToolTip == "")
                                        pli.Button1ToolTip = "Laden Sie sich die 64-Bit-Version des Installationsprogrammes herunter.";
                                }

                                if (UCase(gKunde.ProductList[zahl].ProgPath) == "TIFF32\\")
                                {
                                    string toolTip = pli.Button2ToolTip;
                                    bool allowed = InstallAllowed(zahl, false, ref toolTip);
                                    pli.Button2ToolTip = toolTip;
                                    if (allowed)
                                        pli.Button2Enabled = true;
                                    else
                                    {
                                        pli.Button2Enabled = false;
                                        pli.Button2Text = "   Installieren x86";
                                    }
                                }
                                else
                                {
                                    pli.Button2Enabled = true;
                                }

                                pli.Button3Text = "Herunterladen";

                                // Alle drei Buttons einblenden
                                pli.Button1Visible = true;
                                pli.Button2Visible = true;
                                pli.Button3Visible = true;
                            }
                            else
                            {
                                // Here Button2 is the download button. Button2Clicked tells it
                                // apart from an x86 install button only by the exact text
                                // "Herunterladen".
                                pli.Button1Text = "Installieren";
                                pli.Button2Text = "Herunterladen";

                                // Nur zwei Buttons einblenden
                                pli.Button1Visible = true;
                                pli.Button2Visible = true;
                                pli.Button3Visible = false;
                            }

                            pli.Description = gKunde.ProductList[zahl].Beschreibung;
                            pli.Header = gKunde.ProductList[zahl].Name;
                            pli.Image = gKunde.ProductList[zahl].Icon;
                            pli.Link = gKunde.ProductList[zahl].Link;
                            pli.LinkText = "Anmerkungen zu dieser Version";
                            pli.Version = gKunde.ProductList[zahl].Version;
                            pli.Tag = zahl.ToString();
                            this.PLAvailable.Items.Add(pli);
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
        }
    }

    /// <summary>
    /// Public way to rebuild the list on demand. FillAvailableList already reports its own
    /// exceptions to the console, so this MessageBox report is reached only by exceptions that
    /// escape it.
    /// </summary>
    public void RefreshList()
    {
        try
        {
            this.FillAvailableList();
        }
        catch (Exception ex)
        {
            ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
        }
    }

    #endregion

    #region Events
    /// <summary>
    /// Keeps the list filling the control after every resize.
    /// </summary>
    private void FrameMainAvailable_SizeChanged(object sender, EventArgs e)
    {
        try
        {
            this.CheckSizeAndLocation();
        }
        catch (Exception ex)
        {
            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
        }
    }

    /// <summary>
    /// First fill of the list when the control loads.
    /// </summary>
    private void FrameMainAvailable_Load(object sender, EventArgs e)
    {
        try
        {
            this.FillAvailableList();
        }
        catch (Exception ex)
        {
            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
        }
    }

    /// <summary>
    /// Starts an installation for the clicked entry. The 64-bit installer is chosen when the button
    /// text contains "x64" or, for a single-button entry, when the product has BitX64 set;
    /// otherwise the 32-bit one is used. Nothing is shown when gfrmMain is null.
    /// </summary>
    private void PLAvailable_Button1Clicked(object sender, ProjectListItemEventArgs e, MouseEventArgs mouse)
    {
        try
        {
            // Only an empty list is guarded. e.ID is used directly as an index into Items, and an
            // out-of-range value lands in the catch block.
            if (this.PLAvailable.Items.Count > 0)
            {
                // Translates the clicked entry into its ProductList index. Example: with Tags "0"
                // and "2", a click on the second entry (ID 1) gives zahl 2.
                int zahl = Conversions.ToInteger(this.PLAvailable.Items[Conversions.ToInteger(e.ID)].Tag);
                if (this.PLAvailable.Items[Conversions.ToInteger(e.ID)].Button1Text.Contains("x64"))
                {
                    if (gfrmMain is not null)
                        _ = gfrmMain.ShowInstallForm(zahl, Bits64: true);
                }
                else if (gKunde.ProductList[zahl].BitX64)
                {
                    if (gfrmMain is not null)
                        _ = gfrmMain.ShowInstallForm(zahl, Bits64: true);
                }
                else if (gfrmMain is not null)
                    _ = gfrmMain.ShowInstallForm(zahl, Bits64: false);
            }
        }
        catch (Exception ex)
        {
            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
        }
    }

    /// <summary>
    /// Button2 is either the download button of the two-button online layout or the x86 install
    /// button, and its text decides which. Each action is first logged through WriteProtLine with
    /// the entry's header.
    /// </summary>
    private void PLAvailable_Button2Clicked(object sender, ProjectListItemEventArgs e, MouseEventArgs mouse)
    {
        try
        {
            if (this.PLAvailable.Items.Count > 0)
            {
                int zahl = Conversions.ToInteger(this.PLAvailable.Items[Conversions.ToInteger(e.ID)].Tag);
                if (this.PLAvailable.Items[Conversions.ToInteger(e.ID)].Button2Text == "Herunterladen")
                {
                    _ = WriteProtLine("MAIN", "Schaltfläche \"Herunterladen\" für das Produkt \"" + this.PLAvailable.Items[Conversions.ToInteger(e.ID)].Header + "\" betätigt.");
                    if (gfrmMain is not null)
                        gfrmMain.ShowDownloadForm(gKunde.ProductList[zahl]);
                }
                else
                {
                    _ = WriteProtLine("MAIN", "Schaltfläche \"Installieren x86\" für das Produkt \"" + this.PLAvailable.Items[Conversions.ToInteger(e.ID)].Header + "\" betätigt.");
                    if (gfrmMain is not null)
                        _ = gfrmMain.ShowInstallForm(zahl, Bits64: false);
                }
            }
        }
        catch (Exception ex)
        {
            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
        }
    }

    /// <summary>
    /// Button3 appears only in the three-button online layout, where it is always the download
    /// button, so no text check is needed.
    /// </summary>
    private void PLAvailable_Button3Clicked(object sender, ProjectListItemEventArgs e, MouseEventArgs mouse)
    {
        try
        {
            if (this.PLAvailable.Items.Count > 0)
            {
                int zahl = Conversions.ToInteger(this.PLAvailable.Items[Conversions.ToInteger(e.ID)].Tag);
                // Logs before opening the form. The download form receives the product object
                // itself rather than its index.
                _ = WriteProtLine("MAIN", "Schaltfläche \"Herunterladen\" für das Produkt \"" + this.PLAvailable.Items[Conversions.ToInteger(e.ID)].Header + "\" betätigt.");
                if (gfrmMain is not null)
                    gfrmMain.ShowDownloadForm(gKunde.ProductList[zahl]);
            }
        }
        catch (Exception ex)
        {
            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
        }
    }
    #endregion
}
