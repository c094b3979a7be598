namespace DrataTec.Formulare
{
    partial class frmGBSMass
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public System.Windows.Forms.ToolTip ToolTip1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("cmdSave")]
        private System.Windows.Forms.Button _cmdSave;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("_Option1_9")]
        private System.Windows.Forms.RadioButton __Option1_9;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("_Option1_0")]
        private System.Windows.Forms.RadioButton __Option1_0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("_Option1_1")]
        private System.Windows.Forms.RadioButton __Option1_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("_Option1_2")]
        private System.Windows.Forms.RadioButton __Option1_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("_Option1_3")]
        private System.Windows.Forms.RadioButton __Option1_3;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("_Option1_4")]
        private System.Windows.Forms.RadioButton __Option1_4;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("_Option1_5")]
        private System.Windows.Forms.RadioButton __Option1_5;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("_Option1_6")]
        private System.Windows.Forms.RadioButton __Option1_6;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("_Option1_7")]
        private System.Windows.Forms.RadioButton __Option1_7;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("_Option1_8")]
        private System.Windows.Forms.RadioButton __Option1_8;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("txtG_MASST")]
        private System.Windows.Forms.TextBox _txtG_MASST;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label8")]
        private System.Windows.Forms.Label _Label8;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("Frame1")]
        private System.Windows.Forms.GroupBox _Frame1;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if ((disposing) && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        
        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
		
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ToolTip1 = new System.Windows.Forms.ToolTip(components);
			cmdSave = new System.Windows.Forms.Button();
			Frame1 = new System.Windows.Forms.GroupBox();
			_Option1_9 = new System.Windows.Forms.RadioButton();
			_Option1_0 = new System.Windows.Forms.RadioButton();
			_Option1_1 = new System.Windows.Forms.RadioButton();
			_Option1_2 = new System.Windows.Forms.RadioButton();
			_Option1_3 = new System.Windows.Forms.RadioButton();
			_Option1_4 = new System.Windows.Forms.RadioButton();
			_Option1_5 = new System.Windows.Forms.RadioButton();
			_Option1_6 = new System.Windows.Forms.RadioButton();
			_Option1_7 = new System.Windows.Forms.RadioButton();
			_Option1_8 = new System.Windows.Forms.RadioButton();
			txtG_MASST = new System.Windows.Forms.TextBox();
			Label8 = new System.Windows.Forms.Label();
			Frame1.SuspendLayout();
			SuspendLayout();
			cmdSave.BackColor = System.Drawing.SystemColors.Control;
			cmdSave.Cursor = System.Windows.Forms.Cursors.Default;
			cmdSave.ForeColor = System.Drawing.SystemColors.ControlText;
			cmdSave.Location = new System.Drawing.Point(8, 268);
			cmdSave.Name = "cmdSave";
			cmdSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cmdSave.Size = new System.Drawing.Size(112, 33);
			cmdSave.TabIndex = 13;
			cmdSave.Text = "&Speichern";
			cmdSave.UseVisualStyleBackColor = true;
			// 
			// Frame1
			// 
			Frame1.BackColor = System.Drawing.SystemColors.Control;
			Frame1.Controls.Add(_Option1_9);
			Frame1.Controls.Add(_Option1_0);
			Frame1.Controls.Add(_Option1_1);
			Frame1.Controls.Add(_Option1_2);
			Frame1.Controls.Add(_Option1_3);
			Frame1.Controls.Add(_Option1_4);
			Frame1.Controls.Add(_Option1_5);
			Frame1.Controls.Add(_Option1_6);
			Frame1.Controls.Add(_Option1_7);
			Frame1.Controls.Add(_Option1_8);
			Frame1.Controls.Add(txtG_MASST);
			Frame1.Controls.Add(Label8);
			Frame1.ForeColor = System.Drawing.SystemColors.ControlText;
			Frame1.Location = new System.Drawing.Point(8, 7);
			Frame1.Name = "Frame1";
			Frame1.Padding = new System.Windows.Forms.Padding(0);
			Frame1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			Frame1.Size = new System.Drawing.Size(112, 257);
			Frame1.TabIndex = 0;
			Frame1.TabStop = false;
			Frame1.Text = "Maßstab";
			// 
			// _Option1_9
			// 
			_Option1_9.BackColor = System.Drawing.SystemColors.Control;
			_Option1_9.Cursor = System.Windows.Forms.Cursors.Default;
			_Option1_9.ForeColor = System.Drawing.SystemColors.ControlText;
			_Option1_9.Location = new System.Drawing.Point(12, 216);
			_Option1_9.Name = "_Option1_9";
			_Option1_9.RightToLeft = System.Windows.Forms.RightToLeft.No;
			_Option1_9.Size = new System.Drawing.Size(82, 29);
			_Option1_9.TabIndex = 12;
			_Option1_9.TabStop = true;
			_Option1_9.Text = "kein fester Maßstab";
			_Option1_9.UseVisualStyleBackColor = false;
			// 
			// _Option1_0
			// 
			_Option1_0.AutoSize = true;
			_Option1_0.BackColor = System.Drawing.SystemColors.Control;
			_Option1_0.Cursor = System.Windows.Forms.Cursors.Default;
			_Option1_0.ForeColor = System.Drawing.SystemColors.ControlText;
			_Option1_0.Location = new System.Drawing.Point(12, 24);
			_Option1_0.Name = "_Option1_0";
			_Option1_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			_Option1_0.Size = new System.Drawing.Size(82, 17);
			_Option1_0.TabIndex = 10;
			_Option1_0.TabStop = true;
			_Option1_0.Text = "        1 : 100";
			_Option1_0.UseVisualStyleBackColor = false;
			// 
			// _Option1_1
			// 
			_Option1_1.AutoSize = true;
			_Option1_1.BackColor = System.Drawing.SystemColors.Control;
			_Option1_1.Cursor = System.Windows.Forms.Cursors.Default;
			_Option1_1.ForeColor = System.Drawing.SystemColors.ControlText;
			_Option1_1.Location = new System.Drawing.Point(12, 42);
			_Option1_1.Name = "_Option1_1";
			_Option1_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			_Option1_1.Size = new System.Drawing.Size(82, 17);
			_Option1_1.TabIndex = 9;
			_Option1_1.TabStop = true;
			_Option1_1.Text = "        1 : 250";
			_Option1_1.UseVisualStyleBackColor = false;
			// 
			// _Option1_2
			// 
			_Option1_2.AutoSize = true;
			_Option1_2.BackColor = System.Drawing.SystemColors.Control;
			_Option1_2.Cursor = System.Windows.Forms.Cursors.Default;
			_Option1_2.ForeColor = System.Drawing.SystemColors.ControlText;
			_Option1_2.Location = new System.Drawing.Point(12, 60);
			_Option1_2.Name = "_Option1_2";
			_Option1_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			_Option1_2.Size = new System.Drawing.Size(82, 17);
			_Option1_2.TabIndex = 8;
			_Option1_2.TabStop = true;
			_Option1_2.Text = "        1 : 500";
			_Option1_2.UseVisualStyleBackColor = false;
			// 
			// _Option1_3
			// 
			_Option1_3.AutoSize = true;
			_Option1_3.BackColor = System.Drawing.SystemColors.Control;
			_Option1_3.Checked = true;
			_Option1_3.Cursor = System.Windows.Forms.Cursors.Default;
			_Option1_3.ForeColor = System.Drawing.SystemColors.ControlText;
			_Option1_3.Location = new System.Drawing.Point(12, 78);
			_Option1_3.Name = "_Option1_3";
			_Option1_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			_Option1_3.Size = new System.Drawing.Size(82, 17);
			_Option1_3.TabIndex = 7;
			_Option1_3.TabStop = true;
			_Option1_3.Text = "      1 : 1000";
			_Option1_3.UseVisualStyleBackColor = false;
			// 
			// _Option1_4
			// 
			_Option1_4.AutoSize = true;
			_Option1_4.BackColor = System.Drawing.SystemColors.Control;
			_Option1_4.Cursor = System.Windows.Forms.Cursors.Default;
			_Option1_4.ForeColor = System.Drawing.SystemColors.ControlText;
			_Option1_4.Location = new System.Drawing.Point(12, 96);
			_Option1_4.Name = "_Option1_4";
			_Option1_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			_Option1_4.Size = new System.Drawing.Size(82, 17);
			_Option1_4.TabIndex = 6;
			_Option1_4.TabStop = true;
			_Option1_4.Text = "      1 : 2000";
			_Option1_4.UseVisualStyleBackColor = false;
			// 
			// _Option1_5
			// 
			_Option1_5.AutoSize = true;
			_Option1_5.BackColor = System.Drawing.SystemColors.Control;
			_Option1_5.Cursor = System.Windows.Forms.Cursors.Default;
			_Option1_5.ForeColor = System.Drawing.SystemColors.ControlText;
			_Option1_5.Location = new System.Drawing.Point(12, 114);
			_Option1_5.Name = "_Option1_5";
			_Option1_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			_Option1_5.Size = new System.Drawing.Size(82, 17);
			_Option1_5.TabIndex = 5;
			_Option1_5.TabStop = true;
			_Option1_5.Text = "      1 : 2500";
			_Option1_5.UseVisualStyleBackColor = false;
			// 
			// _Option1_6
			// 
			_Option1_6.AutoSize = true;
			_Option1_6.BackColor = System.Drawing.SystemColors.Control;
			_Option1_6.Cursor = System.Windows.Forms.Cursors.Default;
			_Option1_6.ForeColor = System.Drawing.SystemColors.ControlText;
			_Option1_6.Location = new System.Drawing.Point(12, 132);
			_Option1_6.Name = "_Option1_6";
			_Option1_6.RightToLeft = System.Windows.Forms.RightToLeft.No;
			_Option1_6.Size = new System.Drawing.Size(82, 17);
			_Option1_6.TabIndex = 4;
			_Option1_6.TabStop = true;
			_Option1_6.Text = "      1 : 5000";
			_Option1_6.UseVisualStyleBackColor = false;
			// 
			// _Option1_7
			// 
			_Option1_7.AutoSize = true;
			_Option1_7.BackColor = System.Drawing.SystemColors.Control;
			_Option1_7.Cursor = System.Windows.Forms.Cursors.Default;
			_Option1_7.ForeColor = System.Drawing.SystemColors.ControlText;
			_Option1_7.Location = new System.Drawing.Point(12, 150);
			_Option1_7.Name = "_Option1_7";
			_Option1_7.RightToLeft = System.Windows.Forms.RightToLeft.No;
			_Option1_7.Size = new System.Drawing.Size(82, 17);
			_Option1_7.TabIndex = 3;
			_Option1_7.TabStop = true;
			_Option1_7.Text = "     1: 10000";
			_Option1_7.UseVisualStyleBackColor = false;
			// 
			// _Option1_8
			// 
			_Option1_8.AutoSize = true;
			_Option1_8.BackColor = System.Drawing.SystemColors.Control;
			_Option1_8.Cursor = System.Windows.Forms.Cursors.Default;
			_Option1_8.ForeColor = System.Drawing.SystemColors.ControlText;
			_Option1_8.Location = new System.Drawing.Point(12, 168);
			_Option1_8.Name = "_Option1_8";
			_Option1_8.RightToLeft = System.Windows.Forms.RightToLeft.No;
			_Option1_8.Size = new System.Drawing.Size(81, 17);
			_Option1_8.TabIndex = 2;
			_Option1_8.TabStop = true;
			_Option1_8.Text = "              frei";
			_Option1_8.UseVisualStyleBackColor = false;
			// 
			// txtG_MASST
			// 
			txtG_MASST.AcceptsReturn = true;
			txtG_MASST.BackColor = System.Drawing.SystemColors.Window;
			txtG_MASST.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			txtG_MASST.Cursor = System.Windows.Forms.Cursors.IBeam;
			txtG_MASST.ForeColor = System.Drawing.SystemColors.WindowText;
			txtG_MASST.Location = new System.Drawing.Point(39, 192);
			txtG_MASST.MaxLength = 0;
			txtG_MASST.Name = "txtG_MASST";
			txtG_MASST.RightToLeft = System.Windows.Forms.RightToLeft.No;
			txtG_MASST.Size = new System.Drawing.Size(55, 21);
			txtG_MASST.TabIndex = 1;
			txtG_MASST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Label8
			// 
			Label8.BackColor = System.Drawing.SystemColors.Control;
			Label8.Cursor = System.Windows.Forms.Cursors.Default;
			Label8.ForeColor = System.Drawing.SystemColors.ControlText;
			Label8.Location = new System.Drawing.Point(15, 195);
			Label8.Name = "Label8";
			Label8.RightToLeft = System.Windows.Forms.RightToLeft.No;
			Label8.Size = new System.Drawing.Size(13, 20);
			Label8.TabIndex = 11;
			Label8.Text = "1 :";
			// 
			// frmGBSMass
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.Control;
			ClientSize = new System.Drawing.Size(127, 308);
			Controls.Add(cmdSave);
			Controls.Add(Frame1);
			Cursor = System.Windows.Forms.Cursors.Default;
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			KeyPreview = true;
			Location = new System.Drawing.Point(119, 79);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmGBSMass";
			RightToLeft = System.Windows.Forms.RightToLeft.No;
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Zoom setzen";
			Frame1.ResumeLayout(false);
			Frame1.PerformLayout();
			ResumeLayout(false);
		}
		
		public virtual System.Windows.Forms.Button cmdSave
		{
			get
			{
				return _cmdSave;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler eventHandler = cmdSave_Click;
				if (_cmdSave != null)
				{
					_cmdSave.Click -= eventHandler;
				}
				_cmdSave = value;
				if (_cmdSave != null)
				{
					_cmdSave.Click += eventHandler;
				}
			}
		}
		
		
		public virtual System.Windows.Forms.RadioButton _Option1_9
		{
			get
			{
				return __Option1_9;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler eventHandler = Option1_CheckedChanged;
				if (__Option1_9 != null)
				{
					__Option1_9.CheckedChanged -= eventHandler;
				}
				__Option1_9 = value;
				if (__Option1_9 != null)
				{
					__Option1_9.CheckedChanged += eventHandler;
				}
			}
		}
		
		
		public virtual System.Windows.Forms.RadioButton _Option1_0
		{
			get
			{
				return __Option1_0;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler eventHandler = Option1_CheckedChanged;
				if (__Option1_0 != null)
				{
					__Option1_0.CheckedChanged -= eventHandler;
				}
				__Option1_0 = value;
				if (__Option1_0 != null)
				{
					__Option1_0.CheckedChanged += eventHandler;
				}
			}
		}
		
		
		public virtual System.Windows.Forms.RadioButton _Option1_1
		{
			get
			{
				return __Option1_1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler eventHandler = Option1_CheckedChanged;
				if (__Option1_1 != null)
				{
					__Option1_1.CheckedChanged -= eventHandler;
				}
				__Option1_1 = value;
				if (__Option1_1 != null)
				{
					__Option1_1.CheckedChanged += eventHandler;
				}
			}
		}
		
		
		public virtual System.Windows.Forms.RadioButton _Option1_2
		{
			get
			{
				return __Option1_2;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler eventHandler = Option1_CheckedChanged;
				if (__Option1_2 != null)
				{
					__Option1_2.CheckedChanged -= eventHandler;
				}
				__Option1_2 = value;
				if (__Option1_2 != null)
				{
					__Option1_2.CheckedChanged += eventHandler;
				}
			}
		}
		
		
		public virtual System.Windows.Forms.RadioButton _Option1_3
		{
			get
			{
				return __Option1_3;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler eventHandler = Option1_CheckedChanged;
				if (__Option1_3 != null)
				{
					__Option1_3.CheckedChanged -= eventHandler;
				}
				__Option1_3 = value;
				if (__Option1_3 != null)
				{
					__Option1_3.CheckedChanged += eventHandler;
				}
			}
		}
		
		
		public virtual System.Windows.Forms.RadioButton _Option1_4
		{
			get
			{
				return __Option1_4;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler eventHandler = Option1_CheckedChanged;
				if (__Option1_4 != null)
				{
					__Option1_4.CheckedChanged -= eventHandler;
				}
				__Option1_4 = value;
				if (__Option1_4 != null)
				{
					__Option1_4.CheckedChanged += eventHandler;
				}
			}
		}
		
		
		public virtual System.Windows.Forms.RadioButton _Option1_5
		{
			get
			{
				return __Option1_5;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler eventHandler = Option1_CheckedChanged;
				if (__Option1_5 != null)
				{
					__Option1_5.CheckedChanged -= eventHandler;
				}
				__Option1_5 = value;
				if (__Option1_5 != null)
				{
					__Option1_5.CheckedChanged += eventHandler;
				}
			}
		}
		
		
		public virtual System.Windows.Forms.RadioButton _Option1_6
		{
			get
			{
				return __Option1_6;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler eventHandler = Option1_CheckedChanged;
				if (__Option1_6 != null)
				{
					__Option1_6.CheckedChanged -= eventHandler;
				}
				__Option1_6 = value;
				if (__Option1_6 != null)
				{
					__Option1_6.CheckedChanged += eventHandler;
				}
			}
		}
		
		
		public virtual System.Windows.Forms.RadioButton _Option1_7
		{
			get
			{
				return __Option1_7;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler eventHandler = Option1_CheckedChanged;
				if (__Option1_7 != null)
				{
					__Option1_7.CheckedChanged -= eventHandler;
				}
				__Option1_7 = value;
				if (__Option1_7 != null)
				{
					__Option1_7.CheckedChanged += eventHandler;
				}
			}
		}
		
		
		public virtual System.Windows.Forms.RadioButton _Option1_8
		{
			get
			{
				return __Option1_8;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler eventHandler = Option1_CheckedChanged;
				if (__Option1_8 != null)
				{
					__Option1_8.CheckedChanged -= eventHandler;
				}
				__Option1_8 = value;
				if (__Option1_8 != null)
				{
					__Option1_8.CheckedChanged += eventHandler;
				}
			}
		}
		
		
		public virtual System.Windows.Forms.TextBox txtG_MASST
		{
			get
			{
				return _txtG_MASST;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler eventHandler = txtG_MASST_TextChanged;
				if (_txtG_MASST != null)
				{
					_txtG_MASST.TextChanged -= eventHandler;
				}
				_txtG_MASST = value;
				if (_txtG_MASST != null)
				{
					_txtG_MASST.TextChanged += eventHandler;
				}
			}
		}
		
		
		public virtual System.Windows.Forms.Label Label8
		{
			get
			{
				return _Label8;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_Label8 = value;
			}
		}
		
		
		public virtual System.Windows.Forms.GroupBox Frame1
		{
			get
			{
				return _Frame1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_Frame1 = value;
			}
		}
		#endregion
    }
}
