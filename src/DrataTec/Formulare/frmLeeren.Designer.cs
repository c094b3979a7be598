using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DrataTec.Formulare
{
	partial class frmLeeren : Form
	{
		[DebuggerNonUserCode]
		public frmLeeren()
		{
			base.Load += new EventHandler(frmLeeren_Load);
			this.listChb = new List<CheckBox>();
			this.listlbl = new List<Label>();
			this.InitializeComponent();
		}
		[DebuggerNonUserCode]
		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(Disposing);
		}

		private CheckBox __chkB_54;
		public virtual CheckBox _chkB_54
		{
			get => this.__chkB_54;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_54 = value;
		}

		private CheckBox __chkB_53;
		public virtual CheckBox _chkB_53
		{
			get => this.__chkB_53;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_53 = value;
		}

		private CheckBox __chkB_50;
		public virtual CheckBox _chkB_50
		{
			get => this.__chkB_50;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_50 = value;
		}

		private CheckBox __chkB_52;
		public virtual CheckBox _chkB_52
		{
			get => this.__chkB_52;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_52 = value;
		}

		private CheckBox __chkB_51;
		public virtual CheckBox _chkB_51
		{
			get => this.__chkB_51;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_51 = value;
		}

		private Label __lblANZ_54;
		public virtual Label _lblANZ_54
		{
			get => this.__lblANZ_54;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_54 = value;
		}

		private Label __lblANZ_53;
		public virtual Label _lblANZ_53
		{
			get => this.__lblANZ_53;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_53 = value;
		}

		private Label __lblANZ_52;
		public virtual Label _lblANZ_52
		{
			get => this.__lblANZ_52;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_52 = value;
		}

		private Label __lblANZ_50;
		public virtual Label _lblANZ_50
		{
			get => this.__lblANZ_50;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_50 = value;
		}

		private Label __lblANZ_51;
		public virtual Label _lblANZ_51
		{
			get => this.__lblANZ_51;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_51 = value;
		}

		private GroupBox _Frame3;
		public virtual GroupBox Frame3
		{
			get => this._Frame3;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this._Frame3 = value;
		}

		private CheckBox __chkB_49;
		public virtual CheckBox _chkB_49
		{
			get => this.__chkB_49;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_49 = value;
		}

		private CheckBox __chkB_48;
		public virtual CheckBox _chkB_48
		{
			get => this.__chkB_48;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_48 = value;
		}

		private CheckBox __chkB_47;
		public virtual CheckBox _chkB_47
		{
			get => this.__chkB_47;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_47 = value;
		}

		private CheckBox __chkB_46;
		public virtual CheckBox _chkB_46
		{
			get => this.__chkB_46;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_46 = value;
		}

		private CheckBox __chkB_45;
		public virtual CheckBox _chkB_45
		{
			get => this.__chkB_45;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_45 = value;
		}

		private CheckBox __chkB_44;
		public virtual CheckBox _chkB_44
		{
			get => this.__chkB_44;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_44 = value;
		}

		private CheckBox __chkB_43;
		public virtual CheckBox _chkB_43
		{
			get => this.__chkB_43;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_43 = value;
		}

		private CheckBox __chkB_42;
		public virtual CheckBox _chkB_42
		{
			get => this.__chkB_42;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_42 = value;
		}

		private CheckBox __chkB_41;
		public virtual CheckBox _chkB_41
		{
			get => this.__chkB_41;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_41 = value;
		}

		private Label __lblANZ_49;
		public virtual Label _lblANZ_49
		{
			get => this.__lblANZ_49;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_49 = value;
		}

		private Label __lblANZ_48;
		public virtual Label _lblANZ_48
		{
			get => this.__lblANZ_48;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_48 = value;
		}

		private Label __lblANZ_47;
		public virtual Label _lblANZ_47
		{
			get => this.__lblANZ_47;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_47 = value;
		}

		private Label __lblANZ_43;
		public virtual Label _lblANZ_43
		{
			get => this.__lblANZ_43;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_43 = value;
		}

		private Label __lblANZ_44;
		public virtual Label _lblANZ_44
		{
			get => this.__lblANZ_44;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_44 = value;
		}

		private Label __lblANZ_45;
		public virtual Label _lblANZ_45
		{
			get => this.__lblANZ_45;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_45 = value;
		}

		private Label __lblANZ_46;
		public virtual Label _lblANZ_46
		{
			get => this.__lblANZ_46;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_46 = value;
		}

		private Label __lblANZ_41;
		public virtual Label _lblANZ_41
		{
			get => this.__lblANZ_41;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_41 = value;
		}

		private Label __lblANZ_42;
		public virtual Label _lblANZ_42
		{
			get => this.__lblANZ_42;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_42 = value;
		}

		private GroupBox _Frame2;
		public virtual GroupBox Frame2
		{
			get => this._Frame2;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this._Frame2 = value;
		}

		private CheckBox __chkB_27;
		public virtual CheckBox _chkB_27
		{
			get => this.__chkB_27;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_27 = value;
		}

		private CheckBox __chkB_28;
		public virtual CheckBox _chkB_28
		{
			get => this.__chkB_28;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_28 = value;
		}

		private CheckBox __chkB_29;
		public virtual CheckBox _chkB_29
		{
			get => this.__chkB_29;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_29 = value;
		}

		private CheckBox __chkB_34;
		public virtual CheckBox _chkB_34
		{
			get => this.__chkB_34;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_34 = value;
		}

		private CheckBox __chkB_30;
		public virtual CheckBox _chkB_30
		{
			get => this.__chkB_30;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_30 = value;
		}

		private CheckBox __chkB_31;
		public virtual CheckBox _chkB_31
		{
			get => this.__chkB_31;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_31 = value;
		}

		private CheckBox __chkB_32;
		public virtual CheckBox _chkB_32
		{
			get => this.__chkB_32;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_32 = value;
		}

		private CheckBox __chkB_33;
		public virtual CheckBox _chkB_33
		{
			get => this.__chkB_33;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_33 = value;
		}

		private Label __lblANZ_34;
		public virtual Label _lblANZ_34
		{
			get => this.__lblANZ_34;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_34 = value;
		}

		private Label __lblANZ_33;
		public virtual Label _lblANZ_33
		{
			get => this.__lblANZ_33;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_33 = value;
		}

		private Label __lblANZ_28;
		public virtual Label _lblANZ_28
		{
			get => this.__lblANZ_28;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_28 = value;
		}

		private Label __lblANZ_27;
		public virtual Label _lblANZ_27
		{
			get => this.__lblANZ_27;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_27 = value;
		}

		private Label __lblANZ_32;
		public virtual Label _lblANZ_32
		{
			get => this.__lblANZ_32;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_32 = value;
		}

		private Label __lblANZ_31;
		public virtual Label _lblANZ_31
		{
			get => this.__lblANZ_31;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_31 = value;
		}

		private Label __lblANZ_30;
		public virtual Label _lblANZ_30
		{
			get => this.__lblANZ_30;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_30 = value;
		}

		private Label __lblANZ_29;
		public virtual Label _lblANZ_29
		{
			get => this.__lblANZ_29;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_29 = value;
		}

		private GroupBox _Frame1;
		public virtual GroupBox Frame1
		{
			get => this._Frame1;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this._Frame1 = value;
		}

		private CheckBox __chkB_39;
		public virtual CheckBox _chkB_39
		{
			get => this.__chkB_39;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_39 = value;
		}

		private CheckBox __chkB_40;
		public virtual CheckBox _chkB_40
		{
			get => this.__chkB_40;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_40 = value;
		}

		private CheckBox __chkB_36;
		public virtual CheckBox _chkB_36
		{
			get => this.__chkB_36;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_36 = value;
		}

		private CheckBox __chkB_37;
		public virtual CheckBox _chkB_37
		{
			get => this.__chkB_37;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_37 = value;
		}

		private CheckBox __chkB_35;
		public virtual CheckBox _chkB_35
		{
			get => this.__chkB_35;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_35 = value;
		}

		private CheckBox __chkB_38;
		public virtual CheckBox _chkB_38
		{
			get => this.__chkB_38;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_38 = value;
		}

		private Label __lblANZ_40;
		public virtual Label _lblANZ_40
		{
			get => this.__lblANZ_40;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_40 = value;
		}

		private Label __lblANZ_38;
		public virtual Label _lblANZ_38
		{
			get => this.__lblANZ_38;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_38 = value;
		}

		private Label __lblANZ_39;
		public virtual Label _lblANZ_39
		{
			get => this.__lblANZ_39;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_39 = value;
		}

		private Label __lblANZ_36;
		public virtual Label _lblANZ_36
		{
			get => this.__lblANZ_36;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_36 = value;
		}

		private Label __lblANZ_35;
		public virtual Label _lblANZ_35
		{
			get => this.__lblANZ_35;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_35 = value;
		}

		private Label __lblANZ_37;
		public virtual Label _lblANZ_37
		{
			get => this.__lblANZ_37;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__lblANZ_37 = value;
		}

		private GroupBox _FrameWasser;
		public virtual GroupBox FrameWasser
		{
			get => this._FrameWasser;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this._FrameWasser = value;
		}

		private CheckBox __chkB_23;
		public virtual CheckBox _chkB_23
		{
			get => this.__chkB_23;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_23 = value;
		}

		private CheckBox __chkB_18;
		public virtual CheckBox _chkB_18
		{
			get => this.__chkB_18;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_18 = value;
		}

		private CheckBox __chkB_16;
		public virtual CheckBox _chkB_16
		{
			get => this.__chkB_16;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_16 = value;
		}

		private CheckBox __chkB_14;
		public virtual CheckBox _chkB_14
		{
			get => this.__chkB_14;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_14 = value;
		}

		private CheckBox __chkB_8;
		public virtual CheckBox _chkB_8
		{
			get => this.__chkB_8;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_8 = value;
		}

		private CheckBox __chkB_5;
		public virtual CheckBox _chkB_5
		{
			get => this.__chkB_5;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_5 = value;
		}

		private CheckBox __chkB_3;
		public virtual CheckBox _chkB_3
		{
			get => this.__chkB_3;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_3 = value;
		}

		private CheckBox __chkB_11;
		public virtual CheckBox _chkB_11
		{
			get => this.__chkB_11;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_11 = value;
		}

		private CheckBox __chkB_10;
		public virtual CheckBox _chkB_10
		{
			get => this.__chkB_10;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_10 = value;
		}

		private CheckBox __chkB_9;
		public virtual CheckBox _chkB_9
		{
			get => this.__chkB_9;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_9 = value;
		}

		private CheckBox __chkB_26;
		public virtual CheckBox _chkB_26
		{
			get => this.__chkB_26;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_26 = value;
		}

		private CheckBox __chkB_25;
		public virtual CheckBox _chkB_25
		{
			get => this.__chkB_25;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_25 = value;
		}

		private CheckBox __chkB_24;
		public virtual CheckBox _chkB_24
		{
			get => this.__chkB_24;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_24 = value;
		}

		private CheckBox __chkB_7;
		public virtual CheckBox _chkB_7
		{
			get => this.__chkB_7;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_7 = value;
		}

		private CheckBox __chkB_22;
		public virtual CheckBox _chkB_22
		{
			get => this.__chkB_22;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_22 = value;
		}

		private CheckBox __chkB_21;
		public virtual CheckBox _chkB_21
		{
			get => this.__chkB_21;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_21 = value;
		}

		private CheckBox __chkB_6;
		public virtual CheckBox _chkB_6
		{
			get => this.__chkB_6;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_6 = value;
		}

		private CheckBox __chkB_20;
		public virtual CheckBox _chkB_20
		{
			get => this.__chkB_20;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_20 = value;
		}

		private CheckBox __chkB_19;
		public virtual CheckBox _chkB_19
		{
			get => this.__chkB_19;
			[MethodImpl(MethodImplOptions.Synchronized)]
			set => this.__chkB_19 = value;
		}
	}
}
