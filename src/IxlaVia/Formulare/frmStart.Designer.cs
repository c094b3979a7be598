#nullable disable
namespace IxlaVia.Formulare
{
	using Microsoft.VisualBasic.CompilerServices;
	[DesignerGenerated]
	internal class frmStart : DrataTec.Controls.AdvancedForm
	{
		public enum Frames
		{
		Info,
		Download,
		Error
		}

		private IxlaVia.Ansichten.FrameStartInfo _FrameInfo;

		private IxlaVia.Ansichten.FrameStartDownload _FrameDownload;

		private IxlaVia.Ansichten.FrameStartError _FrameError;

		private Frames CurrentFrame;

		private const string cProjectName = "IxlaVia.Formulare";

		private const string cClassName = "frmStart";

		private System.ComponentModel.IContainer components;

		private DrataTec.Components.Border _Border1;

		private System.Windows.Forms.Label _lblTitel;

		private System.Windows.Forms.PictureBox _pbEVRATIX;

		private System.Windows.Forms.PictureBox _pbColorArea;

		private System.Windows.Forms.Button _btnOK;

		private DrataTec.Controls.AdvancedButton _btnProxy;

		private System.Windows.Forms.Button _btnAbbrechen;

		private System.Windows.Forms.Button _btnOfflineInstallation;

		public frmStart()
		{
			SizeChanged += new System.EventHandler(frmStart_SizeChanged);
			Load += new System.EventHandler(frmStart_Load);
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmStart_FormClosing);
			Activated += new System.EventHandler(frmStart_Activated);
			Deactivate += new System.EventHandler(frmStart_Deactivate);
			FrameInfo = new IxlaVia.Ansichten.FrameStartInfo();
			FrameDownload = new IxlaVia.Ansichten.FrameStartDownload();
			FrameError = new IxlaVia.Ansichten.FrameStartError();
			InitializeComponent();
		}

		private IxlaVia.Ansichten.FrameStartInfo FrameInfo
		{
			get
			{
				return _FrameInfo;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_FrameInfo = value;
			}
		}

		private IxlaVia.Ansichten.FrameStartDownload FrameDownload
		{
			get
			{
				return _FrameDownload;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_FrameDownload = value;
			}
		}

		private IxlaVia.Ansichten.FrameStartError FrameError
		{
			get
			{
				return _FrameError;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_FrameError = value;
			}
		}

