using System;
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
			SetAttributeField(obj, strProperty, typeof(BrowsableAttribute), bBrowsable);
		}

		/// <summary>Makes the property strProperty of obj read-only in the property grid, or editable.</summary>
		public static void SetReadOnly(object obj, string strProperty, bool bReadOnly)
		{
			SetAttributeField(obj, strProperty, typeof(ReadOnlyAttribute), bReadOnly);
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

		// The attribute instance the descriptor holds is changed in place, as the property grid
		// reads it from there. Both attributes keep their state in their one bool field.
		private static void SetAttributeField(object obj, string strProperty, Type attributeType, bool value)
		{
			try
			{
				PropertyDescriptor descriptor = TypeDescriptor.GetProperties(obj)[strProperty];
				if (descriptor == null)
					return;
				Attribute attribute = descriptor.Attributes[attributeType];
				FieldInfo field = Array.Find(attributeType.GetFields(BindingFlags.NonPublic | BindingFlags.Instance), f => f.FieldType == typeof(bool));
				if (attribute != null && field != null)
					field.SetValue(attribute, value);
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
			}
		}
	}
}
