using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DrataTec.Formulare
{
	[DesignerGenerated]
	internal class frmFrmLst : Form
	{
		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && this.components != null)
				{
					this.components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		public virtual Button cmdUebernahme
		{
			get
			{
				return this._cmdUebernahme;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler clickHandler = new EventHandler(this.cmdUebernahme_Click);
				Button button = this._cmdUebernahme;
				if (button != null)
				{
					button.Click -= clickHandler;
				}
				this._cmdUebernahme = value;
				button = this._cmdUebernahme;
				if (button != null)
				{
					button.Click += clickHandler;
				}
			}
		}

		public virtual PictureBox Picture1
		{
			get
			{
				return this._Picture1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Picture1 = value;
			}
		}

		public virtual Button cmdProp
		{
			get
			{
				return this._cmdProp;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler clickHandler = new EventHandler(this.cmdProp_Click);
				Button button = this._cmdProp;
				if (button != null)
				{
					button.Click -= clickHandler;
				}
				this._cmdProp = value;
				button = this._cmdProp;
				if (button != null)
				{
					button.Click += clickHandler;
				}
			}
		}

		public virtual Button cmdRsvFld
		{
			get
			{
				return this._cmdRsvFld;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler clickHandler = new EventHandler(this.cmdRsvFld_Click);
				Button button = this._cmdRsvFld;
				if (button != null)
				{
					button.Click -= clickHandler;
				}
				this._cmdRsvFld = value;
				button = this._cmdRsvFld;
				if (button != null)
				{
					button.Click += clickHandler;
				}
			}
		}

		public virtual Button cmdDat
		{
			get
			{
				return this._cmdDat;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler clickHandler = new EventHandler(this.cmdDat_Click);
				Button button = this._cmdDat;
				if (button != null)
				{
					button.Click -= clickHandler;
				}
				this._cmdDat = value;
				button = this._cmdDat;
				if (button != null)
				{
					button.Click += clickHandler;
				}
			}
		}

		public virtual Button cmdFelder
		{
			get
			{
				return this._cmdFelder;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler clickHandler = new EventHandler(this.cmdFelder_Click);
				Button button = this._cmdFelder;
				if (button != null)
				{
					button.Click -= clickHandler;
				}
				this._cmdFelder = value;
				button = this._cmdFelder;
				if (button != null)
				{
					button.Click += clickHandler;
				}
			}
		}

		public virtual ColumnHeader _lvwForms_ColumnHeader_1
		{
			get
			{
				return this.__lvwForms_ColumnHeader_1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this.__lvwForms_ColumnHeader_1 = value;
			}
		}

		public virtual ListView lvwForms
		{
			get
			{
				return this._lvwForms;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				ColumnClickEventHandler columnClickHandler = new ColumnClickEventHandler(this.lvwFelder_ColumnClick);
				ListView listView = this._lvwForms;
				if (listView != null)
				{
					listView.ColumnClick -= columnClickHandler;
				}
				this._lvwForms = value;
				listView = this._lvwForms;
				if (listView != null)
				{
					listView.ColumnClick += columnClickHandler;
				}
			}
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new Container();
			this.ToolTip1 = new ToolTip(this.components);
			this.cmdUebernahme = new Button();
			this.cmdProp = new Button();
			this.cmdRsvFld = new Button();
			this.cmdDat = new Button();
			this.cmdFelder = new Button();
			this.lvwForms = new ListView();
			this._lvwForms_ColumnHeader_1 = new ColumnHeader();
			this.Picture1 = new PictureBox();
			((ISupportInitialize)this.Picture1).BeginInit();
			base.SuspendLayout();
			this.cmdUebernahme.BackColor = SystemColors.Control;
			this.cmdUebernahme.Cursor = Cursors.Default;
			this.cmdUebernahme.Enabled = false;
			this.cmdUebernahme.ForeColor = SystemColors.ControlText;
			this.cmdUebernahme.Location = new Point(272, 320);
			this.cmdUebernahme.Name = "cmdUebernahme";
			this.cmdUebernahme.RightToLeft = RightToLeft.No;
			this.cmdUebernahme.Size = new Size(89, 24);
			this.cmdUebernahme.TabIndex = 5;
			this.cmdUebernahme.Text = "Ü&bernahme";
			this.ToolTip1.SetToolTip(this.cmdUebernahme, "Übernahme des ausgewählten Formulars");
			this.cmdUebernahme.UseVisualStyleBackColor = true;
			this.cmdUebernahme.Visible = false;
			this.cmdProp.BackColor = SystemColors.Control;
			this.cmdProp.Cursor = Cursors.Default;
			this.cmdProp.Enabled = false;
			this.cmdProp.ForeColor = SystemColors.ControlText;
			this.cmdProp.Location = new Point(272, 56);
			this.cmdProp.Name = "cmdProp";
			this.cmdProp.RightToLeft = RightToLeft.No;
			this.cmdProp.Size = new Size(89, 24);
			this.cmdProp.TabIndex = 1;
			this.cmdProp.Text = "&Eigenschaften";
			this.ToolTip1.SetToolTip(this.cmdProp, "Eigenschaften des ausgewählten Formulars");
			this.cmdProp.UseVisualStyleBackColor = true;
			this.cmdRsvFld.BackColor = SystemColors.Control;
			this.cmdRsvFld.Cursor = Cursors.Default;
			this.cmdRsvFld.Enabled = false;
			this.cmdRsvFld.ForeColor = SystemColors.ControlText;
			this.cmdRsvFld.Location = new Point(272, 152);
			this.cmdRsvFld.Name = "cmdRsvFld";
			this.cmdRsvFld.RightToLeft = RightToLeft.No;
			this.cmdRsvFld.Size = new Size(89, 24);
			this.cmdRsvFld.TabIndex = 4;
			this.cmdRsvFld.Text = "&Reservefelder";
			this.ToolTip1.SetToolTip(this.cmdRsvFld, "Reservefelder in dem ausgewählten Formular");
			this.cmdRsvFld.UseVisualStyleBackColor = true;
			this.cmdDat.BackColor = SystemColors.Control;
			this.cmdDat.Cursor = Cursors.Default;
			this.cmdDat.Enabled = false;
			this.cmdDat.ForeColor = SystemColors.ControlText;
			this.cmdDat.Location = new Point(272, 88);
			this.cmdDat.Name = "cmdDat";
			this.cmdDat.RightToLeft = RightToLeft.No;
			this.cmdDat.Size = new Size(89, 24);
			this.cmdDat.TabIndex = 2;
			this.cmdDat.Text = "&Datenbereiche";
			this.ToolTip1.SetToolTip(this.cmdDat, "Datenbereiche, die in dem Formular verwendet werden können");
			this.cmdDat.UseVisualStyleBackColor = true;
			this.cmdFelder.BackColor = SystemColors.Control;
			this.cmdFelder.Cursor = Cursors.Default;
			this.cmdFelder.Enabled = false;
			this.cmdFelder.ForeColor = SystemColors.ControlText;
			this.cmdFelder.Location = new Point(272, 120);
			this.cmdFelder.Name = "cmdFelder";
			this.cmdFelder.RightToLeft = RightToLeft.No;
			this.cmdFelder.Size = new Size(89, 24);
			this.cmdFelder.TabIndex = 3;
			this.cmdFelder.Text = "&Felder";
			this.ToolTip1.SetToolTip(this.cmdFelder, "Felder in dem ausgewählten Formular");
			this.cmdFelder.UseVisualStyleBackColor = true;
			this.lvwForms.BackColor = SystemColors.Window;
			this.lvwForms.Columns.AddRange(new ColumnHeader[]
			{
				this._lvwForms_ColumnHeader_1
			});
			this.lvwForms.ForeColor = SystemColors.WindowText;
			this.lvwForms.FullRowSelect = true;
			this.lvwForms.HideSelection = false;
			this.lvwForms.Location = new Point(8, 32);
			this.lvwForms.MultiSelect = false;
			this.lvwForms.Name = "lvwForms";
			this.lvwForms.Size = new Size(257, 313);
			this.lvwForms.TabIndex = 0;
			this.lvwForms.UseCompatibleStateImageBehavior = false;
			this.lvwForms.View = View.Details;
			this._lvwForms_ColumnHeader_1.Text = "Formular";
			this._lvwForms_ColumnHeader_1.Width = 225;
			this.Picture1.BackColor = SystemColors.Control;
			this.Picture1.Cursor = Cursors.Default;
			this.Picture1.ForeColor = SystemColors.ControlText;
			this.Picture1.Image = (Image)My.Resources.Resources.WindowsForm_817_32x;
			this.Picture1.Location = new Point(328, 8);
			this.Picture1.Name = "Picture1";
			this.Picture1.RightToLeft = RightToLeft.No;
			this.Picture1.Size = new Size(33, 33);
			this.Picture1.TabIndex = 6;
			this.Picture1.TabStop = false;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Control;
			base.ClientSize = new Size(367, 352);
			base.Controls.Add(this.cmdUebernahme);
			base.Controls.Add(this.Picture1);
			base.Controls.Add(this.cmdProp);
			base.Controls.Add(this.cmdRsvFld);
			base.Controls.Add(this.cmdDat);
			base.Controls.Add(this.cmdFelder);
			base.Controls.Add(this.lvwForms);
			base.Cursor = Cursors.Default;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			base.Location = new Point(3, 22);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			base.Name = "frmFrmLst";
			this.RightToLeft = RightToLeft.No;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Formularliste";
			((ISupportInitialize)this.Picture1).EndInit();
			base.ResumeLayout(false);
		}

		public frmFrmLst()
		{
			base.Load += new EventHandler(this.frmFrmLst_Load);
			base.FormClosed += new FormClosedEventHandler(this.frmFrmLst_FormClosed);
			base.KeyDown += new KeyEventHandler(this.frmFrmLst_KeyDown);
			this.ListItemSorter = new DrataTec.Model.ListViewItemComparer();
			this.InitializeComponent();
		}

		internal bool Init(DrataTec.Components.CTFFrms tfFrmLst, bool bFuerAuswahl)
		{
			bool result;
			try
			{
				ListViewItem listViewItem = null;
				DrataTec.Components.CTFFrm current = null;
				string value = "";
				string parent = "";
				this.mParent = tfFrmLst;
				this.Text = Conversions.ToString(Operators.AddObject(Operators.AddObject("Formularliste", Interaction.IIf(Operators.CompareString(this.mParent.DispRestriction, "", false) != 0, " - ", "")), this.mParent.DispRestriction));
				this.cmdUebernahme.Visible = bFuerAuswahl;
				this.lvwForms.BeginUpdate();
				this.ListItemSorter.Order = System.Windows.Forms.SortOrder.Ascending;
				this.ListItemSorter.SortColumn = 0;
				List<DrataTec.Components.CTFFrm>.Enumerator enumerator = tfFrmLst.GetEnumerator();
				while (enumerator.MoveNext())
				{
					current = enumerator.Current;
					value = Conversions.ToString(current.ID);
					parent = current.DispName;
					listViewItem = this.lvwForms.Items.Add(parent);
					listViewItem.Name = value;
				}
				this.lvwForms.EndUpdate();
				this.lvwForms.Sort();
				if (this.lvwForms.Items.Count > 0)
				{
					this.lvwForms.Items[0].Selected = true;
					this.cmdProp.Enabled = true;
					this.cmdDat.Enabled = true;
					this.cmdFelder.Enabled = true;
					this.cmdRsvFld.Enabled = true;
					this.cmdUebernahme.Enabled = true;
				}
				result = true;
			}
			catch (Exception e)
			{
				ProjectData.SetProjectError(e);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, "DrataTec", "frmFrmLst", DrataTec.Function.ErrorF.GetCalledMethod("frmFrmLst", 1), e, "Musterfirma-EVRATIX");
				this.Close();
				ProjectData.ClearProjectError();
				result = false;
				return result;
			}
			return result;
		}

		private void cmdRsvFld_Click(object eventSender, EventArgs eventArgs)
		{
			try
			{
				if (this.lvwForms.SelectedItems.Count > 0)
				{
					int formID = Conversions.ToInteger(this.lvwForms.SelectedItems[0].Name);
					DrataTec.Function.CTFSysObj cTFSysObj = new DrataTec.Function.CTFSysObj();
					DrataTec.Components.CTFFlds fldLst = cTFSysObj.GetFldLst(DrataTec.Function.CTFSysObj.Bezuege.BzgFrm, formID, DrataTec.Function.CTFSysObj.RestrFieldList.FldOnlyRsvFld);
					fldLst.ShowRsvFldLst(true);
				}
			}
			catch (Exception e)
			{
				ProjectData.SetProjectError(e);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, "DrataTec", "frmFrmLst", DrataTec.Function.ErrorF.GetCalledMethod("frmFrmLst", 1), e, "Musterfirma-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void frmFrmLst_Load(object eventSender, EventArgs eventArgs)
		{
			try
			{
				if (DrataTec.Function.MAllgemein.bBerlin)
				{
					this.cmdProp.Visible = false;
					this.cmdDat.Visible = false;
					this.cmdFelder.Visible = false;
					this.cmdRsvFld.Visible = false;
				}
				this.lvwForms.ListViewItemSorter = this.ListItemSorter;
				this.ListItemSorter.Order = System.Windows.Forms.SortOrder.Ascending;
				if (this.lvwForms.Items.Count > 0)
				{
					this.lvwForms.Items[0].Selected = true;
				}
			}
			catch (Exception e)
			{
				ProjectData.SetProjectError(e);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, "DrataTec", "frmFrmLst", DrataTec.Function.ErrorF.GetCalledMethod("frmFrmLst", 1), e, "Musterfirma-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void lvwFelder_ColumnClick(object eventSender, ColumnClickEventArgs eventArgs)
		{
			try
			{
				ColumnHeader columnHeader = this.lvwForms.Columns[eventArgs.Column];
				if (this.ListItemSorter.SortColumn == columnHeader.Index)
				{
					if (this.ListItemSorter.Order == System.Windows.Forms.SortOrder.Ascending)
					{
						this.ListItemSorter.Order = System.Windows.Forms.SortOrder.Descending;
					}
					else
					{
						this.ListItemSorter.Order = System.Windows.Forms.SortOrder.Ascending;
					}
				}
				else
				{
					this.ListItemSorter.Order = System.Windows.Forms.SortOrder.Ascending;
				}
				this.ListItemSorter.SortColumn = columnHeader.Index;
				this.lvwForms.Sort();
			}
			catch (Exception e)
			{
				ProjectData.SetProjectError(e);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, "DrataTec", "frmFrmLst", DrataTec.Function.ErrorF.GetCalledMethod("frmFrmLst", 1), e, "Musterfirma-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void frmFrmLst_FormClosed(object eventSender, FormClosedEventArgs eventArgs)
		{
			try
			{
				this.mParent = null;
			}
			catch (Exception e)
			{
				ProjectData.SetProjectError(e);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, "DrataTec", "frmFrmLst", DrataTec.Function.ErrorF.GetCalledMethod("frmFrmLst", 1), e, "Musterfirma-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void cmdUebernahme_Click(object eventSender, EventArgs eventArgs)
		{
			try
			{
				if (this.lvwForms.SelectedItems.Count == 0)
				{
					Interaction.MsgBox("Sie haben kein Formular ausgewählt!", MsgBoxStyle.Exclamation, cProgname);
				}
				else
				{
					int num = Conversions.ToInteger(this.lvwForms.SelectedItems[0].Name);
					List<DrataTec.Components.CTFFrm>.Enumerator enumerator = this.mParent.GetEnumerator();
					while (enumerator.MoveNext())
					{
						DrataTec.Components.CTFFrm current = enumerator.Current;
						if (current.ID == num)
						{
							this.mParent.SelectedItem = current;
							break;
						}
					}
					this.Close();
				}
			}
			catch (Exception e)
			{
				ProjectData.SetProjectError(e);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, "DrataTec", "frmFrmLst", DrataTec.Function.ErrorF.GetCalledMethod("frmFrmLst", 1), e, "Musterfirma-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void cmdFelder_Click(object eventSender, EventArgs eventArgs)
		{
			try
			{
				int formID = 0;
				DrataTec.Function.CTFSysObj cTFSysObj = null;
				DrataTec.Components.CTFFlds fldLst = null;
				if (this.lvwForms.SelectedItems.Count > 0)
				{
					formID = Conversions.ToInteger(this.lvwForms.SelectedItems[0].Name);
					cTFSysObj = new DrataTec.Function.CTFSysObj();
					fldLst = cTFSysObj.GetFldLst(DrataTec.Function.CTFSysObj.Bezuege.BzgFrm, formID, DrataTec.Function.CTFSysObj.RestrFieldList.FldAll);
					fldLst.ShowLst(false, true);
				}
			}
			catch (Exception e)
			{
				ProjectData.SetProjectError(e);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, "DrataTec", "frmFrmLst", DrataTec.Function.ErrorF.GetCalledMethod("frmFrmLst", 1), e, "Musterfirma-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void cmdDat_Click(object eventSender, EventArgs eventArgs)
		{
			try
			{
				int formID = 0;
				DrataTec.Function.CTFSysObj cTFSysObj = null;
				DrataTec.Components.CTFDats datLst = null;
				if (this.lvwForms.SelectedItems.Count > 0)
				{
					formID = Conversions.ToInteger(this.lvwForms.SelectedItems[0].Name);
					cTFSysObj = new DrataTec.Function.CTFSysObj();
					datLst = cTFSysObj.GetDatLst(DrataTec.Function.CTFSysObj.Bezuege.BzgFrm, formID, DrataTec.Function.CTFSysObj.RestrDatList.DatAll);
					datLst.ShowLst(false);
				}
			}
			catch (Exception e)
			{
				ProjectData.SetProjectError(e);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, "DrataTec", "frmFrmLst", DrataTec.Function.ErrorF.GetCalledMethod("frmFrmLst", 1), e, "Musterfirma-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void cmdProp_Click(object eventSender, EventArgs eventArgs)
		{
			try
			{
				if (this.lvwForms.SelectedItems.Count > 0)
				{
					int num2 = Conversions.ToInteger(this.lvwForms.SelectedItems[0].Name);
					List<DrataTec.Components.CTFFrm>.Enumerator enumerator = this.mParent.GetEnumerator();
					while (enumerator.MoveNext())
					{
						DrataTec.Components.CTFFrm current = enumerator.Current;
						if (current.ID == num2)
						{
							current.ShowProperties();
						}
					}
				}
			}
			catch (Exception e)
			{
				ProjectData.SetProjectError(e);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, "DrataTec", "frmFrmLst", DrataTec.Function.ErrorF.GetCalledMethod("frmFrmLst", 1), e, "Musterfirma-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void frmFrmLst_KeyDown(object eventSender, KeyEventArgs eventArgs)
		{
			try
			{
				if (eventArgs.KeyCode == Keys.Escape)
				{
					this.Close();
				}
			}
			catch (Exception e)
			{
				ProjectData.SetProjectError(e);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, "DrataTec", "frmFrmLst", DrataTec.Function.ErrorF.GetCalledMethod("frmFrmLst", 1), e, "Musterfirma-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private const string cProjectName = "DrataTec";

		private const string cClassName = "frmFrmLst";

		private const string cProgname = "Musterfirma-EVRATIX Systemexplorer";

		[AccessedThroughProperty("cmdUebernahme")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Button _cmdUebernahme;

		[AccessedThroughProperty("Picture1")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private PictureBox _Picture1;

		[AccessedThroughProperty("cmdProp")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Button _cmdProp;

		[AccessedThroughProperty("cmdRsvFld")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Button _cmdRsvFld;

		[AccessedThroughProperty("cmdDat")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Button _cmdDat;

		[AccessedThroughProperty("cmdFelder")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Button _cmdFelder;

		[AccessedThroughProperty("_lvwForms_ColumnHeader_1")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ColumnHeader __lvwForms_ColumnHeader_1;

		[AccessedThroughProperty("lvwForms")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ListView _lvwForms;

		private DrataTec.Components.CTFFrms mParent;

		private DrataTec.Model.ListViewItemComparer ListItemSorter;

		private IContainer components;

		public ToolTip ToolTip1;
	}
}
