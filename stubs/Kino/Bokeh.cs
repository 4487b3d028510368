// Stand-in for Kino Bokeh (depth-of-field image effect, Kino.Bokeh): plain settings on the camera, nothing drawn.
using UnityEngine;

namespace Kino
{
    public class Bokeh : MonoBehaviour
    {
        public Transform pointOfFocus;
        public float fNumber = 1.4f;
    }
}
