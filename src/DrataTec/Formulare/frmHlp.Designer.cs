using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Formulare
{
	partial class frmHlp{
		
		public virtual System.Windows.Forms.TextBox txtKuerzel{
			get{
				return _txtKuerzel;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_txtKuerzel = value;
			}
		}
		
		public virtual System.Windows.Forms.TextBox txtLangtext{
			get{
				return _txtLangtext;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_txtLangtext = value;
			}
		}
		public virtual System.Windows.Forms.TreeView tvTreeView{
			get{
				return _tvTreeView;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.Windows.Forms.TreeViewEventHandler AfterCollapseEventHandler = tvTreeView_AfterCollapse;
				System.Windows.Forms.TreeViewEventHandler AfterExpandEventHandler = tvTreeView_AfterExpand;
				System.Windows.Forms.KeyEventHandler KeyUpEventHandler = tvTreeView_KeyUp;
				System.Windows.Forms.TreeNodeMouseClickEventHandler NodeMouseClickEventHandler = tvTreeView_NodeClick;
				if (_tvTreeView != null)
				{
					_tvTreeView.AfterCollapse -= AfterCollapseEventHandler;
					_tvTreeView.AfterExpand -= AfterExpandEventHandler;
					_tvTreeView.KeyUp -= KeyUpEventHandler;
					_tvTreeView.NodeMouseClick -= NodeMouseClickEventHandler;
				}
				_tvTreeView = value;
				if (_tvTreeView != null)
				{
					_tvTreeView.AfterCollapse += AfterCollapseEventHandler;
					_tvTreeView.AfterExpand += AfterExpandEventHandler;
					_tvTreeView.KeyUp += KeyUpEventHandler;
					_tvTreeView.NodeMouseClick += NodeMouseClickEventHandler;
				}
			}
		}
		
		public virtual System.Windows.Forms.Label _lblTitle_1{
			get{
				return __lblTitle_1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				__lblTitle_1 = value;
			}
		}
		
		public virtual System.Windows.Forms.Label _lblTitle_0{
			get{
				return __lblTitle_0;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				__lblTitle_0 = value;
			}
		}
		
		public virtual System.Windows.Forms.Panel picTitles{
			get{
				return _picTitles;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_picTitles = value;
			}
		}
		
		public virtual System.Windows.Forms.ToolStripSeparator _tbToolBar_Button1{
			get{
				return __tbToolBar_Button1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = tbToolBar_ButtonClick;
				if (__tbToolBar_Button1 != null)
				{
					__tbToolBar_Button1.Click -= ClickEventHandler;
				}
				__tbToolBar_Button1 = value;
				if (__tbToolBar_Button1 != null)
				{
					__tbToolBar_Button1.Click += ClickEventHandler;
				}
			}
		}
		public virtual System.Windows.Forms.ToolStripButton _tbToolBar_Button2{
			get{
				return __tbToolBar_Button2;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = tbToolBar_ButtonClick;
				if (__tbToolBar_Button2 != null)
				{
					__tbToolBar_Button2.Click -= ClickEventHandler;
				}
				__tbToolBar_Button2 = value;
				if (__tbToolBar_Button2 != null)
				{
					__tbToolBar_Button2.Click += ClickEventHandler;
				}
			}
		}
		
		public virtual System.Windows.Forms.ToolStripSeparator _tbToolBar_Button3{
			get{
				return __tbToolBar_Button3;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = tbToolBar_ButtonClick;
				if (__tbToolBar_Button3 != null)
				{
					__tbToolBar_Button3.Click -= ClickEventHandler;
				}
				__tbToolBar_Button3 = value;
				if (__tbToolBar_Button3 != null)
				{
					__tbToolBar_Button3.Click += ClickEventHandler;
				}
			}
		}
		public virtual System.Windows.Forms.ToolStripButton _tbToolBar_Button4{
			get{
				return __tbToolBar_Button4;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = tbToolBar_ButtonClick;
				if (__tbToolBar_Button4 != null)
				{
					__tbToolBar_Button4.Click -= ClickEventHandler;
				}
				__tbToolBar_Button4 = value;
				if (__tbToolBar_Button4 != null)
				{
					__tbToolBar_Button4.Click += ClickEventHandler;
				}
			}
		}
		public virtual System.Windows.Forms.ToolStripButton _tbToolBar_Button5{
			get{
				return __tbToolBar_Button5;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = tbToolBar_ButtonClick;
				if (__tbToolBar_Button5 != null)
				{
					__tbToolBar_Button5.Click -= ClickEventHandler;
				}
				__tbToolBar_Button5 = value;
				if (__tbToolBar_Button5 != null)
				{
					__tbToolBar_Button5.Click += ClickEventHandler;
				}
			}
		}
		public virtual System.Windows.Forms.ToolStripButton _tbToolBar_Button6{
			get{
				return __tbToolBar_Button6;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = tbToolBar_ButtonClick;
				if (__tbToolBar_Button6 != null)
				{
					__tbToolBar_Button6.Click -= ClickEventHandler;
				}
				__tbToolBar_Button6 = value;
				if (__tbToolBar_Button6 != null)
				{
					__tbToolBar_Button6.Click += ClickEventHandler;
				}
			}
		}
		public virtual System.Windows.Forms.ToolStripSeparator _tbToolBar_Button7{
			get{
				return __tbToolBar_Button7;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = tbToolBar_ButtonClick;
				if (__tbToolBar_Button7 != null)
				{
					__tbToolBar_Button7.Click -= ClickEventHandler;
				}
				__tbToolBar_Button7 = value;
				if (__tbToolBar_Button7 != null)
				{
					__tbToolBar_Button7.Click += ClickEventHandler;
				}
			}
		}
		public virtual System.Windows.Forms.ToolStripButton _tbToolBar_Button8{
			get{
				return __tbToolBar_Button8;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = tbToolBar_ButtonClick;
				if (__tbToolBar_Button8 != null)
				{
					__tbToolBar_Button8.Click -= ClickEventHandler;
				}
				__tbToolBar_Button8 = value;
				if (__tbToolBar_Button8 != null)
				{
					__tbToolBar_Button8.Click += ClickEventHandler;
				}
			}
		}
		public virtual System.Windows.Forms.ToolStripButton _tbToolBar_Button9{
			get{
				return __tbToolBar_Button9;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = tbToolBar_ButtonClick;
				if (__tbToolBar_Button9 != null)
				{
					__tbToolBar_Button9.Click -= ClickEventHandler;
				}
				__tbToolBar_Button9 = value;
				if (__tbToolBar_Button9 != null)
				{
					__tbToolBar_Button9.Click += ClickEventHandler;
				}
			}
		}
		public virtual System.Windows.Forms.ToolStrip tbToolBar{
			get{
				return _tbToolBar;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_tbToolBar = value;
			}
		}
		
		
		public virtual System.Windows.Forms.ToolStripStatusLabel _sbStatusBar_Panel1{
			get{
				return __sbStatusBar_Panel1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				__sbStatusBar_Panel1 = value;
			}
		}
		
		public virtual System.Windows.Forms.ToolStripStatusLabel _sbStatusBar_Panel2{
			get{
				return __sbStatusBar_Panel2;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				__sbStatusBar_Panel2 = value;
			}
		}
		
		public virtual System.Windows.Forms.ToolStripStatusLabel _sbStatusBar_Panel3{
			get{
				return __sbStatusBar_Panel3;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				__sbStatusBar_Panel3 = value;
			}
		}
		public virtual System.Windows.Forms.StatusStrip sbStatusBar{
			get{
				return _sbStatusBar;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_sbStatusBar = value;
			}
		}
		
		public virtual System.Windows.Forms.TextBox txtOrtsteil{
			get{
				return _txtOrtsteil;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_txtOrtsteil = value;
			}
		}
		public virtual System.Windows.Forms.Label lblOrtsteil{
			get{
				return _lblOrtsteil;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_lblOrtsteil = value;
			}
		}
		public virtual System.Windows.Forms.Label lblKuerzel{
			get{
				return _lblKuerzel;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_lblKuerzel = value;
			}
		}
		public virtual System.Windows.Forms.Label lblLangtext{
			get{
				return _lblLangtext;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_lblLangtext = value;
			}
		}
	}
	
}
