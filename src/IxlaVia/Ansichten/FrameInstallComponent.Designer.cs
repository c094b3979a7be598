namespace IxlaVia.Ansichten {

	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class FrameInstallComponent : System.Windows.Forms.UserControl {

		//UserControl overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing) {
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			}
			finally {
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.ComponentList = new IxlaVia.Controls.ComponentList.ComponentList();
			this.SuspendLayout();
			//
			//ComponentList
			//
			this.ComponentList.Border.DrawingParent = null;
			this.ComponentList.Border.Visible = false;
			this.ComponentList.HeaderFont = new System.Drawing.Font("Segoe UI Semibold", 11.0F);
			this.ComponentList.ItemFont = new System.Drawing.Font("Segoe UI", 10.0F);
			this.ComponentList.Name = "ComponentList";
			this.ComponentList.Padding = new System.Windows.Forms.Padding(15);
			this.ComponentList.Parent = this;
			this.ComponentList.Size = new System.Drawing.Size(650, 436);
			//
			//FrameInstallComponent
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(7.0F, 15.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.ComponentList);
			this.Font = new System.Drawing.Font("Segoe UI", 9.0F);
			this.Name = "FrameInstallComponent";
			this.Size = new System.Drawing.Size(650, 436);
			this.ResumeLayout(false);
		}

		//Required by the Windows Form Designer
		private Controls.ComponentList.ComponentList _ComponentList;
		internal virtual Controls.ComponentList.ComponentList ComponentList {
			get { return _ComponentList; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler __ComponentList_Click = default(System.EventHandler);
				__ComponentList_Click = ComponentList_Click;
				if (_ComponentList !=null) {
					_ComponentList.Click -= __ComponentList_Click;
				}
				_ComponentList = value;
				if (_ComponentList !=null) {
					_ComponentList.Click += __ComponentList_Click;
				}
			}
		}
		private System.Windows.Forms.ToolTip _ToolTip1;
		internal virtual System.Windows.Forms.ToolTip ToolTip1 {
			get { return _ToolTip1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				_ToolTip1 = value;
			}
		}
	}
}
