// Stand-in for Unity's Instantiate (engine not available here).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static Object Instantiate(Object original, Transform parent, bool worldPositionStays, Vector3? position, Quaternion? rotation)
        {
            if (!Object.IsAlive(original))
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject sourceObject = original as GameObject;
            if (sourceObject == null && original is Component)
                sourceObject = ((Component)original).gameObject;
            if (sourceObject == null)
            {
                Object asset = (Object)Serialization.New(original.GetType());
                Serialization.CopyInto(original, asset, new Dictionary<Object, Object>(), 0);
                asset.name = original.name + "(Clone)";
                return asset;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject copy = CloneTree(sourceObject, map, pairs);
            copy.name = sourceObject.name + "(Clone)";
            foreach (KeyValuePair<Component, Component> pair in pairs)
                Serialization.CopyInto(pair.Key, pair.Value, map, 0);
            Transform t = copy.transformComponent;
            // With a position given, parent is ignored here, whereas Unity's Instantiate with
            // position, rotation and parent also parents the copy.
            if (position.HasValue)
            {
                t.position = position.Value;
                t.rotation = rotation.Value;
            }
            else if (parent != null)
                t.SetParent(parent, worldPositionStays);
            copy.loading = false;
            Engine.RefreshActivation(copy, false);
            Object result;
            map.TryGetValue(original, out result);
            return result;
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject copy = GameObject.Create(source.name, source.transformComponent.GetType());
            copy.loading = true;
            copy.activeSelfField = source.activeSelfField;
            copy.tag = source.tag;
            copy.layer = source.layer;
            map[source] = copy;
            foreach (Component c in source.components)
            {
                if (c.removed)
                    continue;
                Component nc;
                if (c is Transform)
                    nc = copy.transformComponent;
                else
                {
                    nc = (Component)Activator.CreateInstance(c.GetType(), true);
                    nc.owner = copy;
                    copy.components.Add(nc);
                    if (nc is MonoBehaviour)
                        Engine.behaviours.Add((MonoBehaviour)nc);
                }
                map[c] = nc;
                pairs.Add(new KeyValuePair<Component, Component>(c, nc));
            }
            foreach (Transform child in source.transformComponent.children)
            {
                GameObject childCopy = CloneTree(child.gameObject, map, pairs);
                childCopy.loading = false;
                Transform ct = childCopy.transformComponent;
                Engine.Detach(ct);
                ct.parentTransform = copy.transformComponent;
                copy.transformComponent.children.Add(ct);
            }
            return copy;
        }
    }
}
