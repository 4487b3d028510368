/*
 * Looks up a sprite by name in an object array filled in the inspector, returning the first exact
 * name match cast to Sprite.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


namespace Game.UI
{
    public class SpritesAgent : MonoBehaviour
    {
        [SerializeField]
        public UnityEngine.Object[] sprites;

        /// <summary>
        /// Returns null when the array is null, when nothing matches, or when the first match is
        /// not a Sprite.
        /// </summary>
        public Sprite GetSprite(string name)
        {
            if (sprites != null)
            {
                for (int i = 0; i < sprites.Length; i++)
                {
                    if (sprites[i].name == name)
                    {
                        return sprites[i] as Sprite;
                    }
                }
            }
            return null;
        }
    }
}
