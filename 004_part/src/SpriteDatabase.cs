/*
 * Database of Sprite assets that inherits all its behaviour from Database<Sprite>.
 */
using UnityEngine;

[System.Serializable]
public class SpriteDatabase : Database<Sprite>
{
    
}
