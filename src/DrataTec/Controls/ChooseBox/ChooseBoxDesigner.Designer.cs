using System;
using System.Collections;
using System.Drawing.Design;
using System.Windows.Forms;

using DrataTec.Constants;
using DrataTec.Controls;
using DrataTec.Designer;
using DrataTec.Function;
using DrataTec.Management;

// Datei: ChooseBoxDesigner
namespace DrataTec.Controls.ChooseBox
{
    internal class ChooseBoxDesigner : ControlDesigner
    {
        private const string cProjectName = "DrataTec.Controls.ChooseBox";
        private const string cClassName = "ChooseBoxDesigner";

        public ChooseBoxDesigner()
        {
        }

        protected override void PreFilterProperties(IDictionary properties)
        {
            try
            {
                base.PreFilterProperties(properties);

                var oChooseBox = Control as ChooseBox;
                if (oChooseBox != null)
                {
                    if (oChooseBox.AutoSize != (bool)ShadowProperties["AutoSize"]) oChooseBox.AutoSize = (bool)ShadowProperties["AutoSize"];

                    if (oChooseBox.Visible != (bool)ShadowProperties["Visible"]) oChooseBox.Visible = (bool)ShadowProperties["Visible"];

                    if (oChooseBox.TabStop != (bool)ShadowProperties["TabStop"]) oChooseBox.TabStop = (bool)ShadowProperties["TabStop"];
                }
            }
            catch (Exception err)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, (ErrorF.GetCalledMethod(cClassName, 1)), err, "DEMO-PC");
            }
        }
    }
}
