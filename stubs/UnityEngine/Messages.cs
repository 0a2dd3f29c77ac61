// Stand-in for Unity's by-name message dispatch (engine not available here).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Messages
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<Type, Dictionary<string, MethodInfo[]>> cache = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();

        static MethodInfo[] Find(Type type, string name)
        {
            Dictionary<string, MethodInfo[]> byName;
            if (!cache.TryGetValue(type, out byName))
            {
                byName = new Dictionary<string, MethodInfo[]>();
                cache[type] = byName;
            }
            MethodInfo[] found;
            if (!byName.TryGetValue(name, out found))
            {
                List<MethodInfo> list = new List<MethodInfo>();
                HashSet<string> seen = new HashSet<string>();
                for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject); t = t.BaseType)
                    foreach (MethodInfo m in t.GetMethods(Flags))
                    {
                        if (m.Name != name || m.IsGenericMethodDefinition || m.GetParameters().Length > 1)
                            continue;
                        string signature = m.GetParameters().Length == 0 ? "" : m.GetParameters()[0].ParameterType.FullName;
                        if (seen.Add(signature))
                            list.Add(m);
                    }
                found = list.ToArray();
                byName[name] = found;
            }
            return found;
        }

        static MethodInfo FindParameterless(Type type, string name)
        {
            foreach (MethodInfo m in Find(type, name))
                if (m.GetParameters().Length == 0)
                    return m;
            return null;
        }

        internal static bool HasLifecycle(MonoBehaviour mb, string name)
        {
            return FindParameterless(mb.GetType(), name) != null;
        }

        internal static void CallLifecycle(MonoBehaviour mb, string name)
        {
            MethodInfo m = FindParameterless(mb.GetType(), name);
            if (m != null)
                Invoke(mb, m, null);
        }

        internal static void CallAssetLifecycle(ScriptableObject so, string name)
        {
            MethodInfo m = FindParameterless(so.GetType(), name);
            if (m == null)
                return;
            try
            {
                m.Invoke(so, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
        }

        static void Invoke(MonoBehaviour mb, MethodInfo m, object[] args)
        {
            object result;
            try
            {
                result = m.Invoke(mb, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return;
            }
            IEnumerator routine = result as IEnumerator;
            if (routine != null && mb.isActiveAndEnabled)
                Coroutines.Start(mb, routine);
        }

        static MethodInfo Select(Type type, string name, object value)
        {
            MethodInfo parameterless = null;
            MethodInfo withNull = null;
            foreach (MethodInfo m in Find(type, name))
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 0)
                    parameterless = parameterless ?? m;
                else if (value != null && ps[0].ParameterType.IsInstanceOfType(value))
                    return m;
                else if (value == null && !ps[0].ParameterType.IsValueType)
                    withNull = withNull ?? m;
            }
            return parameterless ?? withNull;
        }

        internal static bool Send(GameObject go, string name, object value)
        {
            if (!go.activeInHierarchy)
                return false;
            bool received = false;
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.removed)
                    continue;
                MethodInfo m = Select(mb.GetType(), name, value);
                if (m == null)
                    continue;
                received = true;
                Invoke(mb, m, m.GetParameters().Length == 0 ? null : new[] { value });
            }
            return received;
        }

        internal static bool Broadcast(GameObject go, string name, object value)
        {
            if (!go.activeInHierarchy)
                return false;
            bool received = Send(go, name, value);
            foreach (Transform child in go.transformComponent.children.ToArray())
                if (Broadcast(child.gameObject, name, value))
                    received = true;
            return received;
        }
    }
}
