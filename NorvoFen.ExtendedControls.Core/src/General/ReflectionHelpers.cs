/*
 * Reflection helpers that read and write fields and properties, and call methods, by name,
 * including private members. The GetAll methods walk from a type up through every base type and
 * take each level's DeclaredOnly members. This reaches inherited private members and lists the
 * most derived level first. The by-name helpers match names ignoring case and use the first hit.
 * They return default or do nothing when the target is null or no member matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace NorvoFen.ExtendedControls.Core.General
{
    public static class ReflectionHelpers
    {
        public static IEnumerable<FieldInfo> GetAllFields(Type t)
        {
            if (t == null)
            {
                return Enumerable.Empty<FieldInfo>();
            }
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly | BindingFlags.NonPublic | BindingFlags.Static;
            // Static fields are included with instance fields. The recursion ends when BaseType
            // returns null above object.
            return t.GetFields(flags).Concat(GetAllFields(t.BaseType));
        }

        public static IEnumerable<FieldInfo> GetAllStaticFields(Type t)
        {
            if (t == null)
            {
                return Enumerable.Empty<FieldInfo>();
            }
            // This uses the same walk but leaves out Instance, so GetStaticField can read the
            // result with a null target.
            const BindingFlags staticOnlyFlags = BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.NonPublic | BindingFlags.Static;
            return t.GetFields(staticOnlyFlags).Concat(GetAllStaticFields(t.BaseType));
        }

        public static IEnumerable<PropertyInfo> GetAllProperties(Type t)
        {
            if (t == null)
            {
                return Enumerable.Empty<PropertyInfo>();
            }
            const BindingFlags flags = BindingFlags.Public
                                       | BindingFlags.Instance
                                       | BindingFlags.DeclaredOnly
                                       | BindingFlags.NonPublic
                                       | BindingFlags.Static
                                       | BindingFlags.GetProperty;
            return t.GetProperties(flags).Concat(GetAllProperties(t.BaseType));
        }

        public static IEnumerable<MethodInfo> GetAllMethods(Type t)
        {
            if (t == null)
            {
                return Enumerable.Empty<MethodInfo>();
            }
            const BindingFlags flags = BindingFlags.Public
                                       | BindingFlags.Instance
                                       | BindingFlags.DeclaredOnly
                                       | BindingFlags.NonPublic
                                       | BindingFlags.Static
                                       | BindingFlags.InvokeMethod;
            return t.GetMethods(flags).Concat(GetAllMethods(t.BaseType));
        }

        /// <summary>
        /// Unlike the other helpers, this uses Type.GetProperty, which sees only public properties
        /// and matches case-sensitively.
        /// </summary>
        public static bool HasProperty(this object obj, string propertyName)
        {
            return obj.GetType().GetProperty(propertyName) != null;
        }

        public static T GetProperty<T>(this object o, string propertyName)
        {
            if (o == null)
            {
                return default(T);
            }

            var propertyInfo = GetAllProperties(o.GetType())
                .FirstOrDefault(f => string.Equals(f.Name, propertyName, StringComparison.InvariantCultureIgnoreCase));
            // The (T) cast throws when the value is not a T. For a value-type T, the boxed value
            // must be exactly that type.
            return propertyInfo == null ? default(T) : (T)propertyInfo.GetValue(o, new object[] { });
        }

        public static void SetProperty(this object o, string propertyName, object value)
        {
            if (o == null)
            {
                return;
            }

            var propertyInfo = GetAllProperties(o.GetType())
                .FirstOrDefault(f => string.Equals(f.Name, propertyName, StringComparison.InvariantCultureIgnoreCase));
            // A derived property is found before a base property with the same name, because
            // derived levels are listed first.
            propertyInfo?.SetValue(o, value);
        }

        public static T GetField<T>(this object o, string fieldName)
        {
            if (o == null)
            {
                return default(T);
            }

            var fieldInfo = GetAllFields(o.GetType()).FirstOrDefault(f => string.Equals(f.Name, fieldName, StringComparison.InvariantCultureIgnoreCase));
            return fieldInfo == null ? default(T) : (T)fieldInfo.GetValue(o);
        }

        public static T GetStaticField<T>(this Type fromType, string fieldName)
        {
            if (fromType == null)
            {
                return default(T);
            }

            var fieldInfo = GetAllStaticFields(fromType).FirstOrDefault(f => string.Equals(f.Name, fieldName, StringComparison.InvariantCultureIgnoreCase));
            // The target is null because only static fields are in the list.
            return fieldInfo == null ? default(T) : (T)fieldInfo.GetValue(null);
        }

        public static void SetField<T>(this object o, string fieldName, T value)
        {
            if (o == null)
            {
                return;
            }

            var fieldInfo = GetAllFields(o.GetType()).FirstOrDefault(f => string.Equals(f.Name, fieldName, StringComparison.InvariantCultureIgnoreCase));
            // The value is passed to SetValue unchanged, so it must fit the field's type.
            fieldInfo?.SetValue(o, value);
        }

        public static T CallMethod<T>(this object o, string methodName, params object[] parameters)
        {
            if (o == null)
            {
                return default(T);
            }

            // Overloads are not told apart. The first method with the name wins whatever its
            // parameter count, so parameters must fit that method.
            var methodInfo = GetAllMethods(o.GetType()).FirstOrDefault(f => string.Equals(f.Name, methodName, StringComparison.InvariantCultureIgnoreCase));
            return methodInfo == null ? default(T) : (T)methodInfo.Invoke(o, parameters);
        }

        public static void CallMethod(this object o, string methodName, params object[] parameters)
        {
            if (o == null)
            {
                return;
            }

            var methodInfo = GetAllMethods(o.GetType()).FirstOrDefault(f => string.Equals(f.Name, methodName, StringComparison.InvariantCultureIgnoreCase));
            // The return value is discarded, so this overload suits void methods.
            methodInfo?.Invoke(o, parameters);
        }
    }
}
