// Stand-in for Unity's serialization rules, used by Instantiate and scene loading (engine not available here).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace UnityEngine
{
    internal static class Serialization
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<Type, FieldInfo[]> copyFields = new Dictionary<Type, FieldInfo[]>();
        static readonly Dictionary<Type, FieldInfo[]> serializedFields = new Dictionary<Type, FieldInfo[]>();

        internal static bool IsEngineType(Type t)
        {
            return t.Assembly == typeof(Object).Assembly;
        }

        internal static bool IsList(Type t)
        {
            return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
        }

        internal static bool IsSerializableType(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string))
                return true;
            if (typeof(Object).IsAssignableFrom(t))
                return true;
            if (t.IsArray)
                return t.GetArrayRank() == 1 && !t.GetElementType().IsArray && !IsList(t.GetElementType()) && IsSerializableType(t.GetElementType());
            if (IsList(t))
            {
                Type e = t.GetGenericArguments()[0];
                return !e.IsArray && !IsList(e) && IsSerializableType(e);
            }
            if (t.IsInterface || t.IsAbstract || t.IsPointer || typeof(Delegate).IsAssignableFrom(t))
                return false;
            if (t.Namespace != null && t.Namespace.StartsWith("System"))
                return false;
            return t.IsSerializable || (t.IsValueType && IsEngineType(t));
        }

        static bool IsSerializedField(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsNotSerialized)
                return false;
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false))
                return false;
            return IsSerializableType(f.FieldType);
        }

        static IEnumerable<Type> Hierarchy(Type type)
        {
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                yield return t;
        }

        internal static FieldInfo[] SerializedFields(Type type)
        {
            FieldInfo[] fields;
            if (!serializedFields.TryGetValue(type, out fields))
            {
                List<FieldInfo> list = new List<FieldInfo>();
                foreach (Type t in Hierarchy(type))
                    if (!IsEngineType(t))
                        foreach (FieldInfo f in t.GetFields(Flags))
                            if (IsSerializedField(f))
                                list.Add(f);
                fields = list.ToArray();
                serializedFields[type] = fields;
            }
            return fields;
        }

        internal static FieldInfo[] CopyFields(Type type)
        {
            FieldInfo[] fields;
            if (!copyFields.TryGetValue(type, out fields))
            {
                List<FieldInfo> list = new List<FieldInfo>();
                foreach (Type t in Hierarchy(type))
                    foreach (FieldInfo f in t.GetFields(Flags))
                    {
                        if (IsEngineType(t) ? (f.IsNotSerialized || f.IsLiteral || f.IsInitOnly) : !IsSerializedField(f))
                            continue;
                        list.Add(f);
                    }
                fields = list.ToArray();
                copyFields[type] = fields;
            }
            return fields;
        }

        internal static void CopyInto(object source, object target, Dictionary<Object, Object> map, int depth)
        {
            foreach (FieldInfo f in CopyFields(source.GetType()))
                f.SetValue(target, Copy(f.GetValue(source), map, depth));
        }

        internal static object Copy(object value, Dictionary<Object, Object> map, int depth)
        {
            // A null field stays null here, while Unity fills a null field of a serializable class
            // with a new instance.
            if (value == null)
                return null;
            Object obj = value as Object;
            if (obj != null)
            {
                Object mapped;
                return map.TryGetValue(obj, out mapped) ? mapped : obj;
            }
            Type t = value.GetType();
            // Structs are copied shallowly, so reference fields inside them stay shared; Unity
            // copies their serialized fields too.
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType)
                return value;
            if (t.IsArray)
            {
                Array source = (Array)value;
                Array copy = Array.CreateInstance(t.GetElementType(), source.Length);
                for (int i = 0; i < source.Length; i++)
                    copy.SetValue(Copy(source.GetValue(i), map, depth), i);
                return copy;
            }
            if (IsList(t))
            {
                IList source = (IList)value;
                IList copy = (IList)Activator.CreateInstance(t);
                foreach (object item in source)
                    copy.Add(Copy(item, map, depth));
                return copy;
            }
            if (value is IDictionary)
                return Activator.CreateInstance(t, value);
            // Past ten levels the reference is shared; Unity stops serializing at that depth.
            if (!IsSerializableType(t) || depth > 10)
                return value;
            object instance = New(t);
            CopyInto(value, instance, map, depth + 1);
            return instance;
        }

        internal static object New(Type t)
        {
            if (t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                return Activator.CreateInstance(t, true);
            return FormatterServices.GetUninitializedObject(t);
        }
    }
}
