using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the stadium texture holders that are enabled, to tint them with the stadium's colours.
/// </summary>
public class StadiumPersonalization : Manager<StadiumPersonalization>
{
    [Serializable]
    public class StadiumConfiguration
    {
        /// <summary>
        /// The three colours that tint the red, green and blue channels of a texture's mask.
        /// </summary>
        [Serializable]
        public class RGBMaskTintGroup
        {
            public string groupTag;
            public Color tint1;
            public Color tint2;
            public Color tint3;
        }
    }

    private List<BlittableTexturesHolder> holders = new List<BlittableTexturesHolder>();

    public void Subscribe(BlittableTexturesHolder holder)
    {
        if (!holders.Contains(holder))
            holders.Add(holder);
    }

    public void Unsubscribe(BlittableTexturesHolder holder)
    {
        holders.Remove(holder);
    }
}
