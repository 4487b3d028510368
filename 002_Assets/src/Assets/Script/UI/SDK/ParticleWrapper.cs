/*
 * Holds a lifetime value for a particle object, which can be set in the inspector.
 */
using Assets.Script.UIComponent;
using UnityEngine;
using UnityEngine.UI;

namespace Game.UI
{
    public class ParticleWrapper : MonoBehaviour
    {
        public float lifetime;
    }
}
