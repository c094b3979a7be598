using System;
using System.Collections;
using System.ComponentModel;
using DrataTec.Constants;
using DrataTec.Function;

namespace DrataTec.Designer
{
    /// <summary>
    /// The designer of the panels built on IPanel. Public, as the designers of the setup program's
    /// public panels derive from it.
    /// </summary>
    internal class IPanelDesigner : System.Windows.Forms.Design.ScrollableControlDesigner
    {
        private const string cProjectName = "DrataTec.Designer";
        private const string cClassName = "IPanelDesigner";

        public IPanelDesigner()
        {
        }

        /// <summary>
        /// Replaces the named entry of the property grid by a copy that is read-only or writable
        /// as asked. A name that is not in the list is passed over.
        /// </summary>
        protected void SetPropertyReadOnly(ref IDictionary properties, string strProperty, bool bReadOnly)
        {
            try
            {
                if (properties[strProperty] is PropertyDescriptor descriptor)
                    properties[strProperty] = TypeDescriptor.CreateProperty(descriptor.ComponentType, descriptor, new ReadOnlyAttribute(bReadOnly));
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }
        }
    }
}
