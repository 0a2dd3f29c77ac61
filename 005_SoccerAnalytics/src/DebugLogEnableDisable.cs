/*
 * Builds a slash-separated name for this object, prefixed by all its ancestors from the root down
 * when printAllHierarchy is set; the enable and disable handlers are empty.
 */
using System.Text;
using System.Collections.Generic;
using UnityEngine;

public class DebugLogEnableDisable : MonoBehaviour 
{
    public bool printAllHierarchy = true;

    void OnEnable()
    {
    }

    void OnDisable()
    {
    }

    string GetData()
    {
        StringBuilder sb = new StringBuilder();

        if (printAllHierarchy)
        {
            List<string> parents = new List<string>();
            Transform lastParent = this.gameObject.transform;

            while (lastParent.parent != null)
            {
                lastParent = lastParent.parent;
                parents.Add(lastParent.gameObject.name);
            }

            // Ancestors were gathered nearest-first, so walking backwards puts the root first:
            // Root above Arm gives "Root/Arm/" before this object's name.
            for (int i = parents.Count - 1; i >= 0; i--)
            {
                sb.Append(parents[i]);
                sb.Append("/");
            }
        }

        sb.Append(this.gameObject.name);

        return sb.ToString();
    }
}
