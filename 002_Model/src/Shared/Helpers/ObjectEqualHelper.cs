/*
 * Decides whether two objects of the same runtime type agree on every readable, non-indexed public
 * property, skipping the properties named in the ignore list.
 */
using System;
using System.Linq;

namespace RENVITROPortusAndroidApp.Shared.Helpers
{
    public static class ObjectEqualHelper
    {
        /// <summary>
        /// Compares the public properties of two objects of the same type, leaving out the properties named in ignoredProperties.
        /// </summary>
        public static bool Equals(object a, object b, string[] ignoredProperties)
        {
            if (ReferenceEquals(a, b))
            {
                return true;
            }
            if (a == null || b == null || a.GetType() != b.GetType())
            {
                return false;
            }

            foreach (var property in a.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                // Names match case-sensitively, and a null list ignores nothing.
                if (ignoredProperties != null && ignoredProperties.Contains(property.Name))
                {
                    continue;
                }
                // Values are compared with object.Equals, so a nested object without its own
                // Equals override matches only when both sides hold the same instance.
                if (!object.Equals(property.GetValue(a), property.GetValue(b)))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
