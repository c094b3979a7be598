/*
 * Syncs a ProjectList control with its designer's shadowed values and hides some of its properties
 * at design time. AutoSize, Visible and TabStop are copied from ShadowProperties onto the control,
 * then four entries are removed from the property list, and any exception is shown as a message
 * box by ErrorF instead of being thrown.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
using System.Collections;
using System.Windows.Forms;
using DrataTec.Function;
using DrataTec.Constants;

namespace DrataTec.Controls.ProjectList
{
    internal class ProjectListDesigner : DrataTec.Designer.IPanelDesigner
    {
        private const string cProjectName = "DrataTec.Controls.ProjectList";
        private const string cClassName = "ProjectListDesigner";
        private const string cTitle = "Example-EVRATIX";

        public ProjectListDesigner():base()
        {

        }

        protected override void PreFilterProperties(System.Collections.IDictionary properties)
        {
            try
            {
                base.PreFilterProperties(properties);
                // For any control that is not a ProjectList this is null, and nothing is synced or
                // removed.
                DrataTec.Controls.ProjectList.ProjectList objControl = this.Control as ProjectList;
                if (objControl != null)
                {
                    // Each property is assigned only when it differs, so equal values trigger no
                    // property set.
                    if (objControl.AutoSize != (bool)ShadowProperties["AutoSize"])
                        objControl.AutoSize = (bool)ShadowProperties["AutoSize"];

                    if (objControl.Visible != (bool)ShadowProperties["Visible"])
                        objControl.Visible = (bool)ShadowProperties["Visible"];

                    if (objControl.TabStop != (bool)ShadowProperties["TabStop"])
                        objControl.TabStop = (bool)ShadowProperties["TabStop"];

                    properties.Remove("AutoSize");
                    properties.Remove("DisableColor");
                    properties.Remove("Enabled");
                    properties.Remove("UseParentBackColor");
                }
            }
            catch (Exception ex)
            {
                // Sets, then clears, the Visual Basic runtime's project error around the report.
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);

                ProjectData.ClearProjectError();
            }
        }
    }
}
