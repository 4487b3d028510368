/*
 * Asset holding a sprite array so the sprites can be referenced together.
 */
using UnityEngine;

public class TexPackProxy : ScriptableObject
{
    public Sprite[] sprs;
}
