using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using DrataTec.Constants;

namespace DrataTec.Function
{
	/// <summary>
	/// Changes how the designer's property grid shows a property of a control, and reads a
	/// property by its name.
	/// </summary>
	internal static class DesignTime
	{
		const string cProjectName = "DrataTec.Function";
		const string cClassName = "DesignTime";
		const string cTitle = "MELNOLIO-EVRATIX";

		/// <summary>Shows or hides the property strProperty of obj in the property grid.</summary>
		public static void SetBrowsable(object obj, string strProperty, bool bBrowsable)
		{
			SetAttribute(obj, strProperty, new BrowsableAttribute(bBrowsable));
		}

		/// <summary>Makes the property strProperty of obj read-only in the property grid, or editable.</summary>
		public static void SetReadOnly(object obj, string strProperty, bool bReadOnly)
		{
			SetAttribute(obj, strProperty, new ReadOnlyAttribute(bReadOnly));
		}

		/// <summary>The value of the property strProperty of obj; null when it has none.</summary>
		public static object GetPropertyValue(object obj, string strProperty)
		{
			try
			{
				PropertyDescriptor descriptor = TypeDescriptor.GetProperties(obj)[strProperty];
				return descriptor == null ? null : descriptor.GetValue(obj);
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
			}
			return null;
		}

		// The descriptor gets a new attribute of its own: the instances it holds may be shared
		// (BrowsableAttribute.Yes stands for every property without the attribute).
		private static void SetAttribute(object obj, string strProperty, Attribute attribute)
		{
			try
			{
				PropertyDescriptor descriptor = TypeDescriptor.GetProperties(obj)[strProperty];
				if (descriptor == null)
					return;
				var attributes = new List<Attribute>();
				foreach (Attribute item in descriptor.Attributes)
				{
					if (item.GetType() != attribute.GetType())
						attributes.Add(item);
				}
				attributes.Add(attribute);
				PropertyInfo attributeArray = typeof(MemberDescriptor).GetProperty("AttributeArray", BindingFlags.NonPublic | BindingFlags.Instance);
				attributeArray.SetValue(descriptor, attributes.ToArray(), null);
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
			}
		}
	}
}
