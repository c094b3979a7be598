/*
 * Filters the ComponentList's design-time property list. The base designer fills the dictionary
 * first. The live control's AutoSize, Visible and TabStop are then brought in line with the
 * shadowed values, and nine entries are removed from the property grid. Any exception is reported
 * through ErrorF as a message box rather than thrown into the designer.
 */
using System;
using System.Collections;
using System.Windows.Forms.Design;
using DrataTec.Constants;
using DrataTec.Function;
using Microsoft.VisualBasic.CompilerServices;

namespace IxlaVia.Controls.ComponentList
{
    internal class ComponentListDesigner : DrataTec.Designer.IPanelDesigner
    {
        private const string cProjectName = "IxlaVia.Controls.ComponentList";

        private const string cClassName = "ComponentListDesigner";

        private const string cTitle = "Contoso-EVRATIX";

        public ComponentListDesigner()
        {
        }

        protected override void PreFilterProperties(IDictionary properties)
        {
            try
            {
                // Runs first so the dictionary already holds the base entries that the following
                // lines change or remove.
                base.PreFilterProperties(properties);
                // The cast throws for a control that is not a ComponentList, and the catch reports
                // it. A null Control skips all filtering.
                ComponentList control = (ComponentList)base.Control;
                if (control != null)
                {
                    SetPropertyReadOnly(ref properties, "BackColor", false);
                    bool autoSize = control.AutoSize;
                    // The shadowed value wins over the live one: with shadow false and live true,
                    // AutoSize becomes false.
                    if (!(autoSize == (bool) base.ShadowProperties["AutoSize"]))
                    {
                        control.AutoSize = (bool) base.ShadowProperties["AutoSize"];
                    }
                    bool visible = control.Visible;
                    if (!(visible == (bool) base.ShadowProperties["Visible"]))
                    {
                        control.Visible = (bool) base.ShadowProperties["Visible"];
                    }
                    bool tabStop = control.TabStop;
                    if (!(tabStop == (bool) base.ShadowProperties["TabStop"]))
                    {
                        control.TabStop = (bool) base.ShadowProperties["TabStop"];
                    }
                    // IDictionary.Remove leaves the dictionary unchanged for an absent key, so
                    // these calls never fail on missing entries.
                    properties.Remove("AutoScroll");
                    properties.Remove("AutoScrollMargin");
                    properties.Remove("AutoScrollMinSize");
                    properties.Remove("MouseClickEnabled");
                    properties.Remove("DisableSizeInvalidate");
                    properties.Remove("DisableColor");
                    properties.Remove("AutoSize");
                    properties.Remove("UseParentBackColor");
                    properties.Remove("Enabled");
                }
            }
            catch (Exception ex)
            {
                Exception exception;
                // The exception is held in the Visual Basic runtime error state only while it is
                // reported, and cleared afterwards.
                ProjectData.SetProjectError(exception = ex);
                ErrorF.Show(MessageTyp.MessageBox, "IxlaVia.Controls.ComponentList", "ComponentListDesigner", ErrorF.GetCalledMethod("ComponentListDesigner", 1), exception, "Contoso-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }
    }
}
