/*
 * Removes this component from its object as soon as it awakes.
 */
using UnityEngine;

public class T4MObjSC : MonoBehaviour
{

    public void Awake()
    {
        GameObject.Destroy(this);
    }
}
