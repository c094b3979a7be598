using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace DrataTec.Model
{
    /// <summary>
    /// Items are ordered by one property's value using the default comparer for that property's
    /// type. In ascending order, nulls sort first.
    /// </summary>
    internal class PropertyDescriptorComparer<T> : IComparer<T>
    {
        #region Private Member

        private const string cProjectName = "DrataTec.Model";
        private const string cClassName = "PropertyDescriptorComparer";

        private const int ASCENDING = 1;
        private const int DESCENDING = -1;

        private readonly int m_sortDirection;
        private readonly PropertyDescriptor m_propertyDescriptor;
        private readonly IComparer m_comparer;

        #endregion

        public PropertyDescriptorComparer(PropertyDescriptor propertyDescriptor, ListSortDirection sortDirection)
        {
            try
            {
                m_propertyDescriptor = propertyDescriptor;
                m_comparer = getComparerFromDescriptor();
                // Any direction other than Ascending sorts descending.
                m_sortDirection = sortDirection == ListSortDirection.Ascending ? ASCENDING : DESCENDING;
            }
            catch (Exception ex)
            {
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-WORKSTATION");
            }
        }

        /// <summary>
        /// The type is known only at run time, so Comparer&lt;PropertyType&gt;.Default is fetched
        /// by reflection. For example, an int property gives Comparer&lt;int&gt;.Default. On
        /// failure this returns null, and every Compare then throws.
        /// </summary>
        private IComparer getComparerFromDescriptor()
        {
            IComparer objectComparer;
            Type compType;
            Type constructedType;
            try
            {
                compType = typeof(Comparer<>); // Comparer<> ist ein SystemType

                // Join to the comparer the type of the object it compares
                constructedType = compType.MakeGenericType(m_propertyDescriptor.PropertyType);

                // Create an instance of that comparer
                objectComparer = (IComparer)constructedType.InvokeMember("Default", BindingFlags.Public | BindingFlags.Static | BindingFlags.GetProperty, null, null, null);

                // Return the instance
                return objectComparer;
            }
            catch (Exception ex)
            {
                Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-WORKSTATION");
            }

            return null;
        }


        public int Compare(T x, T y)
        {
            object xValue;
            object yValue;

            try
            {
                xValue = m_propertyDescriptor.GetValue(x);
                yValue = m_propertyDescriptor.GetValue(y);

                // Descending flips the sign, so -3 becomes 3. An int.MinValue result overflows
                // here and throws.
                return checked(m_sortDirection * m_comparer.Compare(xValue, yValue));
            }
            catch (Exception ex)
            {
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-WORKSTATION");
                throw;
            }
        }

    }
}
