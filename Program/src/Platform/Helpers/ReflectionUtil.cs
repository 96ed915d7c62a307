using System;
using System.Globalization;
using System.Reflection;

namespace Platform.Helpers {
    /// <summary>
    /// Reads the elements of an array-like object that a script host hands over (a JavaScript array
    /// through IDispatch): its element count property, then the elements "0" .. count - 1.
    /// </summary>
    public static class ReflectionUtil {
        public static Object[] GetMemberValues(Object o, String numElementPropertyName) {
            Type type = o.GetType();
            int count = Convert.ToInt32(type.InvokeMember(numElementPropertyName, BindingFlags.GetProperty, null, o, null), CultureInfo.InvariantCulture);
            Object[] values = new Object[count];
            for (int idx = 0; idx < count; ++idx) {
                values[idx] = type.InvokeMember(idx.ToString(CultureInfo.InvariantCulture), BindingFlags.GetProperty, null, o, null);
            }
            return values;
        }
    }
}
