using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameDataSO
{
    /// <summary>
    /// Extra art and texts of an event (cup, mask, ticket, banner), loaded from the event's extra
    /// data package. Sprites and localization ids are also looked up by id.
    /// </summary>
    public class SpecialEventExtraDataSO : ScriptableObject
    {
        public Sprite cupSprite;
        public Sprite logoMask;
        public Sprite ticket;
        public Sprite banner;
        public List<SpriteById> sprites = new List<SpriteById>();
        public List<LocalizationById> localizations = new List<LocalizationById>();

        [Serializable]
        public class SpriteById
        {
            public string id;
            public Sprite sprite;
        }

        [Serializable]
        public class LocalizationById
        {
            public string id;
            public string localizationId;
        }

        /// <summary>
        /// Returns null when no sprite has the id.
        /// </summary>
        public Sprite GetSpriteById(string id)
        {
            foreach (SpriteById entry in sprites)
            {
                if (entry.id == id)
                {
                    return entry.sprite;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the localization id stored under id, or an empty string when there is none.
        /// </summary>
        public string GetLocalizationById(string id)
        {
            foreach (LocalizationById entry in localizations)
            {
                if (entry.id == id)
                {
                    return entry.localizationId;
                }
            }

            return string.Empty;
        }
    }
}
