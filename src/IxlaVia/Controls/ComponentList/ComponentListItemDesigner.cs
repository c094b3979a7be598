/*
 * Filters the ComponentListItem's design-time properties in the same way as the list designer.
 * After the base designer fills the dictionary, the live AutoSize, Visible and TabStop are made to
 * match their shadowed values. Five entries are then dropped from the grid. Unlike the list
 * designer, BackColor, Enabled and the AutoScroll entries stay visible, and BackColor is not
 * changed.
 */
using System;
using System.Collections;
using System.Windows.Forms.Design;
using DrataTec.Constants;
using DrataTec.Function;
using Microsoft.VisualBasic.CompilerServices;

namespace IxlaVia.Controls.ComponentList
{
    internal class ComponentListItemDesigner : DrataTec.Designer.ControlDesigner
    {
        private const string cProjectName = "IxlaVia.Controls.ComponentList";

        private const string cClassName = "ComponentListItemDesigner";

        private const string cTitle = "Contoso-EVRATIX";

        public ComponentListItemDesigner()
        {
        }

        protected override void PreFilterProperties(IDictionary properties)
        {
            try
            {
                base.PreFilterProperties(properties);
                // An item of another type makes the cast throw into the catch, while a null
                // Control leaves the dictionary as the base produced it.
                ComponentListItem component = (ComponentListItem)base.Control;
                if (component != null)
                {
                    bool autoSize = component.AutoSize;
                    // Writes only when the values differ: with shadow true and live false,
                    // AutoSize becomes true, and equal values leave the control untouched.
                    if (!(autoSize == (bool) base.ShadowProperties["AutoSize"]))
                    {
                        component.AutoSize = (bool) base.ShadowProperties["AutoSize"];
                    }
                    bool visible = component.Visible;
                    if (!(visible == (bool) base.ShadowProperties["Visible"]))
                    {
                        component.Visible = (bool) base.ShadowProperties["Visible"];
                    }
                    bool tabStop = component.TabStop;
                    if (!(tabStop == (bool) base.ShadowProperties["TabStop"]))
                    {
                        component.TabStop = (bool) base.ShadowProperties["TabStop"];
                    }
                    // The AutoSize entry is removed from the grid, but the control still holds the
                    // shadowed value set above.
                    properties.Remove("AutoSize");
                    properties.Remove("DisableSizeInvalidate");
                    properties.Remove("MouseClickEnabled");
                    properties.Remove("UseParentBackColor");
                    properties.Remove("DisableColor");
                }
            }
            catch (Exception ex)
            {
                Exception exception;
                // Errors are shown in a message box under this class's name, so the designer keeps
                // running.
                ProjectData.SetProjectError(exception = ex);
                ErrorF.Show(MessageTyp.MessageBox, "IxlaVia.Controls.ComponentList", "ComponentListItemDesigner", ErrorF.GetCalledMethod("ComponentListItemDesigner", 1), exception, "Contoso-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }
    }
}
