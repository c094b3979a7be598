/*
 * Filters SettingBox design-time properties: when the property list is built, it pushes the
 * designer's shadowed AutoSize and Visible values onto the control and removes AutoSize,
 * RoundedCorners and RoundedCornersSides from the list.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Designer;
using DrataTec.Function;
using DrataTec.Constants;

namespace DrataTec.Controls.SettingBox
{
    class SettingBoxDesigner : ControlDesigner
    {
        private const string cProjectName = "DrataTec.Controls.SettingBox";
        private const string cClassName = "SettingBoxDesigner";

        public SettingBoxDesigner()
        {
        }

        protected override void PreFilterProperties(System.Collections.IDictionary properties)
        {
            try
            {
                base.PreFilterProperties(properties);
                // If the designed control is not a SettingBox, the cast yields null and the
                // properties pass through unfiltered.
                SettingBox NewControl = Control as SettingBox;
                if (NewControl is object)
                {
                    // The control is written only when its current value differs from the shadow
                    // value, so an unchanged value causes no assignment.
                    if (NewControl.AutoSize != (bool)ShadowProperties["AutoSize"])
                        NewControl.AutoSize = (bool)ShadowProperties["AutoSize"];

                    if (NewControl.Visible != (bool)ShadowProperties["Visible"])
                        NewControl.Visible = (bool)ShadowProperties["Visible"];

                    // Removing the keys takes these properties out of the dictionary the designer
                    // shows; for a key that is not present, IDictionary.Remove does nothing.
                    properties.Remove("AutoSize");
                    properties.Remove("RoundedCorners");
                    properties.Remove("RoundedCornersSides");
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Fabrikam-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }
    }
}
