/*
 * Lets the user enter a product key, reformats it as they type into dash-separated groups of five,
 * and on confirmation runs a chain of four BackgroundWorkers: key check, product list, product
 * info, and detection of already installed products. Each Start method shows the shared loading
 * frame, waits for the previous worker to stop, then starts its own worker. Each completion
 * handler either starts the next step or sends the main form back to the code frame, the error
 * frame, or exits. Workers and handlers exchange results only through the private result fields
 * and the shared mVariablen state, mainly gKunde, its ProductList and gListInstalled.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Drawing;
using System.Runtime.CompilerServices;
using IxlaVia.Function;
using IxlaVia.Formulare;
using IxlaVia.My;
using System.IO;
using DrataTec.Function;
using DrataTec.Constants;
using Microsoft.Win32;
using System.Diagnostics;
using System.Threading;

namespace IxlaVia.Ansichten
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FrameMainCode : UserControl
    {
        /// <summary>
        /// Passed to every ErrorF.Show call so reported errors carry the project namespace.
        /// </summary>
        private const string cProjectName = "IxlaVia.Ansichten";
        /// <summary>
        /// Also assigned as the control's Name in InitializeComponent, besides identifying this
        /// class in error reports.
        /// </summary>
        private const string cClassName = "FrameMainCode";
        private const string cCompanyName = "Beispiel-Software";

        /// <summary>
        /// Load and SizeChanged are subscribed before InitializeComponent, so if assigning Size
        /// there raises SizeChanged, layout already runs; all child controls exist by then because
        /// Size is assigned after they are created.
        /// </summary>
        public FrameMainCode() : base()
        {
            this.Load += this.FrameMainCode_Load;
            this.SizeChanged += this.FrameMainCode_SizeChanged;

            // Dieser Aufruf ist für den Designer erforderlich.
            InitializeComponent();
        }

        #region Background

        /// <summary>
        /// Backing fields for the worker properties; the property setters detach the DoWork and
        /// RunWorkerCompleted handlers from the old instance and attach them to the new one, so
        /// workers must be assigned through the properties, never to these fields, or their
        /// handlers stay unwired.
        /// </summary>
        [AccessedThroughProperty("BWCheck")]
        private BackgroundWorker _BWCheck;
        [AccessedThroughProperty("BWProductList")]
        private BackgroundWorker _BWProductList;
        [AccessedThroughProperty("BWProductInfo")]
        private BackgroundWorker _BWProductInfo;
        [AccessedThroughProperty("BWInstalled")]
        private BackgroundWorker _BWInstalled;
        /// <summary>
        /// Result of CheckKey, written on the worker thread and read in BWCheck_RunWorkerCompleted;
        /// -1 means error or not run, 0 invalid key, 1 valid key.
        /// </summary>
        private int intCheckResult;
        /// <summary>
        /// Written by GetProductList and read by BWProductList_RunWorkerCompleted to decide between
        /// the next step and the error path.
        /// </summary>
        private bool bProductsResult;
        /// <summary>
        /// Written by GetProductInfo and read by BWProductInfo_RunWorkerCompleted; false also
        /// covers an empty product list.
        /// </summary>
        private bool bProductsInfoResult;
        /// <summary>
        /// Cursor in effect before the hover over the last-used-key label, restored on MouseLeave.
        /// </summary>
        private Cursor tmpCursor;

        #endregion
        #region Control

        /// <summary>
        /// Backing fields for the designer control properties; setting txtKey, lblZuletztVerw or
        /// btnOK through their properties rewires the event handlers, so replace controls only
        /// through the properties.
        /// </summary>
        [AccessedThroughProperty("lblTitel")]
        private Label _lblTitel;
        [AccessedThroughProperty("txtKey")]
        private DrataTec.Controls.AdvancedTextBox _txtKey;
        [AccessedThroughProperty("lblZuletztVerw")]
        private DrataTec.Controls.AdvancedLabel _lblZuletztVerw;
        [AccessedThroughProperty("pbIcon")]
        private PictureBox _pbIcon;
        [AccessedThroughProperty("lblProduktKeyTitel")]
        private DrataTec.Controls.AdvancedLabel _lblProduktKeyTitel;
        [AccessedThroughProperty("lblInfo")]
        private DrataTec.Controls.AdvancedRichTextBox _lblInfo;
        [AccessedThroughProperty("btnOK")]
        private DrataTec.Controls.AdvancedButton _btnOK;

        #endregion
        #region Function
        /// <summary>
        /// Third step, called from BWProductList_RunWorkerCompleted after a successful product
        /// list; it does not create workers itself, so InitializeBW must have run before.
        /// </summary>
        private void StartBWProductInfo()
        {
            try
            {
                // The loading frame stays visible until a completion handler switches to another
                // frame.
                mVariablen.gfrmMain.SetFrame(frmMain.Frames.Loading);
                mVariablen.gAnsichtMainLoading.SetInfoText("Produktinformationen werden abgerufen...");

                if (BWProductInfo is object)
                {
                    // CancelAsync only requests cancellation; the DoEvents loop is what blocks,
                    // keeping the UI responsive, until the list worker reports not busy, so the
                    // two workers never run together.
                    if (BWProductList.IsBusy)
                        BWProductList.CancelAsync();
                    while (BWProductList.IsBusy)
                        Application.DoEvents();
                    // Throws if BWProductInfo is already busy, which the catch reports to the
                    // console.
                    BWProductInfo.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        /// <summary>
        /// Fourth step, started from BWProductInfo_RunWorkerCompleted once product info was loaded
        /// successfully.
        /// </summary>
        private void StartBWInstalled()
        {
            try
            {
                mVariablen.gfrmMain.SetFrame(frmMain.Frames.Loading);
                mVariablen.gAnsichtMainLoading.SetInfoText("Vorbereitungen läuft...");

                if (BWInstalled is object)
                {
                    // Same cancel-and-wait pattern as the other Start methods, here against the
                    // product info worker.
                    if (BWProductInfo.IsBusy)
                        BWProductInfo.CancelAsync();
                    while (BWProductInfo.IsBusy)
                        Application.DoEvents();
                    BWInstalled.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        /// <summary>
        /// Creates all four workers through their properties so the setters attach the handlers;
        /// calling it again replaces every worker with a fresh one.
        /// </summary>
        private void InitializeBW()
        {
            try
            {
                BWCheck = new BackgroundWorker();
                BWProductList = new BackgroundWorker();
                BWProductInfo = new BackgroundWorker();
                BWInstalled = new BackgroundWorker();

                // Cancellation support lets the Start methods call CancelAsync on a busy
                // predecessor without an InvalidOperationException.
                BWCheck.WorkerSupportsCancellation = true;
                BWProductList.WorkerSupportsCancellation = true;
                BWProductInfo.WorkerSupportsCancellation = true;
                BWInstalled.WorkerSupportsCancellation = true;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        /// <summary>
        /// Lays the controls out top to bottom starting from the icon, each one relative to the one
        /// above, so moving pbIcon moves everything; the order of assignments matters because each
        /// line reads the position just computed.
        /// </summary>
        private void CheckSizeAndLocation()
        {
            try
            {
                // With the icon at (35, 27) and 32 pixels high, the info box lands at y = 27 + 32
                // + 30 = 89 and shares the icon's left edge.
                lblInfo.Location = new Point(pbIcon.Location.X, pbIcon.Location.Y + pbIcon.Size.Height + 30);
                // Width leaves the icon's left margin on both sides: at a control width of 714 and
                // x = 35 the box is 714 - 70 = 644 wide.
                lblInfo.Size = new Size(Width - 2 * pbIcon.Location.X, lblInfo.Size.Height);

                // Title sits 20 pixels below the info box.
                lblProduktKeyTitel.Location = new Point(lblInfo.Location.X, lblInfo.Location.Y + lblInfo.Size.Height + 20);

                // Text box sits 20 pixels below the title and keeps the common left edge.
                txtKey.Location = new Point(lblProduktKeyTitel.Location.X, lblProduktKeyTitel.Location.Y + lblProduktKeyTitel.Size.Height + 20);

                // Width is capped as if the control were 700 wide; with x = 35 and a 30-pixel
                // button, widths of 714 or more give 700 - 70 - 30 - 5 = 595, while a width of 600
                // gives 600 - 70 - 30 - 5 = 495.
                if (Width < 700)
                    txtKey.Size = new Size(Width - 2 * txtKey.Location.X - btnOK.Size.Width - 5, txtKey.Size.Height);
                else
                {
                    txtKey.Size = new Size(700 - 2 * txtKey.Location.X - btnOK.Size.Width - 5, txtKey.Size.Height);
                }

                // Button sits 5 pixels right of the text box and 1 pixel higher; with the 595-wide
                // box it lands at x = 35 + 595 + 5 = 635.
                btnOK.Location = new Point(txtKey.Location.X + txtKey.Size.Width + 5, txtKey.Location.Y - 1);

                // The last-used-key label goes 10 pixels under the text box and takes the same
                // width.
                lblZuletztVerw.Location = new Point(txtKey.Location.X, txtKey.Location.Y + txtKey.Size.Height + 10);
                lblZuletztVerw.Size = new Size(txtKey.Size.Width, lblZuletztVerw.Size.Height);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        /// <summary>
        /// Looks for a previously saved key, first under the current user and then under the local
        /// machine hive, and shows the label with that key only when a non-empty value is found;
        /// otherwise the label keeps its designer default of hidden.
        /// </summary>
        private void CheckZuletztVerw()
        {
            try
            {
                // A missing value is treated like an empty string through the null-coalescing
                // check below.
                var strKey = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(DrataTec.Function.Registry.GetRegData(RegistryHive.CurrentUser, @"SOFTWARE\EvreRel\Installation\", "Produkt-Key"));
                if ((strKey ?? "") != "")
                {
                    lblZuletztVerw.Visible = true;
                    lblZuletztVerw.Text = "Zuletzt verwendet (" + strKey + ") benutzen";
                    // Tag holds the raw key so the click handler can copy it into the text box
                    // without parsing the label text.
                    lblZuletztVerw.Tag = strKey;
                }
                else
                {
                    // Fallback to the machine-wide value, consulted only when the per-user value
                    // is empty.
                    strKey = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(DrataTec.Function.Registry.GetRegData(RegistryHive.LocalMachine, @"SOFTWARE\EvreRel\Installation\", "Produkt-Key"));
                    if ((strKey ?? "") != "")
                    {
                        lblZuletztVerw.Visible = true;
                        lblZuletztVerw.Text = "Zuletzt verwendet (" + strKey + ") benutzen";
                        lblZuletztVerw.Tag = strKey;
                    }
                }
                // The log records only whether a key was found, writing a mask instead of the key
                // itself.
                mAllgemein.WriteProtLine("MAIN", "Zuletzt verwendeter Produktkey: " + ((strKey ?? "") != "" ? "*****" : ""));
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        /// <summary>
        /// Runs inside BWCheck's DoWork, so it executes off the UI thread; it reads the key
        /// straight from txtKey.Text.
        /// </summary>
        private void CheckKey()
        {
            try
            {
                // Preset to -1 so an exception thrown by the database call leaves the error result
                // for the completion handler.
                intCheckResult = -1;
                if (mVariablen.gfrmMain is object)
                {
                    // Fixed two-second pause before the check, only when the main form reference
                    // exists.
                    System.Threading.Thread.Sleep(2000);
                    // The returned code drives the switch in BWCheck_RunWorkerCompleted; values
                    // other than -1, 0 and 1 match no case there and leave the loading frame
                    // showing.
                    intCheckResult = mDatabase.CheckKey(txtKey.Text);
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        /// <summary>
        /// Loads the customer and product list from one of three sources chosen by global flags:
        /// DVD first, then offline cache, otherwise the database.
        /// </summary>
        private void GetProductList()
        {
            try
            {
                // Reset first so any exception or skipped branch reports failure.
                bProductsResult = false;
                if (mVariablen.gDVD)
                {
                    // On DVD the data is read from the folder of the running executable, and
                    // gKunde is replaced by what that folder yields.
                    mVariablen.gKunde = mAllgemein.GetKundeFromDVD(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location));
                    bProductsResult = mAllgemein.GetProductFromDVD(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location));
                }
                else if (mVariablen.gOfflineInstallation)
                {
                    // Offline installs read both customer and products from the configured cache
                    // path.
                    mVariablen.gKunde = mAllgemein.GetKundeFromCache(mVariablen.gOfflineInstallPath);
                    bProductsResult = mAllgemein.GetProductFromCache(mVariablen.gOfflineInstallPath);
                }
                else
                {
                    // The online path needs the customer set by the key check; without it the
                    // result stays false.
                    if (mVariablen.gKunde is object)
                        bProductsResult = mDatabase.GetProductList(mVariablen.gKunde.ProductKeyID, 1);
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        /// <summary>
        /// Fills in details for the products now in gKunde.ProductList, using the same source order
        /// as GetProductList.
        /// </summary>
        private void GetProductInfo()
        {
            try
            {
                // An empty product list leaves this false in every branch, which sends the
                // completion handler down the error path.
                bProductsInfoResult = false;
                if (mVariablen.gDVD)
                {
                    // The DVD and offline branches read gKunde directly, relying on GetProductList
                    // having set it.
                    if (mVariablen.gKunde.ProductList.Count > 0)
                        bProductsInfoResult = mAllgemein.GetProductInfoFromDVD(mVariablen.gKunde.ProductList);
                }
                else if (mVariablen.gOfflineInstallation)
                {
                    if (mVariablen.gKunde.ProductList.Count > 0)
                        bProductsInfoResult = mAllgemein.GetProductInfoFromCache(mVariablen.gKunde.ProductList, true);
                }
                else
                {
                    // Only the online branch tests gKunde for null before reading its list.
                    if (mVariablen.gKunde is object)
                        if (mVariablen.gKunde.ProductList.Count > 0)
                            bProductsInfoResult = mDatabase.GetProductInfo(mVariablen.gKunde.ProductList, mVariablen.gKunde);
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        /// <summary>
        /// Finds which known products are on this machine by probing each product's check file,
        /// then records versions and dependency state in new Product entries for gListInstalled and
        /// removes those products from the customer's available list. Runs inside BWInstalled's
        /// DoWork.
        /// </summary>
        private void CheckInstalledProducts()
        {
            try
            {
                // bInstal becomes true once any product passes the architecture and duplicate
                // test; bInstalled is reused as a scratch flag by each of the checks below.
                bool bInstal = false;
                bool bInstalled;
                string strTemp = "";

                mAllgemein.WriteProtLine("MAIN", "Ermittelt die bereits Installierten Produkten");
                // The installed list is rebuilt from scratch on each run.
                mVariablen.gListInstalled = new List<Components.Product>();
                List<Components.Product> Products;
                // The DVD branch indexes the first entry of the customer's list; reaching this
                // step on DVD implies that list was non-empty, because GetProductInfo only
                // succeeds with at least one product.
                if (mVariablen.gDVD)
                    Products = mAllgemein.GetAllProductListFromDVD(mVariablen.gKunde.ProductList[0]);
                else if (mVariablen.gOfflineInstallation)
                    Products = mAllgemein.GetAllProductListFromCache(mVariablen.gOfflineInstallPath);
                else
                {
                    Products = mDatabase.GetAllProductList(mVariablen.gKunde.ID.ToString());
                }
                // A null result skips detection and only adds the informational placeholder at the
                // end.
                if (Products is object)
                {
                    // Detail loading for the full catalogue uses the same three sources; its
                    // return value is ignored here.
                    if (mVariablen.gDVD)
                        mAllgemein.GetProductInfoFromDVD(Products);
                    else if (mVariablen.gOfflineInstallation)
                        mAllgemein.GetProductInfoFromCache(Products, true);
                    else
                    {
                        mDatabase.GetProductInfo(Products, mVariablen.gKunde);
                    }

                    for (int i = 0, loopTo = Products.Count - 1; i <= loopTo; i++)
                    {
                        string strPath;
                        // One specific ProgPath value selects the program folder, every other
                        // value the cloud folder; CheckFile is appended to that folder with no
                        // separator added.
                        if (Products[i].ProgPath == @"TIFF32\")
                            strPath = mAllgemein.tfProgPfad;
                        else
                            strPath = mAllgemein.tfCloudPfad;
                        var strCheckfile = strPath + Products[i].CheckFile;
                        bool bIs64BitExe = false;
                        // A missing check file means the product is not installed and nothing is
                        // recorded for it.
                        if (File.Exists(strCheckfile))
                        {
                            // The executable's bitness decides which architecture flag must be set
                            // and which dependency paths are checked later.
                            bIs64BitExe = mAllgemein.IsExe64Bit(strCheckfile);
                            bInstalled = false;
                            if (bIs64BitExe)
                            {
                                if (Products[i].BitX64)
                                    bInstalled = true;
                            }
                            else
                            {
                                if (Products[i].Bitx86)
                                    bInstalled = true;
                            }

                            // Wenn das Produkt bereits in der Liste der installierten ist, soll nicht noch einmal angezeigt werden
                            int loopTo1 = mVariablen.gListInstalled.Count - 1;
                            // Skips products whose name, compared case-sensitively with null as
                            // empty, is already in the installed list, so each name appears at
                            // most once.
                            for (int ii = 0; ii <= loopTo1; ii++)
                            {
                                if ((mVariablen.gListInstalled[ii].Name ?? "") == (Products[i].Name ?? ""))
                                {
                                    bInstalled = false;
                                    break;
                                }
                            }

                            // bInstal is set before the version check, so a product whose major
                            // version later mismatches still counts as found for the placeholder
                            // decision below.
                            if (bInstalled)
                            {
                                bInstal = true;
                                var oFileInfo = FileVersionInfo.GetVersionInfo(strCheckfile);
                                // FileVersion and the product's Version must both parse as
                                // System.Version, otherwise the exception aborts the whole
                                // detection into the catch.
                                var intCurrentVersion = new System.Version(oFileInfo.FileVersion);
                                var intVersion = new System.Version(Products[i].Version);
                                if (intCurrentVersion.Major == intVersion.Major)
                                {
                                    // ID -1 and Installed true mark this as a detected local
                                    // product; ExecutableFile keeps the check file path before
                                    // strCheckfile is reused below.
                                    var oProduct = new Components.Product()
                                    {
                                        ID = -1,
                                        ActiveX64 = bIs64BitExe,
                                        DVDPath = Products[i].DVDPath,
                                        ExecutableFile = strCheckfile,
                                        Beschreibung = Products[i].Beschreibung,
                                        ErstDate = Products[i].ErstDate,
                                        Installed = true,
                                        Icon = Products[i].Icon,
                                        IconName = Products[i].IconName,
                                        Link = Products[i].Link,
                                        Name = Products[i].Name,
                                        PCHFile = Products[i].PCHFile,
                                        PCHFilex64 = Products[i].PCHFilex64,
                                        PCHFilePath = Products[i].PCHFilePath,
                                        PCHFilex64Path = Products[i].PCHFilex64Path,
                                        TF0003File = Products[i].TF0003File,
                                        TF0003Path = Products[i].TF0003Path,
                                        AccessRequired = Products[i].AccessRequired,
                                        VLCRequired = Products[i].VLCRequired,
                                        CPPRequired = Products[i].CPPRequired,
                                        NETRequired = Products[i].NETRequired,
                                        CheckFile = Products[i].CheckFile,
                                        Bitx86 = Products[i].Bitx86,
                                        BitX64 = Products[i].BitX64,
                                        EngineRequiredx86 = Products[i].EngineRequiredx86,
                                        EngineRequiredx64 = Products[i].EngineRequiredx64,
                                        DVDPathx64 = Products[i].DVDPathx64,
                                        CheckArchitecture = Products[i].CheckArchitecture,
                                        ProgPath = Products[i].ProgPath,
                                        DatPath = Products[i].DatPath
                                    };
                                    if (intCurrentVersion.Major >= 23)
                                    {
                                        oProduct.CurrentVersion = new System.Version(intCurrentVersion.Major, intCurrentVersion.Minor, 0, 0).ToString();
                                    }
                                    else
                                    {
                                        // Below major 23 the full version is taken from a second
                                        // executable in the same folder, if present.
                                        strCheckfile = strPath + "InfoCD.exe";
                                        if (File.Exists(strCheckfile))
                                        {
                                            oFileInfo = FileVersionInfo.GetVersionInfo(strCheckfile);
                                            intCurrentVersion = new System.Version(oFileInfo.FileVersion);
                                            oProduct.CurrentVersion = intCurrentVersion.ToString();
                                        }
                                        else
                                        {
                                            // Without that file only the major is known, so a file
                                            // 22.x yields 22.0.0.0.
                                            oProduct.CurrentVersion = intCurrentVersion.Major.ToString() + ".0.0.0";
                                        }
                                    }

                                    oProduct.Version = Products[i].Version;
                                    intCurrentVersion = new System.Version(oProduct.CurrentVersion);
                                    intVersion = new System.Version(oProduct.Version);
                                    if (intCurrentVersion.CompareTo(intVersion) < 0)
                                        oProduct.UpdateNeeded = true;

                                    int ii;
                                    // AccessVersion uses three states: the found name, an empty
                                    // string when required but not found, and -1 when not
                                    // required; VLCVersion and CPPRequired follow the same
                                    // pattern.
                                    if ((Products[i].AccessRequired ?? "") != "")
                                    {
                                        // Erst TIFF Pfad ermitteln, dann nach "OBRODEXProfilesX64 = 1" schauen
                                        strTemp = mAllgemein.get_tfACCESSPfad(bIs64BitExe);
                                        bInstalled = false;
                                        // Fills mAllgemein.AccessList, which the loop then scans.
                                        mAllgemein.GetInstalledAccessList();
                                        int loopTo2 = mAllgemein.AccessList.Count - 1;
                                        for (ii = 0; ii <= loopTo2; ii++)
                                        {
                                            if (!bIs64BitExe)
                                            {
                                                if ((mAllgemein.AccessList[ii].Pathx86 ?? "") != "")
                                                {
                                                    // Match is a case-insensitive substring test of the
                                                    // expected path against the entry's path for the
                                                    // executable's bitness, and additionally requires
                                                    // that entry's profile flag; the first match wins.
                                                    if (Strings.LCase(mAllgemein.AccessList[ii].Pathx86).Contains(Strings.LCase(strTemp)) & mAllgemein.AccessList[ii].OBRODEXProfilesx86)
                                                    {
                                                        oProduct.AccessVersion = mAllgemein.AccessList[ii].Name;
                                                        oProduct.AccessPath = mAllgemein.AccessList[ii].Pathx86;
                                                        bInstalled = true;
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if ((mAllgemein.AccessList[ii].Pathx64 ?? "") != "")
                                                {
                                                    if (Strings.LCase(mAllgemein.AccessList[ii].Pathx64).Contains(Strings.LCase(strTemp)) & mAllgemein.AccessList[ii].OBRODEXProfilesX64)
                                                    {
                                                        oProduct.AccessVersion = mAllgemein.AccessList[ii].Name;
                                                        oProduct.AccessPath = mAllgemein.AccessList[ii].Pathx64;
                                                        bInstalled = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }

                                        // No matching entry leaves AccessVersion empty and flags
                                        // the product for repair.
                                        if (!bInstalled)
                                        {
                                            oProduct.AccessVersion = "";
                                            oProduct.RepairNeeded = true;
                                        }
                                    }
                                    else
                                    {
                                        oProduct.AccessVersion = "-1";
                                    }

                                    // Reset explicitly so only the engine check below can set this
                                    // flag.
                                    oProduct.EngineRepairNeeded = false;
                                    if (bIs64BitExe)
                                    {
                                        if ((oProduct.EngineRequiredx64 ?? "") != "")
                                        {
                                            strTemp = mAllgemein.GetDBEngineVersion(true, oProduct.EngineRequiredx64);
                                            // A non-empty return from GetDBEngineVersion sets both
                                            // RepairNeeded and EngineRepairNeeded; an empty return
                                            // leaves them untouched.
                                            if ((strTemp ?? "") != "")
                                            {
                                                oProduct.RepairNeeded = true;
                                                oProduct.EngineRepairNeeded = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if ((oProduct.EngineRequiredx86 ?? "") != "")
                                        {
                                            strTemp = mAllgemein.GetDBEngineVersion(false, oProduct.EngineRequiredx86);
                                            if ((strTemp ?? "") != "")
                                            {
                                                oProduct.RepairNeeded = true;
                                                oProduct.EngineRepairNeeded = true;
                                            }
                                        }
                                    }

                                    // Checked for every detected product whether or not it
                                    // declares a requirement; an empty result always forces a
                                    // repair.
                                    strTemp = mAllgemein.GetADOVersion();
                                    if ((strTemp ?? "") != "")
                                        oProduct.ADOVersion = strTemp;
                                    else
                                    {
                                        oProduct.ADOVersion = "";
                                        oProduct.RepairNeeded = true;
                                    }

                                    // Only products that name a minimum VLC version are checked;
                                    // both versions must parse as System.Version.
                                    if ((Products[i].VLCRequired ?? "") != "")
                                    {
                                        strTemp = mAllgemein.GetVLCVersion(bIs64BitExe);
                                        if ((strTemp ?? "") != "")
                                        {
                                            intCurrentVersion = new System.Version(strTemp);
                                            intVersion = new System.Version(Products[i].VLCRequired);
                                            // An installed 3.0.11 against a required 3.0.16
                                            // compares lower, so the product is flagged for repair
                                            // while the found version is still recorded.
                                            if (intCurrentVersion.CompareTo(intVersion) < 0)
                                            {
                                                oProduct.VLCVersion = strTemp;
                                                oProduct.RepairNeeded = true;
                                            }
                                            else
                                                oProduct.VLCVersion = strTemp;
                                        }
                                        else
                                        {
                                            oProduct.VLCVersion = "";
                                            oProduct.RepairNeeded = true;
                                        }
                                    }
                                    else
                                    {
                                        oProduct.VLCVersion = "-1";
                                    }

                                    // This call fills mAllgemein.CPPRedistributableVersion, which
                                    // is read on the next line, so the two must stay in this
                                    // order.
                                    mAllgemein.GetRedistributableVersion(bIs64BitExe, "");
                                    strTemp = mAllgemein.CPPRedistributableVersion;
                                    oProduct.CPPRedistributableVersion = strTemp;
                                    oProduct.CPPRequired = Products[i].CPPRequired;
                                    // CPPRequired is first copied unchanged and overwritten with
                                    // -1 below when the product requires nothing.
                                    if ((Products[i].CPPRequired ?? "") != "")
                                    {
                                        if ((strTemp ?? "") != "")
                                        {
                                            string[] lstTemp;
                                            string strInstallStuff;
                                            strInstallStuff = Products[i].CPPRequired;
                                            if (strInstallStuff.Contains(","))
                                            {
                                                // Every comma-separated requirement must occur as a
                                                // substring of the installed redistributable string;
                                                // parts are used as split, so spaces after commas
                                                // become part of the searched text. For example,
                                                // requiring 2015 and 2019 when only 2015 appears
                                                // flags a repair.
                                                lstTemp = strInstallStuff.Split(new[] { "," }, StringSplitOptions.None);
                                                bInstalled = true;
                                                int loopTo3 = lstTemp.Length - 1;
                                                for (ii = 0; ii <= loopTo3; ii++)
                                                {
                                                    if (!strTemp.Contains(lstTemp[ii]))
                                                    {
                                                        bInstalled = false;
                                                        break;
                                                    }
                                                }

                                                if (!bInstalled)
                                                {
                                                    oProduct.RepairNeeded = true;
                                                    oProduct.CPPRepairNeeded = true;
                                                }
                                            }
                                            else
                                            {
                                                // A single requirement is a plain substring test
                                                // against the installed string.
                                                bInstalled = false;
                                                if (strTemp.Contains(strInstallStuff))
                                                    bInstalled = true;
                                                if (!bInstalled)
                                                {
                                                    oProduct.RepairNeeded = true;
                                                    oProduct.CPPRepairNeeded = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // No redistributable found at all means repair
                                            // whenever one is required.
                                            oProduct.RepairNeeded = true;
                                            oProduct.CPPRepairNeeded = true;
                                        }
                                    }
                                    else
                                    {
                                        oProduct.CPPRequired = "-1";
                                    }

                                    // Aktualisierungsgrund
                                    strCheckfile = oProduct.TF0003Path;
                                    // Marks a new module when the product's reference file,
                                    // compared with CompareDate, is newer than the installed
                                    // module, or otherwise differs in size from it, or when the
                                    // installed module is missing.
                                    if ((strCheckfile ?? "") != "")
                                    {
                                        if (File.Exists(strCheckfile))
                                        {
                                            DateTime dtPrivDateTemp, dtTemp;
                                            long lPrivSize, lSize;
                                            dtPrivDateTemp = File.GetLastWriteTime(strCheckfile);
                                            lPrivSize = new FileInfo(strCheckfile).Length;
                                            // The installed module is looked up in the same
                                            // program or cloud folder chosen earlier for the check
                                            // file.
                                            if (Products[i].ProgPath == @"TIFF32\")
                                                strCheckfile = mAllgemein.tfProgPfad;
                                            else
                                                strCheckfile = mAllgemein.tfCloudPfad;
                                            strCheckfile = strCheckfile + "tf0003.dll";
                                            if (File.Exists(strCheckfile))
                                            {
                                                dtTemp = File.GetLastWriteTime(strCheckfile);
                                                // A positive CompareDate result is treated as the
                                                // reference file being newer; any other result falls
                                                // through to the size comparison.
                                                if (mAllgemein.CompareDate(dtPrivDateTemp, dtTemp) > 0)
                                                    oProduct.NewModule = true;
                                                else if (mAllgemein.CompareDate(dtPrivDateTemp, dtTemp) <= 0)
                                                {
                                                    lSize = new FileInfo(strCheckfile).Length;
                                                    if (lPrivSize != lSize)
                                                        oProduct.NewModule = true;
                                                }
                                            }
                                            else
                                            {
                                                oProduct.NewModule = true;
                                            }
                                        }
                                    }

                                    // Liste der verfügbaren Produkt aktualisieren
                                    // Aus Liste der verfügbaren Produkte entfernen.
                                    int loopTo4 = mVariablen.gKunde.ProductList.Count - 1;
                                    // Removes only the first available product whose name matches
                                    // case-insensitively, so a detected product is not offered
                                    // again.
                                    for (ii = 0; ii <= loopTo4; ii++)
                                    {
                                        if ((Strings.LCase(mVariablen.gKunde.ProductList[ii].Name) ?? "") == (Strings.LCase(oProduct.Name) ?? ""))
                                        {
                                            mVariablen.gKunde.ProductList.RemoveAt(ii);
                                            break;
                                        }
                                    }

                                    // Added only after all checks so the entry is complete when
                                    // the installed frame reads it.
                                    mVariablen.gListInstalled.Add(oProduct);
                                }
                            }
                        }
                    }

                    // Wenn keiner einmal der Service erkannt wird
                    if (bInstal == false)
                    {
                        // Placeholder row so the installed list is never empty when nothing was
                        // detected.
                        var oProduct1 = new Components.Product();
                        oProduct1.Name = "Es wurden keine EVRATIX Produkte auf dem Rechner gefunden.";
                        oProduct1.Icon = My.Resources.Resources.information_icon;
                        mVariablen.gListInstalled.Add(oProduct1);
                    }
                    else
                    {
                        // When every available product was removed, a placeholder with Version
                        // ERROR is added; BWInstalled_RunWorkerCompleted tests that marker to open
                        // the installed frame instead of the available one.
                        if (mVariablen.gKunde.ProductList.Count == 0)
                        {
                            var oProduct = new Components.Product()
                            {
                                Name = "Keine verfügbaren Produkte.",
                                Beschreibung = "Es stehen keine weiteren EVRATIX-Produkte zur Auswahl, da vermutlich alle Produkte installiert wurden.",
                                Icon = My.Resources.Resources.information_icon,
                                Version = "ERROR"
                            };
                            mVariablen.gKunde.ProductList.Add(oProduct);
                        }

                        // Called only when at least one product was detected, after the available
                        // list has been trimmed.
                        mVariablen.gfrmMain.RefreshAvailableList();
                    }

                    mAllgemein.WriteProtLine("MAIN", "Prüfung abgeschlossen.");
                }
                else
                {
                    // Same placeholder as above, used when the product catalogue could not be
                    // loaded.
                    var oProduct = new Components.Product();
                    oProduct.Name = "Es wurden keine EVRATIX Produkte auf dem Rechner gefunden.";
                    oProduct.Icon = My.Resources.Resources.information_icon;
                    mVariablen.gListInstalled.Add(oProduct);
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers this one shows a message box and sets gErrorMessage;
                // entries added before the failure stay in gListInstalled.
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
                mVariablen.gErrorMessage = "Unbekannter Fehler entdeckt." + "\r\n" + "Fehler: " + ex.Message.ToString() + "\r\n\r\n" + "Versuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
            }
        }

        /// <summary>
        /// First step, started by the button or Return; creates the workers if Load has not done so
        /// yet.
        /// </summary>
        private void StartBWCheck()
        {
            try
            {
                mVariablen.gfrmMain.SetFrame(frmMain.Frames.Loading);
                mVariablen.gAnsichtMainLoading.SetInfoText("Einen Moment bitte... Ihre Daten werden geprüft.");

                // After InitializeBW the second check normally succeeds; it only fails if worker
                // creation threw.
                if (BWCheck is null)
                    InitializeBW();
                if (BWCheck is object)
                    BWCheck.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        /// <summary>
        /// Second step and the only public one; it initializes workers when needed and waits for a
        /// busy key check to finish before starting the list worker.
        /// </summary>
        public void StartBWProductList()
        {
            try
            {
                mVariablen.gfrmMain.SetFrame(frmMain.Frames.Loading);
                mVariablen.gAnsichtMainLoading.SetInfoText("Daten werden ermittelt...");

                if (BWProductList is null)
                    InitializeBW();
                if (BWProductList is object)
                {
                    // Reads BWCheck without a null test, which holds because InitializeBW creates
                    // all four workers together.
                    if (BWCheck.IsBusy)
                        BWCheck.CancelAsync();
                    while (BWCheck.IsBusy)
                        Application.DoEvents();
                    BWProductList.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        #endregion
        #region BackgroundWorkerEventHandling

        /// <summary>
        /// The EventArgs parameter binds to DoWork through delegate parameter variance; the
        /// DoWorkEventArgs is not used, so results travel through fields.
        /// </summary>
        private void BWCheck_DoWork(object sender, EventArgs e)
        {
            try
            {
                CheckKey();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        /// <summary>
        /// Raised when the check worker ends; it maps intCheckResult to the next step or to a
        /// message on the code frame.
        /// </summary>
        private void BWCheck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                switch (intCheckResult)
                {
                    // A valid key still needs gKunde; without a customer the user is sent back
                    // with a check error.
                    case 1:
                        {
                            if (mVariablen.gKunde is object)
                            {
                                // The accepted key is stored under the current user so
                                // CheckZuletztVerw can offer it on the next start.
                                DrataTec.Function.Registry.SetRegData(RegistryHive.CurrentUser, @"SOFTWARE\EvreRel\Installation\", "Produkt-Key", txtKey.Text);
                                StartBWProductList();
                            }
                            else
                            {
                                mVariablen.gfrmMain.SetFrame(frmMain.Frames.Code);
                                mVariablen.gfrmMain.SetCodeText("Fehler bei der Überprüfung des Produkt-Keys.");
                            }

                            break;
                        }

                    // Invalid key: the customer is cleared so no later step works with stale data.
                    case 0:
                        {
                            mAllgemein.WriteProtLine("FEHLER", mVariablen.gErrorMessage.ToString());
                            mVariablen.gKunde = null;
                            mVariablen.gfrmMain.SetFrame(frmMain.Frames.Code);
                            mVariablen.gfrmMain.SetCodeText("Produkt-Key ist ungültig.");
                            break;
                        }

                    // -1 covers both an exception in CheckKey and a missing main form.
                    case -1:
                        {
                            mAllgemein.WriteProtLine("FEHLER", mVariablen.gErrorMessage.ToString());
                            mVariablen.gKunde = null;
                            mVariablen.gfrmMain.SetFrame(frmMain.Frames.Code);
                            mVariablen.gfrmMain.SetCodeText("Fehler bei der Überprüfung des Produkt-Keys.");
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        /// <summary>
        /// Runs GetProductList on the worker thread; bProductsResult carries the outcome.
        /// </summary>
        private void BWProductList_DoWork(object sender, EventArgs e)
        {
            try
            {
                GetProductList();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        /// <summary>
        /// Success moves on to product info; failure reacts per source after logging gErrorMessage.
        /// </summary>
        private void BWProductList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (bProductsResult)
                    StartBWProductInfo();
                else
                {
                    mAllgemein.WriteProtLine("FEHLER", mVariablen.gErrorMessage.ToString());
                    if (mVariablen.gDVD)
                    {
                        // On DVD there is no key screen to return to, so the message is shown and
                        // the application ends.
                        MessageBox.Show(mVariablen.gErrorMessage, "IxlaVia", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        Application.Exit();
                    }
                    else if (mVariablen.gOfflineInstallation)
                    {
                        // Offline failures clear the customer and show the error frame rather than
                        // the key entry frame.
                        mVariablen.gKunde = null;
                        mVariablen.gfrmMain.SetFrame(frmMain.Frames.Error);
                    }
                    else
                    {
                        mVariablen.gKunde = null;
                        mVariablen.gfrmMain.SetFrame(frmMain.Frames.Code);
                        mVariablen.gfrmMain.SetCodeText("Fehler beim Ermitteln der Produktliste.");
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        /// <summary>
        /// Runs GetProductInfo on the worker thread; bProductsInfoResult carries the outcome.
        /// </summary>
        private void BWProductInfo_DoWork(object sender, EventArgs e)
        {
            try
            {
                GetProductInfo();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        /// <summary>
        /// Mirrors the product list handler but exits on DVD without showing a message.
        /// </summary>
        private void BWProductInfo_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (bProductsInfoResult)
                    StartBWInstalled();
                else
                {
                    mAllgemein.WriteProtLine("FEHLER", mVariablen.gErrorMessage.ToString());
                    if (mVariablen.gDVD)
                    {
                        Application.Exit();
                    }
                    else if (mVariablen.gOfflineInstallation)
                    {
                        mVariablen.gKunde = null;
                        mVariablen.gfrmMain.SetFrame(frmMain.Frames.Error);
                    }
                    else
                    {
                        mVariablen.gKunde = null;
                        mVariablen.gfrmMain.SetFrame(frmMain.Frames.Code);
                        mVariablen.gfrmMain.SetCodeText("Fehler beim Abrufen der Produktinformationen.");
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        /// <summary>
        /// Runs CheckInstalledProducts on the worker thread; its results live in the shared global
        /// lists.
        /// </summary>
        private void BWInstalled_DoWork(object sender, EventArgs e)
        {
            try
            {
                CheckInstalledProducts();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        /// <summary>
        /// Chooses the final frame from the available list that CheckInstalledProducts left behind.
        /// </summary>
        private void BWInstalled_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (mVariablen.gKunde.ProductList.Count > 0)
                {
                    // The ERROR version marks the placeholder added when no products remain
                    // available, so the installed frame is shown.
                    if ((mVariablen.gKunde.ProductList[0].Version ?? "") == "ERROR")
                        mVariablen.gfrmMain.SetFrame(frmMain.Frames.Installed);
                    else
                        mVariablen.gfrmMain.SetFrame(frmMain.Frames.Available);
                }
                else
                {
                    // An empty list shows the installed frame as well; this happens when nothing
                    // was detected and nothing was available.
                    mVariablen.gfrmMain.SetFrame(frmMain.Frames.Installed);
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        #endregion
        #region Form

        /// <summary>
        /// Startup order: log, offer the last used key, then create the workers that the Start
        /// methods expect.
        /// </summary>
        private void FrameMainCode_Load(object sender, EventArgs e)
        {
            try
            {
                mAllgemein.WriteProtLine("MAIN", "Main-Formular wurde geladen...");
                // Must run after InitializeComponent, which has already happened in the
                // constructor, because it writes to lblZuletztVerw.
                CheckZuletztVerw();
                InitializeBW();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        /// <summary>
        /// Re-runs the whole layout on every resize.
        /// </summary>
        private void FrameMainCode_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                CheckSizeAndLocation();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        /// <summary>
        /// Normalizes the key on every change: removes characters outside ASCII letters and digits,
        /// uppercases, inserts a dash after each group of five, keeps at most twenty characters,
        /// and shows the OK button only when twenty are present.
        /// </summary>
        private void txtKey_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Allowed characters in lowercase; the input is lowercased before lookup, so upper
                // and lower case letters both pass, while umlauts, spaces, dashes and symbols do
                // not.
                string strAbc = "abcdefghijklmnopqrstuvwxyz1234567890";
                var lstTemp = new List<string>();
                bool bEntfernbar = false;
                if ((txtKey.Text ?? "") != "")
                {
                    string strText = txtKey.Text;
                    // Abfrage ob sonstige Buchstaben vorhanden sind
                    int loopTo = strText.Length - 1;
                    // Disallowed characters are collected first and then removed with Replace,
                    // which strips every occurrence of each.
                    for (int i = 0; i <= loopTo; i++)
                    {
                        if (!strAbc.Contains(Strings.LCase(strText[i]).ToString()))
                            lstTemp.Add(strText[i].ToString());
                    }

                    int loopTo1 = lstTemp.Count - 1;
                    for (int ii = 0; ii <= loopTo1; ii++)
                        strText = strText.Replace(lstTemp[ii], "");
                    // Input is now bare letters and digits, so dashes typed or pasted by the user
                    // are dropped and regenerated below.
                    strText = strText.Replace("-", "");
                    string strKeyTemp;
                    // Dashes are inserted only once a group is exceeded: 15 characters
                    // abcde12345fghij become ABCDE-12345-FGHIJ, while 16 become
                    // ABCDE-12345-FGHIJ-K; exactly five characters get no dash.
                    if (strText.Length > 5)
                    {
                        strKeyTemp = Strings.Left(strText, 5) + "-";
                        if (strText.Length > 10)
                        {
                            strKeyTemp = strKeyTemp + Strings.Mid(strText, 6, 5) + "-";
                            if (strText.Length > 15)
                            {
                                strKeyTemp = strKeyTemp + Strings.Mid(strText, 11, 5) + "-";
                                // The fourth group takes only five characters, so input beyond
                                // twenty characters is cut off; only this branch enables the OK
                                // button.
                                if (strText.Length >= 20)
                                {
                                    strKeyTemp = strKeyTemp + Strings.Mid(strText, 16, 5) + "";
                                    bEntfernbar = true;
                                }
                                else
                                    strKeyTemp = strKeyTemp + Strings.Mid(strText, 16, strText.Length);
                            }
                            else
                                strKeyTemp = strKeyTemp + Strings.Mid(strText, 11, strText.Length);
                        }
                        else
                            strKeyTemp = strKeyTemp + Strings.Mid(strText, 6, strText.Length);
                    }
                    else
                        strKeyTemp = strText;
                    // Uppercasing happens after grouping, so lowercase input always differs from
                    // the formatted text and triggers a rewrite.
                    var strTemp = Strings.UCase(strKeyTemp);
                    // Writing Text raises TextChanged again; the second pass produces the same
                    // string, fails this test and stops the recursion.
                    if ((strTemp ?? "") != (txtKey.Text ?? ""))
                    {
                        int iSel;
                        iSel = txtKey.SelectionStart;
                        // When the caret was one before the end of the formatted text, it is moved
                        // to the end so a freshly inserted dash does not trap it; otherwise the
                        // old caret index is restored.
                        if (iSel == strKeyTemp.Length - 1)
                        {
                            txtKey.Text = Strings.UCase(strKeyTemp);
                            txtKey.Select(txtKey.Text.Length, 1);
                        }
                        else
                        {
                            txtKey.Text = Strings.UCase(strKeyTemp);
                            txtKey.SelectionStart = iSel;
                        }
                    }
                }

                // OK is visible only for a complete 20-character key; Return in the text box
                // depends on this as well.
                if (btnOK.Visible != bEntfernbar)
                    btnOK.Visible = bEntfernbar;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        /// <summary>
        /// Blocks keystrokes that could never survive TextChanged, while letting control keys
        /// through.
        /// </summary>
        private void txtKey_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // ASCII 8, 3 and 22 are Backspace, Ctrl+C and Ctrl+V; they pass untouched so
                // deleting, copying and pasting still work, and pasted text is filtered by
                // TextChanged.
                if ((Strings.Asc(e.KeyChar) != 8) & (Strings.Asc(e.KeyChar) != 3) & (Strings.Asc(e.KeyChar) != 22))
                {
                    string strAbc = "abcdefghijklmnopqrstuvwxyz1234567890";
                    // Setting KeyChar to zero and Handled keeps the character out of the box.
                    if (!strAbc.Contains(e.KeyChar.ToString().ToLower()))
                    {
                        e.KeyChar = (char)0;
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        /// <summary>
        /// Attached to KeyUp, not KeyDown, in the txtKey property setter, so it fires when Return
        /// is released.
        /// </summary>
        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return only starts the check while the OK button is visible, that is, for a
                // complete key.
                if (btnOK.Visible)
                {
                    if (e.KeyCode == Keys.Return)
                        StartBWCheck();
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        /// <summary>
        /// Same entry point as Return in the text box, with a log line first.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                mAllgemein.WriteProtLine("MAIN", "Schaltfläche \"OK\" wurde betätigt.");
                StartBWCheck();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        /// <summary>
        /// Attached to the label's Click event.
        /// </summary>
        private void lblZuletztVerw_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                mAllgemein.WriteProtLine("MAIN", "Schaltfläche \"ZuletztVerw\" wurde betätigt.");
                // Copying the stored key into the box runs TextChanged, which formats it and shows
                // OK when it has twenty characters; the label is only visible once
                // CheckZuletztVerw has set Tag.
                txtKey.Text = lblZuletztVerw.Tag.ToString();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        /// <summary>
        /// Shows a hand cursor while over the last-used-key label, imitating a link.
        /// </summary>
        private void lblZuletztVerw_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // The previous cursor is saved only when not already the hand, so repeated
                // MouseMove events do not overwrite it with the hand itself.
                if (Cursor != Cursors.Hand)
                {
                    tmpCursor = Cursor;
                    Cursor = Cursors.Hand;
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        /// <summary>
        /// Restores the cursor saved on the first MouseMove over the label.
        /// </summary>
        private void lblZuletztVerw_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (Cursor != tmpCursor)
                    Cursor = tmpCursor;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, cCompanyName);
            }
        }

        #endregion
        private delegate void DelegateFunction();
    }
}
