namespace DrataTec
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using Microsoft.Win32;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    [DesignerGenerated]
    internal class UcInfo : UserControl
    {
        private IContainer components;

        [AccessedThroughProperty("lblDatenpfad"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblDatenpfad;
        [AccessedThroughProperty("lblProgrammpfad"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblProgrammpfad;
        [AccessedThroughProperty("lblTiffDB"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblTiffDB;
        [AccessedThroughProperty("lblSysDB"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblSysDB;
        [AccessedThroughProperty("lblAnwendungspfad"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblAnwendungspfad;
        [AccessedThroughProperty("Label7"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _Label7;
        [AccessedThroughProperty("lblDatenpfadD"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblDatenpfadD;
        [AccessedThroughProperty("lblProgrammpfadD"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblProgrammpfadD;
        [AccessedThroughProperty("lblTiffDBD"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblTiffDBD;
        [AccessedThroughProperty("lblSysDBD"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblSysDBD;
        [AccessedThroughProperty("lblAnwendungspfadD"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblAnwendungspfadD;
        [AccessedThroughProperty("lblVLCVersionD"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblVLCVersionD;
        [AccessedThroughProperty("lblVLCVersion"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblVLCVersion;
        [AccessedThroughProperty("lblVCRedistD"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblVCRedistD;
        [AccessedThroughProperty("lblVCRedist"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblVCRedist;
        [AccessedThroughProperty("lblAccessVersion"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblAccessVersion;
        [AccessedThroughProperty("lblSystemkomp"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblSystemkomp;
        [AccessedThroughProperty("lblAccessVersionD"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblAccessVersionD;
        [AccessedThroughProperty("lblSystemkompD"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblSystemkompD;
        private DrataTec.Function.GRetrieveParams gRetrieveParams;
        public DrataTec.Function.GString gDWString;
        public bool b64;
        public string CPPRedistributableVersion;
        private const string cProjectName = "DrataTec";
        private const string cClassName = "UcInfo";
        private const string cVLCRegPath = @"SOFTWARE\VideoLAN\VLC";
        private const string cVLCRegVersionValue = "Version";
        private const string cVLCRegInstallValue = "InstallDir";

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.lblDatenpfad = new Label();
            this.lblProgrammpfad = new Label();
            this.lblTiffDB = new Label();
            this.lblSysDB = new Label();
            this.lblAnwendungspfad = new Label();
            this.Label7 = new Label();
            this.lblDatenpfadD = new Label();
            this.lblProgrammpfadD = new Label();
            this.lblTiffDBD = new Label();
            this.lblSysDBD = new Label();
            this.lblAnwendungspfadD = new Label();
            this.lblVLCVersionD = new Label();
            this.lblVLCVersion = new Label();
            this.lblVCRedistD = new Label();
            this.lblVCRedist = new Label();
            this.lblAccessVersion = new Label();
            this.lblSystemkomp = new Label();
            this.lblAccessVersionD = new Label();
            this.lblSystemkompD = new Label();
            base.SuspendLayout();
            this.lblDatenpfad.AutoSize = true;
            this.lblDatenpfad.Location = new Point(0x41, 0x41);
            this.lblDatenpfad.Name = "lblDatenpfad";
            this.lblDatenpfad.Size = new Size(60, 13);
            this.lblDatenpfad.TabIndex = 0;
            this.lblDatenpfad.Text = "Datenpfad:";
            this.lblProgrammpfad.AutoSize = true;
            this.lblProgrammpfad.Location = new Point(0x41, 0x66);
            this.lblProgrammpfad.Name = "lblProgrammpfad";
            this.lblProgrammpfad.Size = new Size(0x4e, 13);
            this.lblProgrammpfad.TabIndex = 1;
            this.lblProgrammpfad.Text = "Programmpfad:";
            this.lblTiffDB.AutoSize = true;
            this.lblTiffDB.Location = new Point(0x41, 0x8b);
            this.lblTiffDB.Name = "lblTiffDB";
            this.lblTiffDB.Size = new Size(50, 13);
            this.lblTiffDB.TabIndex = 2;
            this.lblTiffDB.Text = "TIFF-DB:";
            this.lblSysDB.AutoSize = true;
            this.lblSysDB.Location = new Point(0x42, 0xb2);
            this.lblSysDB.Name = "lblSysDB";
            this.lblSysDB.Size = new Size(0x31, 13);
            this.lblSysDB.TabIndex = 4;
            this.lblSysDB.Text = "SYS-DB:";
            this.lblAnwendungspfad.AutoSize = true;
            this.lblAnwendungspfad.Location = new Point(0x42, 0xd6);
            this.lblAnwendungspfad.Name = "lblAnwendungspfad";
            this.lblAnwendungspfad.Size = new Size(0x5d, 13);
            this.lblAnwendungspfad.TabIndex = 5;
            this.lblAnwendungspfad.Text = "Anwendungspfad:";
            this.Label7.AutoSize = true;
            this.Label7.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.Label7.Location = new Point(30, 15);
            this.Label7.Name = "Label7";
            this.Label7.Size = new Size(0x8e, 0x19);
            this.Label7.TabIndex = 6;
            this.Label7.Text = "Informationen";
            this.lblDatenpfadD.AutoSize = true;
            this.lblDatenpfadD.Location = new Point(0xb1, 0x41);
            this.lblDatenpfadD.Name = "lblDatenpfadD";
            this.lblDatenpfadD.Size = new Size(13, 13);
            this.lblDatenpfadD.TabIndex = 7;
            this.lblDatenpfadD.Text = "--";
            this.lblProgrammpfadD.AutoSize = true;
            this.lblProgrammpfadD.Location = new Point(0xb1, 0x66);
            this.lblProgrammpfadD.Name = "lblProgrammpfadD";
            this.lblProgrammpfadD.Size = new Size(13, 13);
            this.lblProgrammpfadD.TabIndex = 8;
            this.lblProgrammpfadD.Text = "--";
            this.lblTiffDBD.AutoSize = true;
            this.lblTiffDBD.Location = new Point(0xb1, 0x8b);
            this.lblTiffDBD.Name = "lblTiffDBD";
            this.lblTiffDBD.Size = new Size(13, 13);
            this.lblTiffDBD.TabIndex = 9;
            this.lblTiffDBD.Text = "--";
            this.lblSysDBD.AutoSize = true;
            this.lblSysDBD.Location = new Point(0xb2, 0xb2);
            this.lblSysDBD.Name = "lblSysDBD";
            this.lblSysDBD.Size = new Size(13, 13);
            this.lblSysDBD.TabIndex = 11;
            this.lblSysDBD.Text = "--";
            this.lblAnwendungspfadD.AutoSize = true;
            this.lblAnwendungspfadD.Location = new Point(0xb2, 0xd6);
            this.lblAnwendungspfadD.Name = "lblAnwendungspfadD";
            this.lblAnwendungspfadD.Size = new Size(13, 13);
            this.lblAnwendungspfadD.TabIndex = 12;
            this.lblAnwendungspfadD.Text = "--";
            this.lblVLCVersionD.AutoSize = true;
            this.lblVLCVersionD.Location = new Point(0xb1, 0xfb);
            this.lblVLCVersionD.Name = "lblVLCVersionD";
            this.lblVLCVersionD.Size = new Size(13, 13);
            this.lblVLCVersionD.TabIndex = 14;
            this.lblVLCVersionD.Text = "--";
            this.lblVLCVersion.AutoSize = true;
            this.lblVLCVersion.Location = new Point(0x41, 0xfb);
            this.lblVLCVersion.Name = "lblVLCVersion";
            this.lblVLCVersion.Size = new Size(0x44, 13);
            this.lblVLCVersion.TabIndex = 13;
            this.lblVLCVersion.Text = "VLC-Version:";
            this.lblVCRedistD.AutoSize = true;
            this.lblVCRedistD.Location = new Point(0xb2, 0x11f);
            this.lblVCRedistD.Name = "lblVCRedistD";
            this.lblVCRedistD.Size = new Size(13, 13);
            this.lblVCRedistD.TabIndex = 0x10;
            this.lblVCRedistD.Text = "--";
            this.lblVCRedist.AutoSize = true;
            this.lblVCRedist.Location = new Point(0x42, 0x11f);
            this.lblVCRedist.Name = "lblVCRedist";
            this.lblVCRedist.Size = new Size(0x5d, 13);
            this.lblVCRedist.TabIndex = 15;
            this.lblVCRedist.Text = "Visual C++ Redist:";
            this.lblAccessVersion.AutoSize = true;
            this.lblAccessVersion.Location = new Point(0x42, 0x145);
            this.lblAccessVersion.Name = "lblAccessVersion";
            this.lblAccessVersion.Size = new Size(0x53, 13);
            this.lblAccessVersion.TabIndex = 0x11;
            this.lblAccessVersion.Text = "Access-Version:";
            this.lblSystemkomp.AutoSize = true;
            this.lblSystemkomp.Location = new Point(0x41, 0x168);
            this.lblSystemkomp.Name = "lblSystemkomp";
            this.lblSystemkomp.Size = new Size(0x6d, 13);
            this.lblSystemkomp.TabIndex = 0x21;
            this.lblSystemkomp.Text = "Systemkomponenten:";
            this.lblAccessVersionD.AutoSize = true;
            this.lblAccessVersionD.Location = new Point(0xb1, 0x145);
            this.lblAccessVersionD.Name = "lblAccessVersionD";
            this.lblAccessVersionD.Size = new Size(13, 13);
            this.lblAccessVersionD.TabIndex = 0x22;
            this.lblAccessVersionD.Text = "--";
            this.lblSystemkompD.AutoSize = true;
            this.lblSystemkompD.Location = new Point(0xb1, 0x168);
            this.lblSystemkompD.Name = "lblSystemkompD";
            this.lblSystemkompD.Size = new Size(13, 13);
            this.lblSystemkompD.TabIndex = 0x23;
            this.lblSystemkompD.Text = "--";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.lblSystemkompD);
            base.Controls.Add(this.lblAccessVersionD);
            base.Controls.Add(this.lblSystemkomp);
            base.Controls.Add(this.lblAccessVersion);
            base.Controls.Add(this.lblVCRedistD);
            base.Controls.Add(this.lblVCRedist);
            base.Controls.Add(this.lblVLCVersionD);
            base.Controls.Add(this.lblVLCVersion);
            base.Controls.Add(this.lblAnwendungspfadD);
            base.Controls.Add(this.lblSysDBD);
            base.Controls.Add(this.lblTiffDBD);
            base.Controls.Add(this.lblProgrammpfadD);
            base.Controls.Add(this.lblDatenpfadD);
            base.Controls.Add(this.Label7);
            base.Controls.Add(this.lblAnwendungspfad);
            base.Controls.Add(this.lblSysDB);
            base.Controls.Add(this.lblTiffDB);
            base.Controls.Add(this.lblProgrammpfad);
            base.Controls.Add(this.lblDatenpfad);
            base.Name = "UcInfo";
            base.Size = new Size(0x27b, 390);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        internal virtual Label lblDatenpfad
        {
            get { return _lblDatenpfad; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblDatenpfad = value; }
        }

        internal virtual Label lblProgrammpfad
        {
            get { return _lblProgrammpfad; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblProgrammpfad = value; }
        }

        internal virtual Label lblTiffDB
        {
            get { return _lblTiffDB; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblTiffDB = value; }
        }

        internal virtual Label lblSysDB
        {
            get { return _lblSysDB; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblSysDB = value; }
        }

        internal virtual Label lblAnwendungspfad
        {
            get { return _lblAnwendungspfad; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblAnwendungspfad = value; }
        }

        internal virtual Label Label7
        {
            get { return _Label7; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label7 = value; }
        }

        internal virtual Label lblDatenpfadD
        {
            get { return _lblDatenpfadD; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblDatenpfadD = value; }
        }

        internal virtual Label lblProgrammpfadD
        {
            get { return _lblProgrammpfadD; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblProgrammpfadD = value; }
        }

        internal virtual Label lblTiffDBD
        {
            get { return _lblTiffDBD; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblTiffDBD = value; }
        }

        internal virtual Label lblSysDBD
        {
            get { return _lblSysDBD; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblSysDBD = value; }
        }

        internal virtual Label lblAnwendungspfadD
        {
            get { return _lblAnwendungspfadD; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblAnwendungspfadD = value; }
        }

        internal virtual Label lblVLCVersionD
        {
            get { return _lblVLCVersionD; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblVLCVersionD = value; }
        }

        internal virtual Label lblVLCVersion
        {
            get { return _lblVLCVersion; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblVLCVersion = value; }
        }

        internal virtual Label lblVCRedistD
        {
            get { return _lblVCRedistD; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblVCRedistD = value; }
        }

        internal virtual Label lblVCRedist
        {
            get { return _lblVCRedist; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblVCRedist = value; }
        }

        internal virtual Label lblAccessVersion
        {
            get { return _lblAccessVersion; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblAccessVersion = value; }
        }

        internal virtual Label lblSystemkomp
        {
            get { return _lblSystemkomp; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblSystemkomp = value; }
        }

        internal virtual Label lblAccessVersionD
        {
            get { return _lblAccessVersionD; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblAccessVersionD = value; }
        }

        internal virtual Label lblSystemkompD
        {
            get { return _lblSystemkompD; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblSystemkompD = value; }
        }

        public UcInfo()
        {
            this.Load += new EventHandler(this.UcInfo_Load);
            this.gRetrieveParams = new DrataTec.Function.GRetrieveParams();
            this.gDWString = new DrataTec.Function.GString();
            this.b64 = false;
            this.CPPRedistributableVersion = "";
            this.InitializeComponent();
        }

        private void ShowData()
        {
            DrataTec.Components.Product oProduct = new DrataTec.Components.Product();
            oProduct = new DrataTec.Components.Product();
            try
            {
                this.lblDatenpfadD.Text = this.gRetrieveParams.tfDatPfad;
                this.lblProgrammpfadD.Text = this.gRetrieveParams.tfProgPfad;
                this.lblTiffDBD.Text = this.gRetrieveParams.tfTIFFDatei;
                this.lblSysDBD.Text = this.gRetrieveParams.tfSYSPfad;
                this.lblAnwendungspfadD.Text = this.gRetrieveParams.tfACCESSPfad;
                this.lblVLCVersionD.Text = this.GetVLCVersion(this.b64);
                this.lblVCRedistD.Text = this.GetRedistributableVersion(this.b64, "");
                this.lblAccessVersionD.Text = oProduct.AccessVersion;
                if (this.b64)
                {
                    this.lblSystemkompD.Text = oProduct.EngineRequiredx64;
                }
                else
                {
                    this.lblSystemkompD.Text = oProduct.EngineRequiredx86;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-Support");
                ProjectData.ClearProjectError();
            }
        }
        public string GetVLCVersion(bool b64)
        {
            string returnValue;
            string regVersion ="", tempRegVersion ="";
            try {
                regVersion = "";
                if(b64)
                {
                    tempRegVersion = Conversions.ToString(Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cVLCRegPath, cVLCRegInstallValue, true));
                    if (Operators.CompareString(tempRegVersion, "", false) != 0)
                    {
                        if (Directory.Exists(tempRegVersion))
                        {
                            tempRegVersion = Conversions.ToString(Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cVLCRegPath, cVLCRegVersionValue, true));
                            if (Operators.CompareString(tempRegVersion, "", false) != 0)
                            {
                                regVersion = tempRegVersion;
                            }
                        }
                    }
                }
                else
                {
                    tempRegVersion = Conversions.ToString(Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cVLCRegPath, cVLCRegInstallValue, false));
                    if (Operators.CompareString(tempRegVersion, "", false) != 0) {
				        if (Directory.Exists(tempRegVersion)) {
                            tempRegVersion = Conversions.ToString(Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cVLCRegPath, cVLCRegVersionValue, false));
					        if (Operators.CompareString(tempRegVersion, "", false) != 0) {
                                regVersion = tempRegVersion;
					        }
				        }
			        }
                }
                returnValue = regVersion;
            } catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-Support");
                ProjectData.ClearProjectError();
                returnValue = "";
            }
            return returnValue;
        }

        private void UcInfo_Load(object sender, EventArgs e)
        {
            if (Operators.CompareString(this.gDWString.glGetParameter("", "ActiveX64", ":=", ";"), "1", false) == 0)
            {
                this.b64 = true;
            }
            else
            {
                this.b64 = false;
            }
            this.ShowData();
        }
        private bool IsVC20082010Installed(string Version, bool b64)
        {
            try
            {
                string subkeyName = @"SOFTWARE\Classes\Installer\Products";
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(subkeyName))
                {
                    if (key == null)
                    {
                        return false;
                    }
                    foreach (string entryName in key.GetSubKeyNames())
                    {
                        object objectValue;
                        using (RegistryKey entryKey = Registry.LocalMachine.OpenSubKey(subkeyName + @"\" + entryName))
                        {
                            if((objectValue = RuntimeHelpers.GetObjectValue(entryKey.GetValue("ProductName"))) != null)
                            {
                                if(b64)
                                {
                                    if(Strings.LCase(objectValue.ToString()).Contains("redistributable")
                                    && Strings.LCase(objectValue.ToString()).Contains("c++")
                                    && objectValue.ToString().Contains(Version)
                                    && Strings.LCase(objectValue.ToString()).Contains("x64"))
                                    {
                                        return true;
                                    }
                                }
                                else
                                {
                                    if(Strings.LCase(objectValue.ToString()).Contains("redistributable")
                                    && Strings.LCase(objectValue.ToString()).Contains("c++")
                                    && objectValue.ToString().Contains(Version)
                                    && Strings.LCase(objectValue.ToString()).Contains("x86"))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-Support");
                ProjectData.ClearProjectError();
            }
            return false;
        }

        private bool IsVC20122013Installed(string Version, bool b64)
        {
            try
            {
                string subkeyName = @"SOFTWARE\Classes\Installer\Dependencies";
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(subkeyName))
                {
                    if (key == null)
                    {
                        return false;
                    }
                    foreach (string entryName in key.GetSubKeyNames())
                    {
                        object objectValue;
                        using (RegistryKey entryKey = Registry.LocalMachine.OpenSubKey(subkeyName + @"\" + entryName))
                        {
                            if((objectValue = RuntimeHelpers.GetObjectValue(entryKey.GetValue("DisplayName"))) != null)
                            {
                                if(b64)
                                {
                                    if(Strings.LCase(objectValue.ToString()).Contains("redistributable")
                                    && Strings.LCase(objectValue.ToString()).Contains("c++")
                                    && objectValue.ToString().Contains(Version)
                                    && Strings.LCase(objectValue.ToString()).Contains("x64"))
                                    {
                                        return true;
                                    }
                                }
                                else
                                {
                                    if(Strings.LCase(objectValue.ToString()).Contains("redistributable")
                                    && Strings.LCase(objectValue.ToString()).Contains("c++")
                                    && objectValue.ToString().Contains(Version)
                                    && Strings.LCase(objectValue.ToString()).Contains("x86"))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-Support");
                ProjectData.ClearProjectError();
            }
            return false;
        }

        public string GetRedistributableVersion(bool bX64, string strVersion = "")
        {
            string returnValue;
            try{
                string strPath ="", sKey ="", value ="", version ="";
                bool found;

                strPath = "";
                sKey = "";
                value = "";
                version = "";
                found = false;
                CPPRedistributableVersion = "";
                if(bX64)
                {
                    sKey = @"SOFTWARE\Classes\Installer\Products\1af2a8da7e60d0b429d7e6453b3d0182";
                    value = "ProductName";
                }
                else
                {
                    sKey = @"SOFTWARE\Classes\Installer\Products\c1c4f01781cc94c4c8fb1542c0981a2a";
                    value = "ProductName";
                }
                strPath = Conversions.ToString(Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, sKey, value));
                if(Operators.CompareString(strPath, "", false) != 0) {
                    if(Operators.CompareString(version, "", false) != 0) {
                        version += "; 2008";
                    } else {
                        version += "2008";
                    }
                } else
                {
                    if(IsVC20082010Installed("2008", bX64)) {
                        if(Operators.CompareString(version, "", false) != 0) {
                            version += "; 2008";
                        } else {
                            version += "2008";
                        }
                    }
                }

                if(bX64) {
                    sKey = @"SOFTWARE\Classes\Installer\Products\1926E8D15D0BCE53481466615F760A7F";
                    value = "ProductName";
                } else {
                    sKey = @"SOFTWARE\Classes\Installer\Products\1D5E3C0FEDA1E123187686FED06E995A";
                    value = "ProductName";
                }
                strPath = Conversions.ToString(Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, sKey, value));
                if(Operators.CompareString(strPath, "", false) != 0) {
                    if(Operators.CompareString(version, "", false) != 0) {
                        version += "; 2010";
                    } else {
                        version += "2010";
                    }
                } else {
                    if(IsVC20082010Installed("2010", bX64)) {
                        if(Operators.CompareString(version, "", false) != 0) {
                            version += "; 2010";
                        } else {
                            version += "2010";
                        }
                    }
                }

                if(bX64) {
                    sKey = @"SOFTWARE\Classes\Installer\Dependencies\{ca67548a-5ebe-413a-b50c-4b9ceb6d66c6}";
                    value = cVLCRegVersionValue;
                } else {
                    sKey = @"SOFTWARE\Classes\Installer\Dependencies\{33d1fd90-4274-48a1-9bc1-97e33d9c2d6f}";
                    value = cVLCRegVersionValue;
                }
                strPath = Conversions.ToString(Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, sKey, value));
                if(Operators.CompareString(strPath, "", false) != 0) {
                    if(Operators.CompareString(version, "", false) != 0) {
                        version += "; 2012";
                    } else {
                        version += "2012";
                    }
                } else
                {
                    if(IsVC20122013Installed("2012", bX64)) {
                        if(Operators.CompareString(version, "", false) != 0) {
                            version += "; 2012";
                        } else {
                            version += "2012";
                        }
                    }
                }

                if(bX64) {
                    sKey = @"SOFTWARE\Classes\Installer\Dependencies\{050d4fc8-5d48-4b8f-8972-47c82c46020f}";
                    value = cVLCRegVersionValue;
                } else {
                    sKey = @"SOFTWARE\Classes\Installer\Dependencies\{f65db027-aff3-4070-886a-0d87064aabb1}";
                    value = cVLCRegVersionValue;
                }
                strPath = Conversions.ToString(Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, sKey, value));
                if(Operators.CompareString(strPath, "", false) != 0) {
                    if(Operators.CompareString(version, "", false) != 0) {
                        version += "; 2013";
                    } else {
                        version += "2013";
                    }
                } else
                {
                    if(IsVC20122013Installed("2013", bX64)) {
                        if(Operators.CompareString(version, "", false) != 0) {
                            version += "; 2013";
                        } else {
                            version += "2013";
                        }
                    }
                }

                if(bX64) {
                    sKey = @"SOFTWARE\Classes\Installer\Dependencies\{d992c12e-cab2-426f-bde3-fb8c53950b0d}";
                    value = cVLCRegVersionValue;
                } else {
                    sKey = @"SOFTWARE\Classes\Installer\Dependencies\{e2803110-78b3-4664-a479-3611a381656a}";
                    value = cVLCRegVersionValue;
                }
                strPath = Conversions.ToString(Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, sKey, value));
                if(Operators.CompareString(strPath, "", false) != 0) {
                    if(Operators.CompareString(version, "", false) != 0) {
                        version += "; 2015";
                    } else {
                        version += "2015";
                    }
                }

                if(bX64) {
                    sKey = @"Installer\Dependencies\VC,redist.x64,amd64,14.16,bundle\Dependents\{427ada59-85e7-4bc8-b8d5-ebf59db60423}";
                    value = cVLCRegVersionValue;
                } else {
                    sKey = @"Installer\Dependencies\VC,redist.x86,x86,14.16,bundle\Dependents\{67f67547-9693-4937-aa13-56e296bd40f6}";
                    value = cVLCRegVersionValue;
                }
                strPath = Conversions.ToString(Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.ClassesRoot, sKey, value));
                if(Operators.CompareString(strPath, "", false) != 0) {
                    if(Operators.CompareString(version, "", false) != 0) {
                        version += "; 2017";
                    } else {
                        version += "2017";
                    }
                }

                RegistryKey registryKey;
                registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Classes\\Installer\\Dependencies\\", false);
                found = false;
                if (!ReferenceEquals(registryKey, null))
                {
                    foreach (string text in registryKey.GetSubKeyNames())
                    {
                        using (RegistryKey registryKey2 = registryKey.OpenSubKey(text))
                        {

                            foreach (string text2 in registryKey2.GetValueNames())
                            {
                                if(Operators.CompareString(Strings.UCase(text2), "DISPLAYNAME", false) == 0) {
                                    strPath = registryKey2.GetValue(text2, "").ToString();
                                    if(bX64) {
                                        if(Strings.UCase(strPath).Contains("VISUAL C++")
                                        && Strings.UCase(strPath).Contains("REDISTRIBUTABLE")
                                        && Strings.UCase(strPath).Contains("2019")
                                        && Strings.UCase(strPath).Contains("X64")) {
                                            if(Operators.CompareString(version, "", false) != 0) {
                                                version += "; 2019";
                                            } else {
                                                version += "2019";
                                            }
                                            found = true;
                                            break;
                                        }
                                    } else {
                                        if(Strings.UCase(strPath).Contains("VISUAL C++")
                                        && Strings.UCase(strPath).Contains("REDISTRIBUTABLE")
                                        && Strings.UCase(strPath).Contains("2019")
                                        && Strings.UCase(strPath).Contains("X86")) {
                                            if(Operators.CompareString(version, "", false) != 0) {
                                                version += "; 2019";
                                            } else {
                                                version += "2019";
                                            }
                                            found = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        if(found == true) {
                            break;
                        }
                    }
                }

                registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Classes\\Installer\\Dependencies\\", false);
                found = false;
                if(!ReferenceEquals(registryKey, null))
                {
                    foreach (string text in registryKey.GetSubKeyNames())
                    {
                        using (RegistryKey registryKey2 = registryKey.OpenSubKey(text)) {
                            foreach (string text2 in registryKey2.GetValueNames()) {
                                if(Operators.CompareString(Strings.UCase(text2), "DISPLAYNAME", false) == 0) {
                                    strPath = registryKey2.GetValue(text2, "").ToString();
                                    if(bX64) {
                                        if(Strings.UCase(strPath).Contains("VISUAL C++")
                                        && Strings.UCase(strPath).Contains("REDISTRIBUTABLE")
                                        && Strings.UCase(strPath).Contains("2022")
                                        && Strings.UCase(strPath).Contains("X64")) {
                                            if(Operators.CompareString(version, "", false) != 0) {
                                                version += "; 2019; 2022";
                                            } else {
                                                version += "2019; 2022";
                                            }
                                            found = true;
                                            break;
                                        }
                                    } else {
                                        if(Strings.UCase(strPath).Contains("VISUAL C++")
                                        && Strings.UCase(strPath).Contains("REDISTRIBUTABLE")
                                        && Strings.UCase(strPath).Contains("2022")
                                        && Strings.UCase(strPath).Contains("X86")) {
                                            if(Operators.CompareString(version, "", false) != 0) {
                                                version += "; 2019; 2022";
                                            } else {
                                                version += "2019; 2022";
                                            }
                                            found = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        if(found == true) {
                            break;
                        }
                    }
                }

                Console.WriteLine(version);
                Console.WriteLine(CPPRedistributableVersion);
                Console.WriteLine(strPath);

                returnValue = version;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-Support");
                ProjectData.ClearProjectError();
                returnValue = Conversions.ToString(false);
            }
            return returnValue;
        }
    }
}
