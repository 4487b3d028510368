/*
 * Copies the attached Renderer's sorting layer name and order into public fields every frame so
 * they can be read in the Inspector; without a Renderer the defaults stay.
 */
using UnityEngine;

public class RendererLayerInspector : MonoBehaviour
{
    public string SortingLayer = "NotDetected";
    public int SortingOrder;
    private Renderer _renderer;

    void Start()
    {
        _renderer = gameObject.GetComponent<Renderer>();
    }

    // Update is called once per frame
    void Update()
    {
        if (_renderer != null)
        {
            SortingLayer = _renderer.sortingLayerName;
            SortingOrder = _renderer.sortingOrder;
        }
    }
}
