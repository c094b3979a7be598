using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DrataTec.Formulare
{
    partial class frmLeeren : System.Windows.Forms.Form
    {
        public virtual CheckBox _chkB_17
        {
            get
            {
                return __chkB_17;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __chkB_17 = value;
            }
        }

        public virtual CheckBox _chkB_15
        {
            get
            {
                return __chkB_15;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __chkB_15 = value;
            }
        }

        public virtual CheckBox _chkB_13
        {
            get
            {
                return __chkB_13;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __chkB_13 = value;
            }
        }

        public virtual CheckBox _chkB_4
        {
            get
            {
                return __chkB_4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __chkB_4 = value;
            }
        }

        public virtual CheckBox _chkB_2
        {
            get
            {
                return __chkB_2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __chkB_2 = value;
            }
        }

        public virtual CheckBox _chkB_1
        {
            get
            {
                return __chkB_1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __chkB_1 = value;
            }
        }

        public virtual CheckBox _chkB_12
        {
            get
            {
                return __chkB_12;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __chkB_12 = value;
            }
        }

        public virtual Label _lblANZ_23
        {
            get
            {
                return __lblANZ_23;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_23 = value;
            }
        }

        public virtual Label _lblANZ_24
        {
            get
            {
                return __lblANZ_24;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_24 = value;
            }
        }

        public virtual Label _lblANZ_25
        {
            get
            {
                return __lblANZ_25;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_25 = value;
            }
        }

        public virtual Label _lblANZ_26
        {
            get
            {
                return __lblANZ_26;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_26 = value;
            }
        }

        public virtual Label _lblANZ_12
        {
            get
            {
                return __lblANZ_12;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_12 = value;
            }
        }

        public virtual Label _lblANZ_13
        {
            get
            {
                return __lblANZ_13;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_13 = value;
            }
        }

        public virtual Label _lblANZ_14
        {
            get
            {
                return __lblANZ_14;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_14 = value;
            }
        }

        public virtual Label _lblANZ_15
        {
            get
            {
                return __lblANZ_15;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_15 = value;
            }
        }

        public virtual Label _lblANZ_16
        {
            get
            {
                return __lblANZ_16;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_16 = value;
            }
        }

        public virtual Label _lblANZ_17
        {
            get
            {
                return __lblANZ_17;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_17 = value;
            }
        }

        public virtual Label _lblANZ_18
        {
            get
            {
                return __lblANZ_18;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_18 = value;
            }
        }

        public virtual Label _lblANZ_19
        {
            get
            {
                return __lblANZ_19;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_19 = value;
            }
        }

        public virtual Label _lblANZ_20
        {
            get
            {
                return __lblANZ_20;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_20 = value;
            }
        }

        public virtual Label _lblANZ_21
        {
            get
            {
                return __lblANZ_21;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_21 = value;
            }
        }

        public virtual Label _lblANZ_22
        {
            get
            {
                return __lblANZ_22;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_22 = value;
            }
        }

        public virtual Label _lblANZ_11
        {
            get
            {
                return __lblANZ_11;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_11 = value;
            }
        }

        public virtual Label _lblANZ_10
        {
            get
            {
                return __lblANZ_10;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_10 = value;
            }
        }

        public virtual Label _lblANZ_9
        {
            get
            {
                return __lblANZ_9;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_9 = value;
            }
        }

        public virtual Label _lblANZ_8
        {
            get
            {
                return __lblANZ_8;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_8 = value;
            }
        }

        public virtual Label _lblANZ_7
        {
            get
            {
                return __lblANZ_7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_7 = value;
            }
        }

        public virtual Label _lblANZ_6
        {
            get
            {
                return __lblANZ_6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_6 = value;
            }
        }

        public virtual Label _lblANZ_5
        {
            get
            {
                return __lblANZ_5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_5 = value;
            }
        }

        public virtual Label _lblANZ_4
        {
            get
            {
                return __lblANZ_4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_4 = value;
            }
        }

        public virtual Label _lblANZ_3
        {
            get
            {
                return __lblANZ_3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_3 = value;
            }
        }

        public virtual Label _lblANZ_2
        {
            get
            {
                return __lblANZ_2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_2 = value;
            }
        }

        public virtual Label _lblANZ_1
        {
            get
            {
                return __lblANZ_1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lblANZ_1 = value;
            }
        }

        public virtual GroupBox FrameKanal
        {
            get
            {
                return _FrameKanal;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _FrameKanal = value;
            }
        }

        public virtual ColumnHeader _lvwListe_ColumnHeader_1
        {
            get
            {
                return __lvwListe_ColumnHeader_1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lvwListe_ColumnHeader_1 = value;
            }
        }

        public virtual ColumnHeader _lvwListe_ColumnHeader_2
        {
            get
            {
                return __lvwListe_ColumnHeader_2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lvwListe_ColumnHeader_2 = value;
            }
        }

        public virtual ColumnHeader _lvwListe_ColumnHeader_3
        {
            get
            {
                return __lvwListe_ColumnHeader_3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lvwListe_ColumnHeader_3 = value;
            }
        }

        public virtual ListView lvwListe
        {
            get
            {
                return _lvwListe;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ItemCheckEventHandler eventHandler = lvwListe_ItemCheck;
                if (_lvwListe is object)
                {
                    _lvwListe.ItemCheck -= eventHandler;
                }

                _lvwListe = value;
                if (_lvwListe is object)
                {
                    _lvwListe.ItemCheck += eventHandler;
                }
            }
        }

        public virtual GroupBox FrameLoesch
        {
            get
            {
                return _FrameLoesch;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _FrameLoesch = value;
            }
        }

        public virtual Button cmdStarten
        {
            get
            {
                return _cmdStarten;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = Starten_Click;
                if (_cmdStarten is object)
                {
                    _cmdStarten.Click -= eventHandler;
                }

                _cmdStarten = value;
                if (_cmdStarten is object)
                {
                    _cmdStarten.Click += eventHandler;
                }
            }
        }

        public virtual ProgressBar ProgressBar1
        {
            get
            {
                return _ProgressBar1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ProgressBar1 = value;
            }
        }

        public virtual Label lblInfo
        {
            get
            {
                return _lblInfo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblInfo = value;
            }
        }
    }
}
