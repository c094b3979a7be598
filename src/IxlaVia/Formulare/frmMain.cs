/*
 * Main window that switches between five frames in one content area below the title, with a gray
 * bar at the bottom for the list buttons and Close. SetFrame hides all frames and shows the chosen
 * one. Each resize runs SetFrame again with bSizeChanged, so the current frame follows the window
 * without being hidden, refreshed or rebuilt. Install, download, update and repair all go through
 * the private ShowInstallForm, which opens frmMainInstall modally. Afterwards, except for
 * downloads, it lets FrameCode determine the products again. When the window closes, it logs out
 * of the server if mDatabase reports a server hash other than "70077".
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrataTec.Constants;
using DrataTec.Function;
using IxlaVia.Ansichten;
using IxlaVia.Components;
using IxlaVia.Function;

namespace IxlaVia.Formulare
{
    /// <summary>
    /// Das Hauptfenster nach dem Startfenster: der Produkt-Key (FrameMainCode, der die Produkte
    /// ermittelt), die verfügbaren und die installierten Produkte, das Laden und der Fehler. Mit
    /// einem Offline-Ordner oder der DVD beginnt es gleich mit dem Ermitteln der Produkte.
    /// </summary>
    internal class frmMain : DrataTec.Controls.AdvancedForm
    {
        public enum Frames
        {
            Loading,
            Code,
            Available,
            Installed,
            Error
        }

        private const string cProjectName = "IxlaVia.Formulare";
        private const string cClassName = "frmMain";

        /// <summary>
        /// The frame last passed to SetFrame. CheckSizeAndLocation shows it again after a resize.
        /// </summary>
        private Frames CurrentFrame = Frames.Code;
        private readonly FrameMainCode FrameCode;
        private readonly FrameMainAvailable FrameAvailable;
        private readonly FrameMainInstalled FrameInstalled;
        /// <summary>
        /// Not readonly because SetFrame replaces the error frame each time it is shown.
        /// </summary>
        private FrameMainError FrameError;
        private readonly DrataTec.Components.Border Border1;
        private readonly Label lblTitel;
        private readonly PictureBox pbEVRATIX;
        private readonly PictureBox pbColorArea;
        private readonly Button btnVerfuegbar;
        private readonly Button btnInstalliert;
        private readonly Button btnSchliessen;

        public frmMain()
        {
            SizeChanged += frmMain_SizeChanged;
            Load += frmMain_Load;
            FormClosing += frmMain_FormClosing;
            // The loading frame is kept in mVariablen.gAnsichtMainLoading, not in a field, and
            // SetFrame reads it from there.
            mVariablen.gAnsichtMainLoading = new FrameInstallLoading();
            FrameCode = new FrameMainCode();
            FrameAvailable = new FrameMainAvailable();
            FrameInstalled = new FrameMainInstalled();
            Border1 = new DrataTec.Components.Border() { Color = Color.FromArgb(204, 206, 219), Parent = this, Visible = true };
            lblTitel = new Label() { AutoSize = true, Font = new Font("Segoe UI", 15f), Location = new Point(30, 104), Text = "EVRATIX Installer" };
            pbEVRATIX = new PictureBox() { Image = My.Resources.Resources.EVRATIX, Location = new Point(21, 14), Size = new Size(162, 77), SizeMode = PictureBoxSizeMode.StretchImage };
            pbColorArea = new PictureBox() { BackColor = Color.FromArgb(240, 240, 240), Size = new Size(800, 44) };
            btnVerfuegbar = new Button() { Size = new Size(150, 23), Text = "Verfügbare Produkte", UseVisualStyleBackColor = true };
            btnInstalliert = new Button() { Size = new Size(150, 23), Text = "Installierte Produkte", UseVisualStyleBackColor = true };
            btnSchliessen = new Button() { Size = new Size(83, 23), Text = "Schließen", UseVisualStyleBackColor = true };
            btnVerfuegbar.Click += (s, e) => SetFrame(Frames.Available);
            btnInstalliert.Click += (s, e) => SetFrame(Frames.Installed);
            btnSchliessen.Click += (s, e) => Close();
            Controls.Add(btnVerfuegbar);
            Controls.Add(btnInstalliert);
            Controls.Add(btnSchliessen);
            Controls.Add(pbColorArea);
            Controls.Add(pbEVRATIX);
            Controls.Add(lblTitel);
            // The four fixed frames start hidden. The error frame is not among them because
            // SetFrame creates it only when needed.
            foreach (UserControl Frame in new UserControl[] { mVariablen.gAnsichtMainLoading, FrameCode, FrameAvailable, FrameInstalled })
            {
                Frame.Visible = false;
                Controls.Add(Frame);
            }

            Font = new Font("Segoe UI", 9f);
            Text = "EVRATIX Installation";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(800, 640);
        }

        private void CheckSizeAndLocation()
        {
            try
            {
                // The bar sits at the bottom, indented by Border1's absolute offset. With a client
                // height of 640 and a border offset of y, its top is at 596 − y.
                pbColorArea.Location = new Point(Border1.GetAbsoluteLocation().X, ClientSize.Height - pbColorArea.Size.Height - Border1.GetAbsoluteLocation().Y);
                pbColorArea.Size = new Size(ClientSize.Width - Border1.GetAbsoluteSize().Width, pbColorArea.Size.Height);
                // Buttons are centred in the 44-pixel bar: (44 − 23) / 2 puts them 10 pixels below
                // its top.
                int Y = pbColorArea.Location.Y + (pbColorArea.Size.Height - btnSchliessen.Size.Height) / 2;
                btnSchliessen.Location = new Point(pbColorArea.Location.X + pbColorArea.Size.Width - btnSchliessen.Size.Width - 15, Y);
                btnVerfuegbar.Location = new Point(15, Y);
                // Placed 10 pixels right of the Available button, at x = 175.
                btnInstalliert.Location = new Point(btnVerfuegbar.Location.X + btnVerfuegbar.Size.Width + 10, Y);
                // Lays out the current frame again for the new size without hiding it or reloading
                // its content.
                SetFrame(CurrentFrame, true);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        public void SetFrame(Frames Frame)
        {
            SetFrame(Frame, false);
        }

        /// <summary>
        /// Zeigt einen Frame. Der Fehler-Frame liest gErrorMessage beim Laden und wird deshalb jedes
        /// Mal neu angelegt; die installierten Produkte werden beim Zeigen neu aufgebaut.
        /// </summary>
        public void SetFrame(Frames Frame, bool bSizeChanged)
        {
            try
            {
                // Calls from another thread are passed to the UI thread with Invoke, which blocks
                // the caller until the frame has changed.
                if (InvokeRequired)
                {
                    Invoke(new Action(() => SetFrame(Frame, bSizeChanged)));
                    return;
                }

                var point = new Point(30, lblTitel.Location.Y + lblTitel.Size.Height + 15);
                // The content area starts 15 pixels below the title, with 30-pixel margins left
                // and right, and ends 15 pixels above the bottom bar.
                var size = new Size(ClientSize.Width - 2 * point.X, ClientSize.Height - point.Y - pbColorArea.Size.Height - 15);
                UserControl userControl = null;
                // On a resize the other frames keep their visibility, and only the current frame
                // is moved and resized.
                if (!bSizeChanged)
                {
                    foreach (Control Frame2 in new Control[] { mVariablen.gAnsichtMainLoading, FrameCode, FrameAvailable, FrameInstalled, FrameError })
                        if (Frame2 is object) Frame2.Visible = false;
                }

                switch (Frame)
                {
                    case Frames.Loading:
                        userControl = mVariablen.gAnsichtMainLoading;
                        break;
                    case Frames.Code:
                        userControl = FrameCode;
                        break;
                    case Frames.Available:
                        userControl = FrameAvailable;
                        break;
                    case Frames.Installed:
                        userControl = FrameInstalled;
                        // The list is rebuilt only on a real switch, so resizing keeps the items
                        // as they are.
                        if (!bSizeChanged)
                            FrameInstalled.RefreshList();
                        break;
                    case Frames.Error:
                        // On a resize the existing error frame is kept. A new one is created only
                        // on a real switch, or if none exists yet.
                        if (!bSizeChanged || FrameError is null)
                        {
                            if (FrameError is object)
                            {
                                // The old error frame is removed and disposed before the new one
                                // takes its place.
                                Controls.Remove(FrameError);
                                FrameError.Dispose();
                            }

                            FrameError = new FrameMainError();
                            Controls.Add(FrameError);
                        }

                        userControl = FrameError;
                        break;
                }

                // Die Listen lassen sich wechseln, sobald die Produkte ermittelt sind.
                btnVerfuegbar.Visible = Frame == Frames.Available || Frame == Frames.Installed;
                // Both list buttons share one visibility and appear only with the Available or
                // Installed frame.
                btnInstalliert.Visible = btnVerfuegbar.Visible;
                if (userControl is object)
                {
                    userControl.Location = point;
                    userControl.Size = size;
                    userControl.Visible = true;
                }

                CurrentFrame = Frame;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        /// <summary>Zeigt einen Hinweis (etwa einen ungültigen Produkt-Key) im Frame des Produkt-Keys.</summary>
        public void SetCodeText(string strText)
        {
            try
            {
                // Writes straight into FrameCode's info label. Unlike SetFrame, it does not pass
                // the call to the UI thread.
                FrameCode.lblInfo.Text = strText;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        /// <summary>Baut die Liste der verfügbaren Produkte neu auf (auch aus dem Hintergrund gerufen).</summary>
        public void RefreshAvailableList()
        {
            try
            {
                // Invoke runs RefreshList on the UI thread and waits for it to finish.
                if (InvokeRequired)
                    Invoke(new Action(FrameAvailable.RefreshList));
                else
                    FrameAvailable.RefreshList();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        /// <summary>Installiert das Produkt an der Position intIndex von gKunde.ProductList in der gewählten Bitversion.</summary>
        public bool ShowInstallForm(int intIndex, bool Bits64)
        {
            // intIndex must be a valid position in gKunde.ProductList. This path sets neither the
            // repair nor the update flag.
            WriteProtLineProduct("Installieren " + (Bits64 ? "x64" : "x86"), mVariablen.gKunde.ProductList[intIndex]);
            return ShowInstallForm(mVariablen.gKunde.ProductList[intIndex], Bits64, false, false, false);
        }

        /// <summary>Lädt das Produkt in einen Ordner für eine spätere Offline-Installation herunter.</summary>
        public void ShowDownloadForm(Product Product)
        {
            // Uses the product's own BitX64 setting. Because the download flag is set, the
            // products are not determined again afterwards.
            ShowInstallForm(Product, Product.BitX64, true, false, false);
        }

        /// <summary>Repariert oder (bUpdate) aktualisiert ein installiertes Produkt aus gListInstalled.</summary>
        public bool ShowRepairForm(int intIndex, bool bUpdate)
        {
            // intIndex is the position in gListInstalled, the same number FrameMainInstalled
            // stores in each item's Tag. The installed bitness comes from ActiveX64.
            var Product = mVariablen.gListInstalled[intIndex];
            WriteProtLineProduct(bUpdate ? "Aktualisieren" : "Reparieren", Product);
            return ShowInstallForm(Product, Product.ActiveX64, false, true, bUpdate);
        }

        private void WriteProtLineProduct(string strButton, Product Product)
        {
            mAllgemein.WriteProtLine("MAIN", "Schaltfläche \"" + strButton + "\" für das Produkt \"" + Product.Name + "\" betätigt.");
        }

        /// <summary>
        /// Öffnet das Installationsfenster; true, wenn es mit OK endet. Danach werden die Produkte neu
        /// ermittelt, damit beide Listen den neuen Stand zeigen.
        /// </summary>
        private bool ShowInstallForm(Product Product, bool Bits64, bool bDownload, bool bRepair, bool bUpdate)
        {
            try
            {
                // A new frmMainInstall is created for each call and kept in
                // mVariablen.gfrmMainInstall only while the dialog is open.
                mVariablen.gfrmMainInstall = new frmMainInstall();
                mVariablen.gfrmMainInstall.Product = Product;
                mVariablen.gfrmMainInstall.Activex64 = Bits64;
                mVariablen.gfrmMainInstall.Download = bDownload;
                mVariablen.gfrmMainInstall.Repair = bRepair;
                mVariablen.gfrmMainInstall.UpdateProd = bUpdate;
                // ShowDialog blocks until the install window closes. Only DialogResult.OK counts
                // as success.
                bool bResult = mVariablen.gfrmMainInstall.ShowDialog(this) == DialogResult.OK;
                mVariablen.gfrmMainInstall = null;
                // After any install, update or repair, the products are determined again whatever
                // the result was.
                if (!bDownload)
                    FrameCode.StartBWProductList();
                return bResult;
            }
            catch (Exception ex)
            {
                // Errors here are shown in a message box, and the method then returns false.
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }

            return false;
        }

        private void frmMain_SizeChanged(object sender, EventArgs e)
        {
            CheckSizeAndLocation();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            try
            {
                Activate();
                mAllgemein.WriteProtLine("MAIN", "Hauptfenster geladen...");
                CheckSizeAndLocation();
                // The product key frame is shown first, before any products are known.
                SetFrame(Frames.Code);
                // Ohne Produkt-Key: der Kunde und die Produkte stehen im Offline-Ordner oder auf der DVD.
                if (mVariablen.gDVD || mVariablen.gOfflineInstallation)
                    FrameCode.StartBWProductList();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Logout happens only when a server hash exists and differs from "70077".
                if (mDatabase.IsServerHash() && mDatabase.GetServerHash() != "70077")
                {
                    mAllgemein.WriteProtLine("MAIN", "Anwendung wird auf dem Server abgemeldet.");
                    mDatabase.LogoutFromServer();
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }
    }
}
