/*
 * Shows a custom message box in one of two modes chosen by Typ: EVRATIXOpen reports which program
 * parts are still running and offers retry or cancel, while MaxLocksPerFile shows caller-supplied
 * text with three buttons. Callers call Init first, because Init sets Typ and fills in the text,
 * and both the Load handler and the click handlers branch on Typ. Init builds the text and a first
 * layout, and Load then moves the controls again to fit the final size. Each assignment to Result
 * raises ResultChanged, and a non-modal box raises it once more as it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace DrataTec.Formulare
{

	internal partial class frmMsgBox
	{

		/// <summary>
		/// The control properties in the designer part attach the Click handlers in their setters.
		/// InitializeComponent assigns the buttons through those setters, so btn1, btn2 and btn3
		/// are wired once it returns.
		/// </summary>
		public frmMsgBox() : base()
		{
			FormClosing += FrmMsgBox_FormClosing;
			Load += FrmMsgBox_Load;

			//Dieser Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();

		}

		/// <summary>
		/// Stays Cancel only until Init or Load assigns a result for the chosen mode.
		/// </summary>
		private Microsoft.VisualBasic.MsgBoxResult _Result = MsgBoxResult.Cancel;

		private Constants.MsgBoxTyp _Typ;

		private const string cProjectName = "DrataTec.Formulare";
		/// <summary>
		/// Also used as the form's Name in InitializeComponent and as the class name in error
		/// reports.
		/// </summary>
		private const string cClassName = "frmMsgBox";

		/// <summary>
		/// Raised with a null sender, so handlers read the value from the form's Result property.
		/// </summary>
		public event EventHandler ResultChanged;

		public Microsoft.VisualBasic.MsgBoxResult Result
		{
			get
			{
				return _Result;
			}
			set
			{
				// Every assignment raises the event, even when the value does not change.
				_Result = value;
				ResultChanged?.Invoke(null, new EventArgs());
			}
		}
		public Constants.MsgBoxTyp Typ
		{
			get
			{
				return _Typ;
			}
			set
			{
				_Typ = value;
			}
		}

		/// <summary>
		/// strText is used only by MaxLocksPerFile. EVRATIXOpen builds its own text, so re-running
		/// it from Btn1_Click without text is enough.
		/// </summary>
		public void Init(Constants.MsgBoxTyp Typ, string strText = "")
		{
			string strList = "";

			this.Typ = Typ;

			switch (this.Typ)
			{
				case Constants.MsgBoxTyp.EVRATIXOpen:
					{
						// Function.Version.CheckIsOpen fills strList through the ref parameter.
						// Entries are separated by ';', and only the part before the first '|' of
						// each entry is read.
						Function.Version.CheckIsOpen(ref strList, true, true);
						lblMsg.Text = "Mit einem Programmteil von EVRATIX wird aktuell gearbeitet.\r\nSpeichern Sie im gegebenenfalls Ihre \r\nArbeit, bevor Sie das Programm schließen.";
						// With no '|' in strList, the label keeps just the base message and no
						// list of programs is added.
						if (strList.Contains("|"))
						{
							lblMsg.Text = lblMsg.Text + "\r\n\r\n";
							if (strList.Contains(";"))
							{
								// For example, "TFMAIN|a;KBMOBIL|b" adds two lines, one per known
								// key. An empty entry, such as one after a trailing ';', falls to
								// the default case and adds an empty line.
								foreach (string strEach in strList.Split(';'))
								{
									string[] strSplit = strEach.Split('|');

									switch (strSplit[0])
									{
										case "TFMAIN":
											{
												lblMsg.Text = lblMsg.Text + "MELNOLIO-EVRATIX (TFMAIN.exe)\r\n";
												break;
											}
										case "DWWMSA":
											{
												lblMsg.Text = lblMsg.Text + "EVRATIX-Service (DWWMSA.exe)\r\n";
												break;
											}
										case "KBMOBIL":
											{
												lblMsg.Text = lblMsg.Text + "Kanal- und Wartungsarbeiten (KBMOBIL.exe)\r\n";
												break;
											}
										case "HUSKY32":
											{
												lblMsg.Text = lblMsg.Text + "Schachterfassung (HUSKY32.exe)\r\n";
												break;
											}
										case "GBSVIEW":
											{
												lblMsg.Text = lblMsg.Text + "Projektviewer (GBSVIEW.exe)\r\n";
												break;
											}
										case "TFMENUE":
											{
												lblMsg.Text = lblMsg.Text + "Zusatzmenü (TFMENUE.exe)\r\n";
												break;
											}
										case "TOOLBOX":
											{
												lblMsg.Text = lblMsg.Text + "Toolbox (Toolbox.exe)\r\n";
												break;
											}
										case "DWSHAPE":
											{
												lblMsg.Text = lblMsg.Text + "SHAPE-Export (DWShape.exe)\r\n";
												break;
											}
										case "TFCLOUD":
											{
												lblMsg.Text = lblMsg.Text + "TFCloud (TFCloud_Client.exe|TFCloud_Server.exe)\r\n";
												break;
											}
										case "TFCLOUDSERVICE":
											{
												lblMsg.Text = lblMsg.Text + "TFCloud-Service (TFCloudService.exe)\r\n";
												break;
											}
										case "KAHNCH2":
											{
												lblMsg.Text = lblMsg.Text + "KAHNCH2 (MSACCESS.exe)\r\n";
												break;
											}
										default:
											{
												// An unknown key is shown as the raw key text.
												lblMsg.Text = lblMsg.Text + strSplit[0] + "\r\n";
												break;
											}
									}
								}
							}
							else
							{
								// A single entry is added the same way but with no trailing line
								// break.
								string[] strSplit = strList.Split('|');
								switch (strSplit[0])
								{
									case "TFMAIN":
										{
											lblMsg.Text = lblMsg.Text + "MELNOLIO-EVRATIX (TFMAIN.exe)";
											break;
										}
									case "DWWMSA":
										{
											lblMsg.Text = lblMsg.Text + "EVRATIX-Service (DWWMSA.exe)";
											break;
										}
									case "KBMOBIL":
										{
											lblMsg.Text = lblMsg.Text + "Kanal- und Wartungsarbeiten (KBMOBIL.exe)";
											break;
										}
									case "HUSKY32":
										{
											lblMsg.Text = lblMsg.Text + "Schachterfassung (HUSKY32.exe)";
											break;
										}
									case "GBSVIEW":
										{
											lblMsg.Text = lblMsg.Text + "Projektviewer (GBSVIEW.exe)";
											break;
										}
									case "TFMENUE":
										{
											lblMsg.Text = lblMsg.Text + "Zusatzmenü (TFMENUE.exe)";
											break;
										}
									case "TOOLBOX":
										{
											lblMsg.Text = lblMsg.Text + "Toolbox (Toolbox.exe)";
											break;
										}
									case "DWSHAPE":
										{
											lblMsg.Text = lblMsg.Text + "SHAPE-Export (DWShape.exe)";
											break;
										}
									case "TFCLOUD":
										{
											lblMsg.Text = lblMsg.Text + "TFCloud (TFCloud_Client.exe|TFCloud_Server.exe)";
											break;
										}
									case "TFCLOUDSERVICE":
										{
											lblMsg.Text = lblMsg.Text + "TFCloud-Service (TFCloudService.exe)";
											break;
										}
									case "KAHNCH2":
										{
											lblMsg.Text = lblMsg.Text + "KAHNCH2 (MSACCESS.exe)";
											break;
										}
									default:
										{
											lblMsg.Text = lblMsg.Text + strSplit[0];
											break;
										}
								}
							}
						}

						btn1.Text = "Wiederholen";
						btn2.Text = "Abbrechen";

						btn3.Visible = false;

						// The button row sits 15 pixels below the measured text. For example, a
						// label at Y 15 with text 100 high puts the buttons at Y 130.
						btn1.Location = new Point(btn1.Location.X, lblMsg.Location.Y + lblMsg.GetMaxHeight(false, false, lblMsg.GetMaxWidth(false, false), lblMsg.Text, true) + 15);
						btn2.Location = new Point(btn2.Location.X, btn1.Location.Y);

						lblMsg.Align = ContentAlignment.MiddleCenter;
						// The width fits the widest text line plus a 15-pixel margin, and the
						// height ends 15 pixels below the buttons.
						ClientSize = new Size(lblMsg.Location.X + lblMsg.GetMaxWidth(false, false) + 15, btn1.Location.Y + btn1.Size.Height + 15);
						break;
					}
				case Constants.MsgBoxTyp.MaxLocksPerFile:
					{
						// Assigning this here also raises ResultChanged before the box is shown.
						Result = Microsoft.VisualBasic.MsgBoxResult.Ignore;
						BackColor = Control.DefaultBackColor;
						lblMsg.Font = new Font("Segoe UI", 9.0f, FontStyle.Regular, GraphicsUnit.Point);

						btn1.Visible = true;
						btn2.Visible = true;
						btn3.Visible = true;

						lblMsg.Text = strText;

						btn1.Text = "Anpassen";
						btn1.ImageList = ImageList1;
						btn1.ImageIndex = 0;
						btn1.ImageAlign = ContentAlignment.MiddleLeft;
						btn1.Size = new Size(100, btn1.Size.Height);

						btn2.Text = "Trotzdem fortfahren";
						btn2.Size = new Size(150, btn2.Size.Height);

						btn3.Text = "Abbrechen";

						// The buttons are aligned right to left with 10-pixel gaps. With the
						// designer width of 384, btn3 lands at X 294, btn2 at 294−150−10 = 134 and
						// btn1 at 134−100−10 = 24. These positions use the size from before the
						// resize below, which is why Load computes them again.
						btn3.Location = new Point(ClientSize.Width - btn3.Size.Width - 15, ClientSize.Height - btn3.Size.Height - 15);
						btn2.Location = new Point(btn3.Location.X - btn2.Size.Width - 10, btn3.Location.Y);
						btn1.Location = new Point(btn2.Location.X - btn1.Size.Width - 10, btn2.Location.Y);

						lblMsg.Align = ContentAlignment.TopLeft;
						// The height is the text height plus 25, then the button height and a
						// 15-pixel bottom margin. Load later replaces the height.
						ClientSize = new Size(lblMsg.Location.X + lblMsg.GetMaxWidth(false, false) + 15, lblMsg.Location.Y + lblMsg.GetMaxHeight(false, false, lblMsg.GetMaxWidth(false, false), lblMsg.Text, true) + 25 + btn3.Size.Height + 15);
						break;
					}
			}
		}

		private void Btn1_Click(object sender, EventArgs e)
		{
			switch (Typ)
			{
				case Constants.MsgBoxTyp.EVRATIXOpen:
					{
						Result = MsgBoxResult.Retry;
						// The form stays open. Init checks again for running parts and rebuilds
						// the text and layout.
						Init(Typ);
						break;
					}
				case Constants.MsgBoxTyp.MaxLocksPerFile:
					{
						// Maps "Anpassen" to Ok and closes. btn2 ("Trotzdem fortfahren") maps to
						// Ignore, and btn3 ("Abbrechen") maps to Cancel.
						Result = MsgBoxResult.Ok;
						Close();
						break;
					}
			}
		}

		private void Btn2_Click(object sender, EventArgs e)
		{
			switch (Typ)
			{
				case Constants.MsgBoxTyp.EVRATIXOpen:
					{
						// Only sets Result, which raises ResultChanged. Nothing here closes the
						// form.
						Result = MsgBoxResult.Cancel;
						break;
					}
				case Constants.MsgBoxTyp.MaxLocksPerFile:
					{
						Result = MsgBoxResult.Ignore;
						Close();
						break;
					}
			}
		}

		private void btn3_Click(object sender, EventArgs e)
		{
			try
			{
				switch (Typ)
				{
					case Constants.MsgBoxTyp.MaxLocksPerFile:
						{
							Result = MsgBoxResult.Cancel;
							Close();
							break;
						}
				}
			}
			catch (Exception ex)
			{
				// Exceptions are passed to ErrorF.Show as a DebugConsole message instead of being
				// rethrown.
				Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
			}
		}

		private void FrmMsgBox_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A modal caller reads Result after ShowDialog returns. A non-modal caller is notified
			// here with the final Result.
			if (!Modal)
			{
				ResultChanged?.Invoke(null, new EventArgs());
			}
		}

		private void FrmMsgBox_Load(object sender, EventArgs e)
		{
			switch (Typ)
			{
				case Constants.MsgBoxTyp.EVRATIXOpen:
					{
						Result = MsgBoxResult.Retry;

						// Uses a 17-pixel gap, where Init used 15, now that the label has its
						// final text.
						btn1.Location = new Point(btn1.Location.X, lblMsg.Location.Y + lblMsg.GetMaxHeight(false, false, lblMsg.GetMaxWidth(false, false), lblMsg.Text, true) + 17);
						btn2.Location = new Point(btn2.Location.X, lblMsg.Location.Y + lblMsg.GetMaxHeight(false, false, lblMsg.GetMaxWidth(false, false), lblMsg.Text, true) + 17);
						break;
					}
				case Constants.MsgBoxTyp.MaxLocksPerFile:
					{
						// This is the result if the window is closed without a button. Closing a
						// EVRATIXOpen box the same way leaves Retry from the case above.
						Result = MsgBoxResult.Ignore;

						btn3.Location = new Point(ClientSize.Width - btn3.Size.Width - 15, ClientSize.Height - btn3.Size.Height - 15);
						btn2.Location = new Point(btn3.Location.X - btn2.Size.Width - 10, btn3.Location.Y);
						btn1.Location = new Point(btn2.Location.X - btn1.Size.Width - 10, btn2.Location.Y);
						break;
					}
			}

			// Centres the icon on the text. For example, a label at Y 15 with text 80 high and an
			// icon 46 high gives 15 + 40 − 23 = 32.
			pbIcon.Location = new Point(pbIcon.Location.X, (int)System.Math.Round(lblMsg.Location.Y + ((lblMsg.GetMaxHeight(false, false, lblMsg.GetMaxWidth(false, false), lblMsg.Text, true) / 2.0) - (pbIcon.Size.Height / 2.0))));

			// The final height always ends 20 pixels below btn1, which overrides the height Init
			// set for both modes.
			ClientSize = new Size(ClientSize.Width, btn1.Location.Y + btn1.Size.Height + 20);
		}
	}
}
