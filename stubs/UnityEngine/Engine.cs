// Stand-in for Unity's native object registry and player loop (engine not available here).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static readonly List<GameObject> gameObjects = new List<GameObject>();
        internal static readonly List<Transform> roots = new List<Transform>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
        static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly List<KeyValuePair<float, Object>> delayedDestroy = new List<KeyValuePair<float, Object>>();

        internal static int IndexOfRef<T>(List<T> list, T item) where T : class
        {
            for (int i = 0; i < list.Count; i++)
                if (ReferenceEquals(list[i], item))
                    return i;
            return -1;
        }

        internal static void RemoveRef<T>(List<T> list, T item) where T : class
        {
            int i = IndexOfRef(list, item);
            if (i >= 0)
                list.RemoveAt(i);
        }

        internal static void Register(GameObject go)
        {
            gameObjects.Add(go);
        }

        internal static void AddTransform(GameObject go, Type type)
        {
            Transform t = (Transform)Activator.CreateInstance(type, true);
            t.owner = go;
            go.transformComponent = t;
            go.components.Insert(0, t);
            roots.Add(t);
        }

        static void ReplaceWithRectTransform(GameObject go)
        {
            Transform old = go.transformComponent;
            RectTransform rt = new RectTransform();
            rt.owner = go;
            rt.localPositionField = old.localPositionField;
            rt.anchoredPositionField = new Vector2(old.localPositionField.x, old.localPositionField.y);
            rt.localRotationField = old.localRotationField;
            rt.localScaleField = old.localScaleField;
            rt.parentTransform = old.parentTransform;
            List<Transform> siblings = old.parentTransform != null ? old.parentTransform.children : roots;
            siblings[IndexOfRef(siblings, old)] = rt;
            foreach (Transform child in old.children)
            {
                child.parentTransform = rt;
                rt.children.Add(child);
            }
            old.children.Clear();
            go.components[IndexOfRef(go.components, old)] = rt;
            go.transformComponent = rt;
            old.removed = true;
        }

        internal static Component AddComponent(GameObject go, Type type, bool wake)
        {
            if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
            {
                Debug.LogError("AddComponent: '" + type + "' is not a component type that can be added");
                return null;
            }
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type == typeof(RectTransform) && !(go.transformComponent is RectTransform))
                    ReplaceWithRectTransform(go);
                return go.transformComponent;
            }
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                Type required = req.m_Type0;
                if (required == null || required.IsAbstract)
                    continue;
                if (required == typeof(RectTransform) && !(go.transformComponent is RectTransform))
                    ReplaceWithRectTransform(go);
                else if (go.GetComponent(required) == null)
                    AddComponent(go, required, wake);
            }
            Component c = (Component)Activator.CreateInstance(type, true);
            c.owner = go;
            go.components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                behaviours.Add(mb);
                if (wake && go.activeInHierarchy)
                    Activate(mb);
            }
            return c;
        }

        internal static void Activate(MonoBehaviour mb)
        {
            if (!mb.awoken)
            {
                mb.awoken = true;
                Messages.CallLifecycle(mb, "Awake");
            }
            if (mb.enabledField && !mb.removed && mb.owner.activeInHierarchy)
                Enable(mb);
        }

        internal static void Enable(MonoBehaviour mb)
        {
            if (mb.enableCalled)
                return;
            mb.enableCalled = true;
            if (!mb.started && !mb.startQueued)
            {
                mb.startQueued = true;
                pendingStart.Add(mb);
            }
            Messages.CallLifecycle(mb, "OnEnable");
        }

        internal static void Disable(MonoBehaviour mb)
        {
            if (!mb.enableCalled)
                return;
            mb.enableCalled = false;
            Messages.CallLifecycle(mb, "OnDisable");
        }

        internal static void RefreshActivation(GameObject go, bool wasActive)
        {
            bool now = go.activeInHierarchy;
            if (now == wasActive)
                return;
            List<GameObject> changed = new List<GameObject> { go };
            foreach (Transform child in go.transformComponent.children)
                CollectActiveSelf(child.gameObject, changed);
            foreach (GameObject g in changed)
            {
                foreach (Component c in g.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb == null || mb.removed || g.activeInHierarchy != now)
                        continue;
                    if (now)
                        Activate(mb);
                    else
                    {
                        Disable(mb);
                        Coroutines.StopAll(mb);
                    }
                }
            }
        }

        static void CollectActiveSelf(GameObject go, List<GameObject> result)
        {
            if (!go.activeSelfField)
                return;
            result.Add(go);
            foreach (Transform child in go.transformComponent.children)
                CollectActiveSelf(child.gameObject, result);
        }

        internal static void Detach(Transform t)
        {
            if (t.parentTransform != null)
                RemoveRef(t.parentTransform.children, t);
            else
                RemoveRef(roots, t);
            t.parentTransform = null;
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            if (delay > 0f)
                delayedDestroy.Add(new KeyValuePair<float, Object>(Time.time + delay, obj));
            else if (!obj.destroyPending)
            {
                obj.destroyPending = true;
                pendingDestroy.Add(obj);
            }
        }

        internal static void ProcessDestroys()
        {
            for (int i = 0; i < delayedDestroy.Count; i++)
                if (delayedDestroy[i].Key <= Time.time)
                {
                    ScheduleDestroy(delayedDestroy[i].Value, 0f);
                    delayedDestroy.RemoveAt(i--);
                }
            while (pendingDestroy.Count > 0)
            {
                Object[] batch = pendingDestroy.ToArray();
                pendingDestroy.Clear();
                foreach (Object o in batch)
                    if (!o.removed)
                        DestroyNow(o);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go != null)
            {
                DestroyGameObject(go);
                return;
            }
            Component c = obj as Component;
            if (c != null)
            {
                if (c is Transform)
                {
                    Debug.LogError("Destroying the transform component is not allowed.");
                    return;
                }
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null)
                {
                    Disable(mb);
                    Coroutines.StopAll(mb);
                    if (mb.awoken)
                        Messages.CallLifecycle(mb, "OnDestroy");
                    RemoveRef(behaviours, mb);
                }
                RemoveRef(c.owner.components, c);
                c.removed = true;
                return;
            }
            obj.removed = true;
        }

        static void DestroyGameObject(GameObject go)
        {
            List<GameObject> tree = new List<GameObject>();
            CollectTree(go, tree);
            foreach (GameObject g in tree)
                foreach (Component c in g.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb == null)
                        continue;
                    Disable(mb);
                    Coroutines.StopAll(mb);
                }
            foreach (GameObject g in tree)
                foreach (Component c in g.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && mb.awoken && !mb.removed)
                        Messages.CallLifecycle(mb, "OnDestroy");
                }
            Detach(go.transformComponent);
            foreach (GameObject g in tree)
            {
                foreach (Component c in g.components)
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null)
                        RemoveRef(behaviours, mb);
                    c.removed = true;
                }
                RemoveRef(gameObjects, g);
                g.removed = true;
            }
        }

        internal static void CollectTree(GameObject go, List<GameObject> result)
        {
            result.Add(go);
            foreach (Transform child in go.transformComponent.children)
                CollectTree(child.gameObject, result);
        }

        internal static IEnumerable<GameObject> ActiveGameObjects()
        {
            foreach (GameObject go in gameObjects.ToArray())
                if (!go.removed && go.activeInHierarchy)
                    yield return go;
        }

        internal static IEnumerable<Object> FindActive(Type type)
        {
            if (typeof(Component).IsAssignableFrom(type))
            {
                foreach (GameObject go in ActiveGameObjects())
                    foreach (Component c in go.components)
                        if (!c.removed && type.IsInstanceOfType(c))
                            yield return c;
            }
            else if (type == typeof(GameObject))
                foreach (GameObject go in ActiveGameObjects())
                    yield return go;
        }

        internal static GameObject FindGameObject(string name)
        {
            if (name.Contains("/"))
            {
                bool rooted = name.StartsWith("/");
                string path = rooted ? name.Substring(1) : name;
                int slash = path.IndexOf('/');
                string first = slash < 0 ? path : path.Substring(0, slash);
                string rest = slash < 0 ? null : path.Substring(slash + 1);
                foreach (GameObject go in ActiveGameObjects())
                {
                    if (go.name != first || (rooted && go.transformComponent.parentTransform != null))
                        continue;
                    Transform found = rest == null ? go.transformComponent : go.transformComponent.Find(rest);
                    if (found != null && found.gameObject.activeInHierarchy)
                        return found.gameObject;
                }
                return null;
            }
            foreach (GameObject go in ActiveGameObjects())
                if (go.name == name)
                    return go;
            return null;
        }

        internal static void RunPendingStarts()
        {
            for (int pass = 0; pass < 16 && pendingStart.Count > 0; pass++)
            {
                MonoBehaviour[] batch = pendingStart.ToArray();
                pendingStart.Clear();
                foreach (MonoBehaviour mb in batch)
                {
                    mb.startQueued = false;
                    if (mb.removed || mb.started || !mb.isActiveAndEnabled)
                        continue;
                    mb.started = true;
                    Messages.CallLifecycle(mb, "Start");
                }
            }
        }

        internal static void RunUpdate(string method)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (!mb.removed && mb.started && mb.isActiveAndEnabled && Messages.HasLifecycle(mb, method))
                    Messages.CallLifecycle(mb, method);
        }

        internal static void DestroyAll()
        {
            foreach (Transform root in roots.ToArray())
                if (!root.removed)
                    DestroyNow(root.gameObject);
            foreach (GameObject go in gameObjects.ToArray())
                if (!go.removed)
                    DestroyNow(go);
            gameObjects.Clear();
            roots.Clear();
            behaviours.Clear();
            pendingStart.Clear();
            pendingDestroy.Clear();
            delayedDestroy.Clear();
        }
    }
}
