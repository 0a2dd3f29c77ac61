// Stand-in for Unity's scene and prefab loading: fills serialized fields with placeholders (engine not available here).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    internal static class SceneLoader
    {
        const int MaxPrefabDepth = 3;
        const int MaxPlainDepth = 7;

        static string viewsLoadedFrom;
        static readonly Dictionary<string, List<Type>> fieldComponents = new Dictionary<string, List<Type>>();
        static readonly Dictionary<string, string> fieldObjects = new Dictionary<string, string>();
        static readonly Dictionary<string, List<KeyValuePair<string, List<Type>>>> bundlePaths = new Dictionary<string, List<KeyValuePair<string, List<Type>>>>();
        static readonly Dictionary<Type, List<KeyValuePair<string, List<Type>>>> childPaths = new Dictionary<Type, List<KeyValuePair<string, List<Type>>>>();
        static readonly Dictionary<string, Type> typesByName = new Dictionary<string, Type>();
        static List<GameObject> batch = new List<GameObject>();

        internal static GameObject[] Load((string name, Type[] components)[] objects)
        {
            LoadViews();
            batch = new List<GameObject>();
            List<GameObject> created = new List<GameObject>();
            foreach ((string name, Type[] components) entry in objects)
                created.Add(CreateUnder(entry.name, entry.components ?? Type.EmptyTypes));
            foreach (GameObject go in created)
                Prepare(go, 0, new List<Type>());
            GameObject[] loaded = batch.ToArray();
            batch = new List<GameObject>();
            foreach (GameObject go in loaded)
                go.loading = false;
            foreach (GameObject go in loaded)
            {
                Transform parent = go.transformComponent.parentTransform;
                if (!go.removed && (parent == null || !Array.Exists(loaded, g => ReferenceEquals(g, parent.gameObject))))
                    Engine.RefreshActivation(go, false);
            }
            return created.ToArray();
        }

        // The assets a bundle holds, as the views file lists them: each a prefab, inactive as an asset is, or a data
        // asset of the one ScriptableObject type listed for it.
        internal static List<Object> BundleAssets(string bundleName)
        {
            LoadViews();
            List<Object> assets = new List<Object>();
            List<GameObject> roots = new List<GameObject>();
            List<KeyValuePair<string, List<Type>>> paths;
            if (!bundlePaths.TryGetValue(bundleName, out paths))
                return assets;
            List<GameObject> nodes = new List<GameObject>();
            foreach (KeyValuePair<string, List<Type>> entry in paths)
            {
                if (entry.Value.Count == 1 && typeof(ScriptableObject).IsAssignableFrom(entry.Value[0]))
                {
                    ScriptableObject data = ScriptableObject.CreateInstance(entry.Value[0]);
                    data.name = entry.Key;
                    Fill(data, null, 1, new List<Type> { entry.Value[0] }, 0);
                    // "bundle NAME: asset.field = text" sets that text field of the data asset.
                    foreach (FieldInfo f in Serialization.SerializedFields(data.GetType()))
                    {
                        string text;
                        if (f.FieldType == typeof(string) && fieldObjects.TryGetValue("bundle " + bundleName + ": " + entry.Key + "." + f.Name, out text))
                            f.SetValue(data, text);
                    }
                    assets.Add(data);
                    continue;
                }
                string[] parts = entry.Key.Split('/');
                GameObject current = roots.Find(r => r.name == parts[0]);
                if (current == null)
                {
                    current = GameObject.Create(parts[0], typeof(RectTransform));
                    current.isAsset = true;
                    roots.Add(current);
                }
                for (int i = 1; i < parts.Length; i++)
                {
                    Transform next = current.transformComponent.Find(parts[i]);
                    current = next != null ? next.gameObject : NewChild(current.transformComponent, parts[i], true);
                }
                foreach (Type t in entry.Value)
                    if (current.GetComponent(t) == null)
                        Engine.AddComponent(current, t, false);
                nodes.Add(current);
            }
            foreach (GameObject node in nodes)
                Prepare(node, 1, new List<Type>());
            assets.AddRange(roots);
            return assets;
        }

        static GameObject CreateUnder(string path, Type[] components)
        {
            int slash = path.LastIndexOf('/');
            Transform parent = slash < 0 ? null : FindOrCreate(path.Substring(0, slash));
            bool rect = parent is RectTransform;
            foreach (Type t in components)
                if (typeof(RectTransform).IsAssignableFrom(t))
                    rect = true;
            GameObject go = GameObject.Create(path.Substring(slash + 1), rect ? typeof(RectTransform) : typeof(Transform));
            go.loading = true;
            batch.Add(go);
            if (parent != null)
                go.transformComponent.SetParent(parent, false);
            foreach (Type t in components)
                if (!typeof(Transform).IsAssignableFrom(t))
                    Engine.AddComponent(go, t, false);
            return go;
        }

        static Transform FindOrCreate(string path)
        {
            string[] parts = path.Split('/');
            Transform current = null;
            foreach (GameObject go in batch)
                if (go.name == parts[0] && go.transformComponent.parentTransform == null)
                    current = go.transformComponent;
            if (current == null)
                foreach (Transform root in Engine.roots)
                    if (root.name == parts[0] && !root.gameObject.isAsset)
                        current = root;
            if (current == null)
                current = CreateUnder(parts[0], Type.EmptyTypes).transformComponent;
            for (int i = 1; i < parts.Length; i++)
            {
                Transform next = current.Find(parts[i]);
                if (next == null)
                {
                    next = CreateUnder(parts[i], Type.EmptyTypes).transformComponent;
                    next.SetParent(current, false);
                }
                current = next;
            }
            return current;
        }

        static void Prepare(GameObject go, int depth, List<Type> chain)
        {
            foreach (Component c in go.components.ToArray())
            {
                List<KeyValuePair<string, List<Type>>> paths;
                if (childPaths.TryGetValue(c.GetType(), out paths))
                    foreach (KeyValuePair<string, List<Type>> entry in paths)
                        AddChildPath(go, c.GetType().Name + "/" + entry.Key, entry.Value, depth, chain);
            }
            foreach (Component c in go.components.ToArray())
                if (!Serialization.IsEngineType(c.GetType()))
                    Fill(c, c, depth, chain, 0);
        }

        static void AddChildPath(GameObject go, string path, List<Type> components, int depth, List<Type> chain)
        {
            Transform current = go.transformComponent;
            foreach (string part in path.Substring(path.IndexOf('/') + 1).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Transform next = current.Find(part);
                if (next == null)
                    next = NewChild(current, part, false).transformComponent;
                current = next;
            }
            foreach (Type t in components)
                if (current.gameObject.GetComponent(t) == null)
                    Engine.AddComponent(current.gameObject, t, false);
            // "Owner/child/path.field = text" sets that text field of the child's components.
            foreach (Component c in current.gameObject.components)
                foreach (FieldInfo f in Serialization.SerializedFields(c.GetType()))
                {
                    string text;
                    if (f.FieldType == typeof(string) && fieldObjects.TryGetValue(path + "." + f.Name, out text))
                        f.SetValue(c, text);
                }
            if (current != go.transformComponent)
                Prepare(current.gameObject, depth, chain);
        }

        static GameObject NewChild(Transform parent, string name, bool rect)
        {
            GameObject child = GameObject.Create(name, rect || parent is RectTransform ? typeof(RectTransform) : typeof(Transform));
            child.transformComponent.SetParent(parent, false);
            return child;
        }

        static void Fill(object target, Component owner, int depth, List<Type> chain, int plainDepth)
        {
            foreach (FieldInfo f in Serialization.SerializedFields(target.GetType()))
            {
                if (f.FieldType.IsValueType)
                {
                    // A serializable struct of the game's holds its fields as a class would.
                    if (!f.FieldType.IsEnum && f.FieldType.Assembly != typeof(object).Assembly && !Serialization.IsEngineType(f.FieldType) && plainDepth < MaxPlainDepth)
                    {
                        object boxed = f.GetValue(target);
                        Fill(boxed, owner, depth, chain, plainDepth + 1);
                        f.SetValue(target, boxed);
                    }
                    continue;
                }
                string key = target.GetType().Name + "." + f.Name;
                if (!fieldObjects.ContainsKey(key) && !fieldComponents.ContainsKey(key))
                    key = f.DeclaringType.Name + "." + f.Name;
                // A collection the code starts empty takes the entries the views give it.
                ICollection collection = f.GetValue(target) as ICollection;
                bool listed = fieldObjects.ContainsKey(key) || fieldComponents.ContainsKey(key);
                if (f.GetValue(target) != null && !(listed && collection != null && collection.Count == 0))
                    continue;
                string objectName;
                object value;
                if (owner != null && fieldObjects.TryGetValue(key, out objectName) && !f.FieldType.IsArray && !Serialization.IsList(f.FieldType))
                    value = Referenced(objectName, f.FieldType, owner);
                else
                    value = Placeholder(f.FieldType, f.Name, key, owner, depth, chain, plainDepth);
                if (value != null)
                    f.SetValue(target, value);
            }
        }

        // The object of that path under the owner, or of that name or path in the scene.
        static object Referenced(string objectName, Type type, Component owner)
        {
            Transform found = owner != null ? owner.transform.Find(objectName) : null;
            foreach (GameObject go in batch)
                if (found == null && (go.name == objectName || PathOf(go.transformComponent) == objectName))
                    found = go.transformComponent;
            // A child that a views path added under a loading object.
            foreach (GameObject go in batch)
                if (found == null && objectName.StartsWith(PathOf(go.transformComponent) + "/"))
                    found = go.transformComponent.Find(objectName.Substring(PathOf(go.transformComponent).Length + 1));
            if (found == null)
            {
                GameObject live = GameObject.Find(objectName);
                found = live != null ? live.transformComponent : null;
            }
            if (found == null)
                return null;
            if (type == typeof(GameObject))
                return found.gameObject;
            return found.gameObject.GetComponent(type);
        }

        static string PathOf(Transform t)
        {
            return t.parentTransform == null ? t.name : PathOf(t.parentTransform) + "/" + t.name;
        }

        static object Placeholder(Type type, string fieldName, string key, Component owner, int depth, List<Type> chain, int plainDepth)
        {
            if (type == typeof(string))
                return "";
            if (type.IsArray || Serialization.IsList(type))
                return Collection(type, key, owner, depth, chain, plainDepth);
            List<Type> extra;
            fieldComponents.TryGetValue(key, out extra);
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                Type concrete = Concrete(type);
                // A subclass of the field's type that the views name stands in for it.
                if (extra != null && type != typeof(GameObject))
                    foreach (Type t in extra)
                        if (type.IsAssignableFrom(t))
                            concrete = t;
                if (concrete == null)
                    return null;
                bool game = !Serialization.IsEngineType(concrete);
                // An object that the views file put under the owner by the field's name is the field's object.
                Transform named = owner != null ? FindNamed(owner.transform, fieldName) : null;
                if (named != null && game && named.GetComponent(concrete) == null)
                    named = null;
                bool prefab = named == null && (game || owner == null);
                if (prefab && game && (depth >= MaxPrefabDepth || chain.Contains(concrete)))
                    return null;
                bool rect = (owner != null && owner.transform is RectTransform) || concrete == typeof(RectTransform) || concrete.Namespace == "UnityEngine.UI" || (extra != null && extra.Contains(typeof(RectTransform)));
                GameObject holder = prefab ? GameObject.Create(fieldName, rect ? typeof(RectTransform) : typeof(Transform)) : named != null ? named.gameObject : NewChild(owner.transform, fieldName, rect);
                if (prefab)
                    holder.isAsset = true;
                if (concrete != typeof(GameObject) && holder.GetComponent(concrete) == null)
                    Engine.AddComponent(holder, concrete, false);
                if (extra != null)
                    foreach (Type t in extra)
                        if (holder.GetComponent(t) == null)
                            Engine.AddComponent(holder, t, false);
                // An image shows its art, a blank placeholder named as the art is: kind, name and size.
                UI.Image image = holder.GetComponent(typeof(UI.Image)) as UI.Image;
                if (image != null)
                {
                    image.sprite = Sprite.Create(null, new Rect(0f, 0f, 1f, 1f), Vector2.zero);
                    image.sprite.name = "blank_sprite_0";
                }
                chain.Add(concrete);
                Prepare(holder, game ? depth + 1 : depth, chain);
                chain.RemoveAt(chain.Count - 1);
                if (type == typeof(GameObject))
                    return holder;
                return holder.GetComponent(concrete);
            }
            if (typeof(Object).IsAssignableFrom(type))
            {
                Type concrete = Concrete(type);
                if (concrete == null)
                    return null;
                bool game = !Serialization.IsEngineType(concrete);
                if (game && (depth >= MaxPrefabDepth || chain.Contains(concrete)))
                    return null;
                Object asset = typeof(ScriptableObject).IsAssignableFrom(concrete) ? ScriptableObject.CreateInstance(concrete) : (Object)Activator.CreateInstance(concrete, true);
                asset.name = fieldName;
                if (game)
                {
                    chain.Add(concrete);
                    Fill(asset, null, depth + 1, chain, 0);
                    chain.RemoveAt(chain.Count - 1);
                }
                return asset;
            }
            if (type.IsClass && !type.IsAbstract && plainDepth < MaxPlainDepth)
            {
                object instance = Serialization.New(type);
                if (!Serialization.IsEngineType(type))
                    Fill(instance, owner, depth, chain, plainDepth + 1);
                return instance;
            }
            return null;
        }

        // A list or array is empty, unless the views name its entries ("= a, b": scene objects for
        // components, else blank assets of those names) or the types of its entries ("-> T, ...").
        static object Collection(Type type, string key, Component owner, int depth, List<Type> chain, int plainDepth)
        {
            Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
            IList items = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
            string names;
            List<Type> types;
            if (fieldObjects.TryGetValue(key, out names) && typeof(Object).IsAssignableFrom(element) && !fieldComponents.ContainsKey(key))
                foreach (string name in names.Split(','))
                {
                    // The owner's child of that name, or a blank asset of that name for an element that is no component.
                    object item = Referenced(name.Trim(), element, owner);
                    if (item == null && element != typeof(GameObject) && !typeof(Component).IsAssignableFrom(element) && Concrete(element) != null)
                    {
                        item = Activator.CreateInstance(Concrete(element), true);
                        ((Object)item).name = name.Trim();
                    }
                    items.Add(item);
                }
            else if (fieldComponents.TryGetValue(key, out types))
            {
                // With "= a, b" too, the placeholders are named so.
                string[] named = names != null ? names.Split(',') : new string[0];
                for (int i = 0; i < types.Count; i++)
                {
                    Type t = types[i];
                    object item = Placeholder(t, i < named.Length ? named[i].Trim() : t.Name, string.Empty, owner, depth, chain, plainDepth);
                    if (item is Component && element == typeof(GameObject))
                        item = ((Component)item).gameObject;
                    if (item != null)
                        items.Add(item);
                }
            }
            if (!type.IsArray)
                return items;
            Array array = Array.CreateInstance(element, items.Count);
            items.CopyTo(array, 0);
            return array;
        }

        static Transform FindNamed(Transform parent, string name)
        {
            for (int i = 0; i < parent.childCount; i++)
            {
                Transform found = parent.GetChild(i).name == name ? parent.GetChild(i) : FindNamed(parent.GetChild(i), name);
                if (found != null)
                    return found;
            }
            return null;
        }

        static Type Concrete(Type type)
        {
            if (type == typeof(Texture))
                return typeof(Texture2D);
            if (type == typeof(Renderer))
                return typeof(MeshRenderer);
            if (type.IsAbstract || type == typeof(Object) || type == typeof(Component) || type == typeof(Behaviour) || type == typeof(MonoBehaviour))
                return null;
            if (type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null)
                return null;
            return type;
        }

        static void LoadViews()
        {
            string path = EngineHost.ViewsFile;
            if (path == viewsLoadedFrom)
                return;
            viewsLoadedFrom = path;
            fieldComponents.Clear();
            fieldObjects.Clear();
            childPaths.Clear();
            bundlePaths.Clear();
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#") || line.StartsWith("Animator ", StringComparison.Ordinal))
                    continue;
                int arrow = line.IndexOf("->", StringComparison.Ordinal);
                if (arrow < 0)
                {
                    int eq = line.IndexOf('=');
                    if (eq < 0)
                        throw new FormatException("Views file " + path + ": cannot read '" + line + "'");
                    fieldObjects[FieldKey(line.Substring(0, eq).Trim())] = line.Substring(eq + 1).Trim();
                    continue;
                }
                string left = line.Substring(0, arrow).Trim();
                List<Type> components = new List<Type>();
                foreach (string n in line.Substring(arrow + 2).Split(','))
                    if (n.Trim().Length > 0)
                        components.Add(ResolveType(n.Trim(), path));
                int slash = left.IndexOf('/');
                int colon = left.IndexOf(':');
                if (left.StartsWith("bundle ", StringComparison.Ordinal) && colon > 0)
                {
                    string bundle = left.Substring(7, colon - 7).Trim();
                    if (!bundlePaths.ContainsKey(bundle))
                        bundlePaths[bundle] = new List<KeyValuePair<string, List<Type>>>();
                    bundlePaths[bundle].Add(new KeyValuePair<string, List<Type>>(left.Substring(colon + 1).Trim(), components));
                }
                else if (slash >= 0 || left.IndexOf('.') < 0)
                {
                    // "Owner -> Component, ..." adds the components to every loaded Owner itself.
                    if (slash < 0)
                        left += "/";
                    slash = left.IndexOf('/');
                    Type owner = ResolveType(left.Substring(0, slash), path);
                    List<KeyValuePair<string, List<Type>>> list;
                    if (!childPaths.TryGetValue(owner, out list))
                        childPaths[owner] = list = new List<KeyValuePair<string, List<Type>>>();
                    list.Add(new KeyValuePair<string, List<Type>>(left.Substring(slash + 1), components));
                }
                else
                    fieldComponents[FieldKey(left)] = components;
            }
        }

        static string FieldKey(string ownerDotField)
        {
            int dot = ownerDotField.LastIndexOf('.');
            if (dot < 0)
                throw new FormatException("Views file entry '" + ownerDotField + "' is not Owner.field");
            string owner = ownerDotField.Substring(0, dot);
            int ownerDot = owner.LastIndexOf('.');
            return owner.Substring(ownerDot + 1) + ownerDotField.Substring(dot);
        }

        static Type ResolveType(string name, string path)
        {
            Type found;
            if (typesByName.TryGetValue(name, out found))
                return found;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = a.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                foreach (Type t in types)
                    if (t != null && (typeof(Component).IsAssignableFrom(t) || typeof(ScriptableObject).IsAssignableFrom(t) || (t.IsSerializable && t.IsClass && !t.IsGenericType)) && (t.FullName == name || t.Name == name))
                    {
                        if (found == null || t.FullName == name)
                            found = t;
                    }
            }
            if (found == null)
                throw new FormatException("Views file " + path + ": no component type '" + name + "'");
            typesByName[name] = found;
            return found;
        }
    }
}
