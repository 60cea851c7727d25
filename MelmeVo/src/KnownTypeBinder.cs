using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace MelmeVo
{
    /// <summary>
    /// Lets a BinaryFormatter build only the types of this library and of the given assemblies,
    /// with the plain values, drawing structures (colours, sizes), arrays and generic lists and dictionaries that hold them.
    /// Any other type in a file stops the read with a SerializationException.
    /// </summary>
    public class KnownTypeBinder : SerializationBinder
    {
        private static readonly string[] KnownGenerics = {
            "System.Collections.Generic.List`1", "System.Collections.Generic.Dictionary`2",
            "System.Collections.Generic.KeyValuePair`2", "System.Collections.Generic.GenericEqualityComparer`1",
            "System.Collections.Generic.EnumEqualityComparer`1", "System.Collections.Generic.ObjectEqualityComparer`1" };

        private readonly Assembly[] _Assemblies;

        public KnownTypeBinder(params Assembly[] assemblies)
        {
            _Assemblies = assemblies;
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !IsKnown(type))
            {
                throw new SerializationException("Unexpected type in file: " + typeName);
            }
            return type;
        }

        private bool IsKnown(Type type)
        {
            if (type.IsArray)
            {
                return IsKnown(type.GetElementType());
            }
            if (type.IsGenericType)
            {
                if (Array.IndexOf(KnownGenerics, type.GetGenericTypeDefinition().FullName) < 0)
                {
                    return false;
                }
                foreach (Type arg in type.GetGenericArguments())
                {
                    if (!IsKnown(arg))
                    {
                        return false;
                    }
                }
                return true;
            }
            if (type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime)
                || type == typeof(TimeSpan) || (type.IsValueType && type.Assembly == typeof(System.Drawing.Color).Assembly))
            {
                return true;
            }
            return type.Assembly == typeof(KnownTypeBinder).Assembly || Array.IndexOf(_Assemblies, type.Assembly) >= 0;
        }
    }
}
