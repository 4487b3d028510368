/*
 * Stores one path string as a component field and has no behavior.
 */
using UnityEngine;

public class DefaultLightmapPath : MonoBehaviour
{
    public string DefaultPath;
}
