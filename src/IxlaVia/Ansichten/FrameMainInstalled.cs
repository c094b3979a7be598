/*
 * Shows the products in gListInstalled as a ProjectList and sends the three item buttons back to
 * the main window. RefreshList rebuilds every item from gListInstalled and stores each item's
 * position in that list as a string in its Tag. GetIndex turns the Tag back into that position, so
 * a click only matches the right product while gListInstalled is unchanged since the last
 * RefreshList. Details opens a shadow form and frmMainInstalledDetails over gfrmMain.
 * Aktualisieren and Reparieren both call gfrmMain.ShowRepairForm and differ only in the update
 * flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrataTec.Constants;
using DrataTec.Function;
using IxlaVia.Controls.ProjectList;
using IxlaVia.Formulare;
using static IxlaVia.Function.mVariablen;

namespace IxlaVia.Ansichten
{
    /// <summary>
    /// Die auf diesem Rechner gefundenen Produkte (gListInstalled) mit ihrer Version. "Details"
    /// öffnet frmMainInstalledDetails über der Abdunkelung des Hauptfensters; ein Produkt mit neuerer
    /// Version oder neuem Modul lässt sich aktualisieren, eines mit fehlenden Komponenten reparieren.
    /// </summary>
    public class FrameMainInstalled : UserControl
    {
        /// <summary>
        /// Project and class names passed to ErrorF.Show when an error is reported from this
        /// control.
        /// </summary>
        private const string cProjectName = "IxlaVia.Ansichten";
        private const string cClassName = "FrameMainInstalled";

        internal readonly ProjectList PLInstalled;

        public FrameMainInstalled()
        {
            BackColor = Color.White;
            Size = new Size(752, 526);
            // The padding keeps items 30 pixels from the left, top and right edges and 0 from the
            // bottom. Setting Parent adds the list to this control's Controls.
            PLInstalled = new ProjectList() { Name = "PLInstalled", BackColor = Color.White, Padding = new Padding(30, 30, 30, 0), Parent = this };
            PLInstalled.Border.Visible = false;
            PLInstalled.Button1Clicked += PLInstalled_Button1Clicked;
            PLInstalled.Button2Clicked += PLInstalled_Button2Clicked;
            PLInstalled.Button3Clicked += PLInstalled_Button3Clicked;
            // The list is not docked, so this handler is what keeps it filling the client area
            // whenever the control is resized.
            SizeChanged += (s, e) => PLInstalled.Size = new Size(ClientSize.Width, ClientSize.Height);
        }

        /// <summary>Baut die Liste aus gListInstalled neu auf; der Tag ist die Position in gListInstalled.</summary>
        public void RefreshList()
        {
            try
            {
                // The list is cleared before the null check, so a null gListInstalled leaves the
                // list empty instead of showing stale items.
                PLInstalled.Items.Clear();
                if (gListInstalled is null)
                    return;
                for (int zahl = 0; zahl <= gListInstalled.Count - 1; zahl++)
                {
                    var Product = gListInstalled[zahl];
                    // Only installed products get a bitness suffix in the header. For example,
                    // Name "A" with ActiveX64 set gives "A x64". The link text is set only when a
                    // link exists.
                    var pli = new ProjectListItem()
                    {
                        Header = Product.Name + (Product.Installed ? (Product.ActiveX64 ? " x64" : " x86") : ""),
                        Description = Product.Beschreibung,
                        Image = Product.Icon,
                        Version = Product.CurrentVersion,
                        Link = Product.Link,
                        LinkText = Product.Link != "" ? "Anmerkungen zu dieser Version" : "",
                        Tag = zahl.ToString()
                    };
                    // Der Hinweis, dass nichts gefunden wurde, hat keine Schaltflächen.
                    if (Product.Installed)
                    {
                        pli.Button1Text = "Details";
                        pli.Button1Visible = true;
                        pli.Button2Text = "Aktualisieren";
                        // The update button appears for a newer version or for a new module. The
                        // repair button appears only when RepairNeeded is set.
                        pli.Button2Visible = Product.UpdateNeeded || Product.NewModule;
                        pli.Button3Text = "Reparieren";
                        pli.Button3Visible = Product.RepairNeeded;
                    }

                    PLInstalled.Items.Add(pli);
                }
            }
            catch (Exception ex)
            {
                // Reported only to the console. If an error happens partway through, the items
                // added before it stay in the list.
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        private static int GetIndex(ProjectListItemEventArgs e)
        {
            // e.Tag is the Tag that PerformButtonClick copies from the item, which RefreshList set
            // to the position string. For example, "3" gives gListInstalled[3].
            return Convert.ToInt32(e.Tag);
        }

        /// <summary>Details: die Abdunkelung über dem Hauptfenster, darüber die Details des Produktes.</summary>
        private void PLInstalled_Button1Clicked(object sender, ProjectListItemEventArgs e, MouseEventArgs mouse)
        {
            try
            {
                // Without a main window there is nothing to darken or to own the details, so the
                // click does nothing.
                if (gfrmMain is null)
                    return;
                Function.mAllgemein.WriteProtLine("MAIN", "Schaltfläche \"Details\" für das Produkt \"" + gListInstalled[GetIndex(e)].Name + "\" betätigt.");
                // The shadow is shown owned by gfrmMain before the details, so the details form
                // appears above the darkened main window.
                gfrmMainShadow = new DrataTec.Formulare.frmShadows(gfrmMain);
                gfrmMainShadow.Show(gfrmMain);
                // Solange die Details offen sind, wird das Hauptfenster nicht kleiner (frmMainInstalledDetails setzt es beim Schließen zurück).
                gfrmMain.MinimumSize = gfrmMain.Size;
                // SelectedID receives the same position in gListInstalled that the log line used.
                var frmDetails = new frmMainInstalledDetails(gfrmMain) { SelectedID = GetIndex(e) };
                // Shown modelessly, so this handler returns while the details stay open.
                frmDetails.Show(gfrmMain);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        private void PLInstalled_Button2Clicked(object sender, ProjectListItemEventArgs e, MouseEventArgs mouse)
        {
            // Update: the true flag makes ShowRepairForm run the install form with both Repair and
            // UpdateProd set.
            if (gfrmMain is object)
                gfrmMain.ShowRepairForm(GetIndex(e), true);
        }

        private void PLInstalled_Button3Clicked(object sender, ProjectListItemEventArgs e, MouseEventArgs mouse)
        {
            // Repair: the same path as the update button, with UpdateProd left false.
            if (gfrmMain is object)
                gfrmMain.ShowRepairForm(GetIndex(e), false);
        }
    }
}
