/*
 * Asset holding an array of clip path strings, saved and loaded as a project asset.
 */
using UnityEngine;

public class AnimClipProxy : ScriptableObject
{
    public string[] clipPaths;
}
