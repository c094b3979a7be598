using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace DrataTec.Formulare
{
	partial class frmHlpGrupFilter : System.Windows.Forms.Form
	{

		//Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
		[System.Diagnostics.DebuggerNonUserCode()]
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
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.Button _cmdUebernahme;
		public virtual System.Windows.Forms.Button cmdUebernahme
		{
			get
			{
				return _cmdUebernahme;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = cmdUebernahme_Click;
				if (_cmdUebernahme != null)
				{
					_cmdUebernahme.Click -= eventHandler;
				}
				_cmdUebernahme = value;
				if (_cmdUebernahme != null)
				{
					_cmdUebernahme.Click += eventHandler;
				}
			}
		}
		private System.Windows.Forms.ColumnHeader __lvwInhalte_ColumnHeader_1;
		public virtual System.Windows.Forms.ColumnHeader _lvwInhalte_ColumnHeader_1
		{
			get
			{
				return __lvwInhalte_ColumnHeader_1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__lvwInhalte_ColumnHeader_1 = value;
			}
		}
		private System.Windows.Forms.ListView _lvwInhalte;
		public virtual System.Windows.Forms.ListView lvwInhalte
		{
			get
			{
				return _lvwInhalte;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.Windows.Forms.ColumnClickEventHandler columnClickEventHandler = lvwInhalte_ColumnClick;
				EventHandler eventHandler = lvwInhalte_DoubleClick;
				if (_lvwInhalte != null)
				{
					_lvwInhalte.ColumnClick -= columnClickEventHandler;
					_lvwInhalte.DoubleClick -= eventHandler;
				}
				_lvwInhalte = value;
				if (_lvwInhalte != null)
				{
					_lvwInhalte.ColumnClick += columnClickEventHandler;
					_lvwInhalte.DoubleClick += eventHandler;
				}
			}
		}
		private System.Windows.Forms.Label _lblHinweis;
		internal virtual System.Windows.Forms.Label lblHinweis
		{
			get
			{
				return _lblHinweis;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblHinweis = value;
			}
		}

		//WICHTIG: Für den Designer ist die folgende Procedure erforderlich.
		//Sie kann mit dem Designer modifiziert werden.
		//Die Procedure nicht mit dem Code-Editor modifizieren.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmdUebernahme = new System.Windows.Forms.Button();
			this.lvwInhalte = new System.Windows.Forms.ListView();
			this._lvwInhalte_ColumnHeader_1 = new System.Windows.Forms.ColumnHeader();
			this.lblHinweis = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.cmdUebernahme.BackColor = System.Drawing.SystemColors.Control;
			this.cmdUebernahme.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdUebernahme.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdUebernahme.Location = new System.Drawing.Point(306, 310);
			this.cmdUebernahme.Name = "cmdUebernahme";
			this.cmdUebernahme.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdUebernahme.Size = new System.Drawing.Size(89, 24);
			this.cmdUebernahme.TabIndex = 1;
			this.cmdUebernahme.Text = "Ü&bernahme";
			this.ToolTip1.SetToolTip(this.cmdUebernahme, "Übernahme des ausgewählten Feldes");
			this.cmdUebernahme.UseVisualStyleBackColor = true;
			this.lvwInhalte.BackColor = System.Drawing.SystemColors.Window;
			this.lvwInhalte.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this._lvwInhalte_ColumnHeader_1 });
			this.lvwInhalte.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lvwInhalte.FullRowSelect = true;
			this.lvwInhalte.HideSelection = false;
			this.lvwInhalte.Location = new System.Drawing.Point(14, 14);
			this.lvwInhalte.MultiSelect = false;
			this.lvwInhalte.Name = "lvwInhalte";
			this.lvwInhalte.Size = new System.Drawing.Size(282, 321);
			this.lvwInhalte.TabIndex = 0;
			this.lvwInhalte.UseCompatibleStateImageBehavior = false;
			this.lvwInhalte.View = System.Windows.Forms.View.Details;
			this._lvwInhalte_ColumnHeader_1.Text = "vorhandene Einträge";
			this._lvwInhalte_ColumnHeader_1.Width = 250;
			this.lblHinweis.AutoSize = true;
			this.lblHinweis.BackColor = System.Drawing.Color.White;
			this.lblHinweis.Font = new System.Drawing.Font("Segoe UI", 14F);
			this.lblHinweis.Location = new System.Drawing.Point(53, 143);
			this.lblHinweis.Name = "lblHinweis";
			this.lblHinweis.Size = new System.Drawing.Size(195, 25);
			this.lblHinweis.TabIndex = 3;
			this.lblHinweis.Text = "Liste wird aufgebaut...";
			this.lblHinweis.Visible = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(401, 343);
			this.Controls.Add(this.lblHinweis);
			this.Controls.Add(this.cmdUebernahme);
			this.Controls.Add(this.lvwInhalte);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.Location = new System.Drawing.Point(3, 22);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmHlpGrupFilter";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Eingabeunterstützung";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
