using UnityEngine;
using UnityEngine.UI;

namespace Game.UI
{
    /// <summary>
    /// Carries only the editor-set param string and has no behaviour of its own.
    /// </summary>
    public class BuildHelper : MonoBehaviour
    {
        public string param; // parameters set in editor!
    }
}
