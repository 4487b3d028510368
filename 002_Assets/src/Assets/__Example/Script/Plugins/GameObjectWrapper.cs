/*
 * Plain data holder pairing a GameObject with Transform, RectTransform, an int and string-keyed
 * components.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameObjectWrapper
{
    public GameObject go;
    public Transform transform;
    public RectTransform rectTransform;
    public int instID;
    public Dictionary<string, Component> com_dict;
}
