/*
 * Hides and destroys its own GameObject as soon as it wakes; Destroy completes at the end of the
 * frame.
 */
using UnityEngine;

public class DestoryOnLoad : MonoBehaviour
{
    void Awake()
    {
        this.gameObject.SetActive(false);
        GameObject.Destroy(this.gameObject);
    }
}
