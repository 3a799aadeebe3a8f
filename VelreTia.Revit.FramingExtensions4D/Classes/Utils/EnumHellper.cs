/*
 * Gets a readable label for an enum value from its Description attribute, falling back to the
 * value's own name.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace VelreTia.Revit.FramingExtensions4D.Classes.Utils
{
    public static class EnumHellper
    {
        /// <summary>
        /// The value's Description attribute, else its name.
        /// </summary>
        public static string GetDescription(Enum value)
        {
            // GetField returns null when ToString gives no single member name, as with an
            // undefined number or a combination of flags, so the plain ToString text is used then.
            var description = value.GetType().GetField(value.ToString())?.GetCustomAttribute<DescriptionAttribute>();
            return description?.Description ?? value.ToString();
        }
    }
}
