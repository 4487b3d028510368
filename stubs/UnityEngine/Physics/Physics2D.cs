// Stand-in for Unity's 2D physics types the code holds (Collider2D, Collision2D, RaycastHit2D, Joint2D): plain state, nothing simulated.
namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
    }

    public class Joint2D : Behaviour
    {
    }

    public class Collision2D
    {
        public Collider2D collider { get; internal set; }
        public GameObject gameObject => collider?.gameObject;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }
}
