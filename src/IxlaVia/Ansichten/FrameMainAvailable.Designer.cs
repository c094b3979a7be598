using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using IxlaVia.Controls.ProjectList;

namespace IxlaVia.Ansichten;

[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
public partial class FrameMainAvailable : UserControl
{
    //Komponenten überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
    [DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && this.components is not null)
            {
                this.components.Dispose();
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    //Wird vom Windows Form-Designer benötigt.
    private System.ComponentModel.IContainer components;

    //Hinweis: Das folgende Verfahren ist für den Windows Form-Designer erforderlich.
    //Es kann mit dem Windows Form-Designer modifiziert werden.
    //Verwenden Sie nicht den Code-Editor zur Bearbeitung.
    [DebuggerStepThrough()]
    private void InitializeComponent()
    {
        this.PLAvailable = new IxlaVia.Controls.ProjectList.ProjectList();
        this.SuspendLayout();
        // 
        // PLAvailable
        // 
        this.PLAvailable.BackColor = System.Drawing.Color.White;
        this.PLAvailable.Border.DrawingParent = null;
        this.PLAvailable.Border.Visible = false;
        this.PLAvailable.Location = new System.Drawing.Point(21, 17);
        this.PLAvailable.Name = "PLAvailable";
        this.PLAvailable.Padding = new System.Windows.Forms.Padding(30, 30, 30, 0);
        this.PLAvailable.Parent = this;
        this.PLAvailable.ShowIndex = 0;
        this.PLAvailable.Size = new System.Drawing.Size(500, 300);
        // 
        // FrameMainAvailable
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.Controls.Add(this.PLAvailable);
        this.Name = "FrameMainAvailable";
        this.Size = new System.Drawing.Size(752, 526);
        this.ResumeLayout(false);
    }

    //für den Designer notwendig
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [AccessedThroughProperty("PLAvailable")]
    private Controls.ProjectList.ProjectList _PLAvailable;

    internal virtual Controls.ProjectList.ProjectList PLAvailable
    {
        get
        {
            return this._PLAvailable;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            ProjectListItemEventHandler PLAvailable_Button1ClickedEventHandler = new ProjectListItemEventHandler(this.PLAvailable_Button1Clicked);
            ProjectListItemEventHandler PLAvailable_Button2ClickedEventHandler = new ProjectListItemEventHandler(this.PLAvailable_Button2Clicked);
            ProjectListItemEventHandler PLAvailable_Button3ClickedEventHandler = new ProjectListItemEventHandler(this.PLAvailable_Button3Clicked);
            if (this._PLAvailable is not null)
            {
                this._PLAvailable.Button1Clicked -= PLAvailable_Button1ClickedEventHandler;
                this._PLAvailable.Button2Clicked -= PLAvailable_Button2ClickedEventHandler;
                this._PLAvailable.Button3Clicked -= PLAvailable_Button3ClickedEventHandler;
            }

            this._PLAvailable = value;
            if (this._PLAvailable is not null)
            {
                this._PLAvailable.Button1Clicked += PLAvailable_Button1ClickedEventHandler;
                this._PLAvailable.Button2Clicked += PLAvailable_Button2ClickedEventHandler;
                this._PLAvailable.Button3Clicked += PLAvailable_Button3ClickedEventHandler;
            }
        }
    }
}
