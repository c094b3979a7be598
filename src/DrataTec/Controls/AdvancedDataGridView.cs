/*
 * A DataGridView that turns on double buffering in its constructor and makes DoubleBuffered public
 * and visible in the designer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DrataTec.Controls
{
    [DesignTimeVisible(true)]
    class AdvancedDataGridView : DataGridView
    {
        private const string cProjectName = "DrataTec.Controls";
        private const string cClassName = "AdvancedDataGridView";

        /// <summary>
        /// DefaultValue(true) matches the value the constructor sets, so the designer treats true
        /// as the default.
        /// </summary>
        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(true), Category("Verhalten"), Description("Bestimmt, ob das Steuerelemente seine Oberfläche unter der Verwendung eines sekundären Puffers neu zeichen soll, um Flackern zu verringern oder zu vermeiden.")]
        public new bool DoubleBuffered
        {
            get
            {
                return base.DoubleBuffered;
            }
            set
            {
                base.DoubleBuffered = value;
            }
        }

        public AdvancedDataGridView() : base()
        {
            try
            {
                // Buffering redraws through a secondary buffer to reduce flicker while scrolling
                // or repainting.
                DoubleBuffered = true;
            }
            catch (Exception ex)
            {
                // A failure is shown in a message box rather than thrown, so construction still
                // completes.
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-Suite");
            }
        }
    }
}