		private void InitializeFrames()
		{
			try
			{
				FrameInfo.Visible = false;
				FrameDownload.Visible = false;
				FrameError.Visible = false;
				Controls.Add(FrameInfo);
				Controls.Add(FrameDownload);
				Controls.Add(FrameError);
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, "IxlaVia.Formulare", "frmStart", DrataTec.Function.ErrorF.GetCalledMethod("frmStart", 1), ex, "Contoso-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void ResetFrames()
		{
			try
			{
				if (FrameInfo != null)
				{
					FrameInfo.Visible = false;
				}
				if (FrameDownload != null)
				{
					FrameDownload.Visible = false;
				}
				if (FrameError != null)
				{
					FrameError.Visible = false;
				}
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, "IxlaVia.Formulare", "frmStart", DrataTec.Function.ErrorF.GetCalledMethod("frmStart", 1), ex, "Contoso-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void CheckSizeAndLocation()
		{
			try
			{
				pbColorArea.Location = new System.Drawing.Point(Border1.GetAbsoluteLocation().X, checked(ClientSize.Height - pbColorArea.Size.Height - Border1.GetAbsoluteLocation().Y));
				pbColorArea.Size = new System.Drawing.Size(checked(ClientSize.Width - Border1.GetAbsoluteSize().Width), pbColorArea.Size.Height);
				btnAbbrechen.Location = new System.Drawing.Point(checked(pbColorArea.Location.X + pbColorArea.Size.Width - btnAbbrechen.Size.Width - 15), checked((int)System.Math.Round(unchecked((double)pbColorArea.Location.Y + ((double)pbColorArea.Size.Height / 2.0 - (double)btnAbbrechen.Size.Height / 2.0)))));
				btnOK.Location = new System.Drawing.Point(checked(btnAbbrechen.Location.X - btnOK.Size.Width - 10), btnAbbrechen.Location.Y);
				btnProxy.Location = new System.Drawing.Point(15, checked((int)System.Math.Round(unchecked((double)pbColorArea.Location.Y + ((double)pbColorArea.Size.Height / 2.0 - (double)btnProxy.Size.Height / 2.0)))));
				btnOfflineInstallation.Location = new System.Drawing.Point(checked(btnOK.Location.X - btnOfflineInstallation.Size.Width - 50), btnOK.Location.Y);
				SetFrame(CurrentFrame, bSizeChanged: true);
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, "IxlaVia.Formulare", "frmStart", DrataTec.Function.ErrorF.GetCalledMethod("frmStart", 1), ex, "Contoso-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void CheckInstallerUpdate()
		{
			try
			{
				SetFrame(Frames.Download, bSizeChanged: false);
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, "IxlaVia.Formulare", "frmStart", DrataTec.Function.ErrorF.GetCalledMethod("frmStart", 1), ex, "Contoso-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		public void SetFrame(Frames Frame, bool bSizeChanged)
		{
			try
			{
				System.Drawing.Point point = System.Drawing.Point.Empty;
				System.Drawing.Size size = System.Drawing.Size.Empty;
				System.Windows.Forms.UserControl userControl = null;
				point = new System.Drawing.Point(30, checked(lblTitel.Location.Y + lblTitel.Size.Height + 15));
				size = new System.Drawing.Size(checked(ClientSize.Width - 2 * point.X), checked(ClientSize.Height - point.Y - pbColorArea.Size.Height - 15));
				if (!bSizeChanged)
				{
					ResetFrames();
				}
				switch (Frame)
				{
				case Frames.Info:
					userControl = FrameInfo;
					btnOK.Visible = true;
					btnOfflineInstallation.Visible = true;
					break;
				case Frames.Download:
					userControl = FrameDownload;
					btnOK.Visible = false;
					btnOfflineInstallation.Visible = false;
					break;
				case Frames.Error:
					userControl = FrameError;
					btnOK.Visible = false;
					btnOfflineInstallation.Visible = false;
					btnAbbrechen.Text = "Schließen";
					break;
				}
				if (userControl != null)
				{
					userControl.Location = point;
					userControl.Size = size;
					userControl.Visible = true;
				}
				CurrentFrame = Frame;
				System.Windows.Forms.Application.DoEvents();
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, "IxlaVia.Formulare", "frmStart", DrataTec.Function.ErrorF.GetCalledMethod("frmStart", 1), ex, "Contoso-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void frmStart_SizeChanged(object sender, System.EventArgs e)
		{
			try
			{
				CheckSizeAndLocation();
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, "IxlaVia.Formulare", "frmStart", DrataTec.Function.ErrorF.GetCalledMethod("frmStart", 1), ex, "Contoso-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void frmStart_Load(object sender, System.EventArgs e)
		{
			try
			{
				Activate();
				Text = "EVRATIX Installation";
				IxlaVia.Function.mAllgemein.WriteProtLine("START", "Formular geladen...");
				InitializeFrames();
				SetFrame(Frames.Info, bSizeChanged: false);
				CheckSizeAndLocation();
				TopMost = false;
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, "IxlaVia.Formulare", "frmStart", DrataTec.Function.ErrorF.GetCalledMethod("frmStart", 1), ex, "Contoso-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void btnProxy_Click(object sender, System.EventArgs e)
		{
			try
			{
				IxlaVia.Function.mAllgemein.WriteProtLine("START", "Schaltfläche \"Proxy\" wurde betätigt.");
				IxlaVia.Function.mVariablen.gProxy.Read();
				new frmVerbindungseinstellungen().ShowDialog(this);
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, "IxlaVia.Formulare", "frmStart", DrataTec.Function.ErrorF.GetCalledMethod("frmStart", 1), ex, "Contoso-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void btnAbbrechen_Click(object sender, System.EventArgs e)
		{
			try
			{
				IxlaVia.Function.mAllgemein.WriteProtLine("START", "Schaltfläche \"Abbrechen\" wurde betätigt.");
				IxlaVia.Function.mVariablen.gForceClose = true;
				System.Windows.Forms.Application.Exit();
				Close();
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, "IxlaVia.Formulare", "frmStart", DrataTec.Function.ErrorF.GetCalledMethod("frmStart", 1), ex, "Contoso-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				IxlaVia.Function.mAllgemein.WriteProtLine("START", "Schaltfläche \"OK\" wurde betätigt.");
				CheckInstallerUpdate();
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, "IxlaVia.Formulare", "frmStart", DrataTec.Function.ErrorF.GetCalledMethod("frmStart", 1), ex, "Contoso-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void frmStart_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				if (!IxlaVia.Function.mVariablen.gForceClose)
				{
					if (Operators.CompareString(btnAbbrechen.Text, "Schließen", TextCompare: false) != 0 && Microsoft.VisualBasic.Interaction.MsgBox("Wollen Sie das Installationsprogramm wirklich beenden?", Microsoft.VisualBasic.MsgBoxStyle.Question | Microsoft.VisualBasic.MsgBoxStyle.Critical | Microsoft.VisualBasic.MsgBoxStyle.YesNo, "IxlaVia") != Microsoft.VisualBasic.MsgBoxResult.Yes)
					{
						e.Cancel = true;
					}
					if (!e.Cancel && IxlaVia.Function.mDatabase.IsServerHash() && Operators.CompareString(IxlaVia.Function.mDatabase.GetServerHash(), "70077", TextCompare: false) != 0)
					{
						IxlaVia.Function.mAllgemein.WriteProtLine("START", "Anwendung wird auf dem Server abgemeldet.");
						IxlaVia.Function.mDatabase.LogoutFromServer();
					}
				}
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, "IxlaVia.Formulare", "frmStart", DrataTec.Function.ErrorF.GetCalledMethod("frmStart", 1), ex, "Contoso-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void btnOfflineInstallation_Click(object sender, System.EventArgs e)
		{
			try
			{
				IxlaVia.Function.mAllgemein.WriteProtLine("START", "Schaltfläche \"Offline-Installation\" wurde vom Benutzer betätigt.");
				DrataTec.Formulare.frmSelectPath frmSelectPath = new DrataTec.Formulare.frmSelectPath();
				frmSelectPath.ShowDialog();
				if (Operators.CompareString(frmSelectPath.SelectedPath, "", TextCompare: false) != 0)
				{
					IxlaVia.Function.mAllgemein.WriteProtLine("INSTALL", "Offline-Installation aktiviert");
					IxlaVia.Function.mVariablen.gOfflineInstallation = true;
					IxlaVia.Function.mVariablen.gOfflineInstallPath = frmSelectPath.SelectedPath;
					DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, IxlaVia.Function.mAllgemein.cRegInstallPath, IxlaVia.Function.mAllgemein.cRegInstallDownloadPathValue, frmSelectPath.SelectedPath);
					btnAbbrechen.Text = "Schließen";
					Close();
				}
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, "IxlaVia.Formulare", "frmStart", DrataTec.Function.ErrorF.GetCalledMethod("frmStart", 1), ex, "Contoso-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void frmStart_Activated(object sender, System.EventArgs e)
		{
			try
			{
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, "IxlaVia.Formulare", "frmStart", DrataTec.Function.ErrorF.GetCalledMethod("frmStart", 1), ex, "Contoso-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void frmStart_Deactivate(object sender, System.EventArgs e)
		{
			try
			{
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, "IxlaVia.Formulare", "frmStart", DrataTec.Function.ErrorF.GetCalledMethod("frmStart", 1), ex, "Contoso-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		[System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStart));
			lblTitel = new System.Windows.Forms.Label();
			btnOK = new System.Windows.Forms.Button();
			btnAbbrechen = new System.Windows.Forms.Button();
			pbColorArea = new System.Windows.Forms.PictureBox();
			pbEVRATIX = new System.Windows.Forms.PictureBox();
			btnProxy = new DrataTec.Controls.AdvancedButton();
			Border1 = new DrataTec.Components.Border();
			btnOfflineInstallation = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)pbColorArea).BeginInit();
			((System.ComponentModel.ISupportInitialize)pbEVRATIX).BeginInit();
			SuspendLayout();
			lblTitel.AutoSize = true;
			lblTitel.Font = new System.Drawing.Font("Segoe UI", 15f);
			lblTitel.Location = new System.Drawing.Point(30, 104);
			lblTitel.Name = "lblTitel";
			lblTitel.Size = new System.Drawing.Size(158, 28);
			lblTitel.TabIndex = 7;
			lblTitel.Text = "EVRATIX Installer";
			btnOK.Enabled = false;
			btnOK.Location = new System.Drawing.Point(403, 404);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(83, 23);
			btnOK.TabIndex = 0;
			btnOK.Text = "Fortfahren";
			btnOK.UseVisualStyleBackColor = true;
			btnAbbrechen.Location = new System.Drawing.Point(506, 404);
			btnAbbrechen.Name = "btnAbbrechen";
			btnAbbrechen.Size = new System.Drawing.Size(83, 23);
			btnAbbrechen.TabIndex = 1;
			btnAbbrechen.Text = "Abbrechen";
			btnAbbrechen.UseVisualStyleBackColor = true;
			pbColorArea.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			pbColorArea.Location = new System.Drawing.Point(-1, 394);
			pbColorArea.Name = "pbColorArea";
			pbColorArea.Size = new System.Drawing.Size(599, 44);
			pbColorArea.TabIndex = 10;
			pbColorArea.TabStop = false;
			pbEVRATIX.Image = IxlaVia.My.Resources.Resources.EVRATIX;
			pbEVRATIX.Location = new System.Drawing.Point(21, 14);
			pbEVRATIX.Name = "pbEVRATIX";
			pbEVRATIX.Size = new System.Drawing.Size(162, 77);
			pbEVRATIX.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			pbEVRATIX.TabIndex = 9;
			pbEVRATIX.TabStop = false;
			btnProxy.DefaultMode.Border.Color = System.Drawing.Color.FromArgb(173, 173, 173);
			btnProxy.DefaultMode.Border.DrawingParent = null;
			btnProxy.DefaultMode.Border.Visible = false;
			btnProxy.DefaultMode.Color = System.Drawing.Color.FromArgb(240, 240, 240);
			btnProxy.DefaultMode.ImageBox.Align = System.Drawing.ContentAlignment.MiddleCenter;
			btnProxy.DefaultMode.ImageBox.Border.DrawingParent = null;
			btnProxy.DefaultMode.ImageBox.Border.Visible = false;
			btnProxy.DefaultMode.ImageBox.Image = IxlaVia.My.Resources.Resources.Proxy_20;
			btnProxy.DefaultMode.ImageBox.Name = "Control";
			btnProxy.DefaultMode.ImageBox.Parent = null;
			btnProxy.DefaultMode.ImageBox.Size = new System.Drawing.Size(30, 23);
			btnProxy.DefaultMode.Parent = btnProxy;
			btnProxy.DefaultMode.Title.Align = System.Drawing.ContentAlignment.MiddleCenter;
			btnProxy.DefaultMode.Title.Border.DrawingParent = null;
			btnProxy.DefaultMode.Title.Border.Visible = false;
			btnProxy.DefaultMode.Title.DotAtEnd = false;
			btnProxy.DefaultMode.Title.Font = new System.Drawing.Font("Segoe UI", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			btnProxy.DefaultMode.Title.Location = new System.Drawing.Point(1, 1);
			btnProxy.DefaultMode.Title.Name = "Control";
			btnProxy.DefaultMode.Title.Parent = null;
			btnProxy.DefaultMode.Title.Size = new System.Drawing.Size(57, 21);
			btnProxy.DefaultMode.Title.Text = "Button";
			btnProxy.HoverMode.Border.Color = System.Drawing.Color.FromArgb(0, 120, 215);
			btnProxy.HoverMode.Border.DrawingParent = null;
			btnProxy.HoverMode.Border.Visible = true;
			btnProxy.HoverMode.Color = System.Drawing.Color.FromArgb(229, 241, 251);
			btnProxy.HoverMode.ImageBox.Align = System.Drawing.ContentAlignment.MiddleCenter;
			btnProxy.HoverMode.ImageBox.Border.DrawingParent = null;
			btnProxy.HoverMode.ImageBox.Border.Visible = false;
			btnProxy.HoverMode.ImageBox.Image = IxlaVia.My.Resources.Resources.Proxy_20;
			btnProxy.HoverMode.ImageBox.Name = "Control";
			btnProxy.HoverMode.ImageBox.Parent = null;
			btnProxy.HoverMode.ImageBox.Size = new System.Drawing.Size(0, 0);
			btnProxy.HoverMode.Parent = btnProxy;
			btnProxy.HoverMode.Title.Align = System.Drawing.ContentAlignment.MiddleCenter;
			btnProxy.HoverMode.Title.Border.DrawingParent = null;
			btnProxy.HoverMode.Title.Border.Visible = false;
			btnProxy.HoverMode.Title.DotAtEnd = false;
			btnProxy.HoverMode.Title.Font = new System.Drawing.Font("Segoe UI", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			btnProxy.HoverMode.Title.Name = "Control";
			btnProxy.HoverMode.Title.Parent = null;
			btnProxy.HoverMode.Title.Size = new System.Drawing.Size(29, 19);
			btnProxy.HoverMode.Title.Text = "Button";
			btnProxy.Location = new System.Drawing.Point(12, 404);
			btnProxy.Name = "btnProxy";
			btnProxy.Parent = this;
			btnProxy.SelectMode.Border.Color = System.Drawing.Color.FromArgb(0, 120, 215);
			btnProxy.SelectMode.Border.DrawingParent = null;
			btnProxy.SelectMode.Border.Visible = true;
			btnProxy.SelectMode.Border.Wide = 2;
			btnProxy.SelectMode.ImageBox.Align = System.Drawing.ContentAlignment.MiddleCenter;
			btnProxy.SelectMode.ImageBox.Border.DrawingParent = null;
			btnProxy.SelectMode.ImageBox.Border.Visible = false;
			btnProxy.SelectMode.ImageBox.Image = IxlaVia.My.Resources.Resources.Proxy_20;
			btnProxy.SelectMode.ImageBox.Name = "Control";
			btnProxy.SelectMode.ImageBox.Parent = null;
			btnProxy.SelectMode.ImageBox.Size = new System.Drawing.Size(0, 0);
			btnProxy.SelectMode.Parent = btnProxy;
			btnProxy.SelectMode.Title.Align = System.Drawing.ContentAlignment.MiddleCenter;
			btnProxy.SelectMode.Title.Border.DrawingParent = null;
			btnProxy.SelectMode.Title.Border.Visible = false;
			btnProxy.SelectMode.Title.DotAtEnd = false;
			btnProxy.SelectMode.Title.Font = new System.Drawing.Font("Segoe UI", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			btnProxy.SelectMode.Title.Name = "Control";
			btnProxy.SelectMode.Title.Parent = null;
			btnProxy.SelectMode.Title.Size = new System.Drawing.Size(29, 19);
			btnProxy.SelectMode.Title.Text = "Button";
			btnProxy.Size = new System.Drawing.Size(30, 23);
			btnProxy.Style = DrataTec.Constants.ButtonStyles.Image;
			btnProxy.TabIndex = 2;
			btnProxy.TextAlign = DrataTec.Constants.ButtonTextAlign.Left;
			Border1.Color = System.Drawing.Color.FromArgb(204, 206, 219);
			Border1.DrawingParent = null;
			Border1.Name = "Border1";
			Border1.Parent = this;
			Border1.Visible = true;
			btnOfflineInstallation.Enabled = false;
			btnOfflineInstallation.Location = new System.Drawing.Point(221, 404);
			btnOfflineInstallation.Name = "btnOfflineInstallation";
			btnOfflineInstallation.Size = new System.Drawing.Size(121, 23);
			btnOfflineInstallation.TabIndex = 11;
			btnOfflineInstallation.Text = "Offline Installation";
			btnOfflineInstallation.UseVisualStyleBackColor = true;
			base.AllowResize = false;
			AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.White;
			base.Border.DrawingParent = null;
			base.Border.Visible = true;
			ClientSize = new System.Drawing.Size(601, 439);
			Controls.Add(btnOfflineInstallation);
			Controls.Add(btnAbbrechen);
			Controls.Add(btnProxy);
			Controls.Add(btnOK);
			Controls.Add(pbColorArea);
			Controls.Add(pbEVRATIX);
			Controls.Add(lblTitel);
			Font = new System.Drawing.Font("Segoe UI", 9f);
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmStart";
			Size = new System.Drawing.Size(617, 478);
			SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "EVRATIX Installation";
			base.Controls.SetChildIndex(lblTitel, 0);
			base.Controls.SetChildIndex(pbEVRATIX, 0);
			base.Controls.SetChildIndex(pbColorArea, 0);
			base.Controls.SetChildIndex(btnOK, 0);
			base.Controls.SetChildIndex(btnProxy, 0);
			base.Controls.SetChildIndex(btnAbbrechen, 0);
			base.Controls.SetChildIndex(btnOfflineInstallation, 0);
			((System.ComponentModel.ISupportInitialize)pbColorArea).EndInit();
			((System.ComponentModel.ISupportInitialize)pbEVRATIX).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		internal virtual DrataTec.Components.Border Border1
		{
			get
			{
				return _Border1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_Border1 = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblTitel
		{
			get
			{
				return _lblTitel;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblTitel = value;
			}
		}

		internal virtual System.Windows.Forms.PictureBox pbEVRATIX
		{
			get
			{
				return _pbEVRATIX;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_pbEVRATIX = value;
			}
		}

		internal virtual System.Windows.Forms.PictureBox pbColorArea
		{
			get
			{
				return _pbColorArea;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_pbColorArea = value;
			}
		}

		internal virtual System.Windows.Forms.Button btnOK
		{
			get
			{
				return _btnOK;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value2 = btnOK_Click;
				System.Windows.Forms.Button button = _btnOK;
				if (button != null)
				{
					button.Click -= value2;
				}
				_btnOK = value;
				button = _btnOK;
				if (button != null)
				{
					button.Click += value2;
				}
			}
		}

		internal virtual DrataTec.Controls.AdvancedButton btnProxy
		{
			get
			{
				return _btnProxy;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value2 = btnProxy_Click;
				DrataTec.Controls.AdvancedButton advancedButton = _btnProxy;
				if (advancedButton != null)
				{
					advancedButton.Click -= value2;
				}
				_btnProxy = value;
				advancedButton = _btnProxy;
				if (advancedButton != null)
				{
					advancedButton.Click += value2;
				}
			}
		}

		internal virtual System.Windows.Forms.Button btnAbbrechen
		{
			get
			{
				return _btnAbbrechen;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value2 = btnAbbrechen_Click;
				System.Windows.Forms.Button button = _btnAbbrechen;
				if (button != null)
				{
					button.Click -= value2;
				}
				_btnAbbrechen = value;
				button = _btnAbbrechen;
				if (button != null)
				{
					button.Click += value2;
				}
			}
		}

		internal virtual System.Windows.Forms.Button btnOfflineInstallation
		{
			get
			{
				return _btnOfflineInstallation;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value2 = btnOfflineInstallation_Click;
				System.Windows.Forms.Button button = _btnOfflineInstallation;
				if (button != null)
				{
					button.Click -= value2;
				}
				_btnOfflineInstallation = value;
				button = _btnOfflineInstallation;
				if (button != null)
				{
					button.Click += value2;
				}
			}
		}
	}
}
