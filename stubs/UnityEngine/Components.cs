// Stand-in for the Unity engine: renderers, colliders, bodies and the camera. Nothing is drawn; the
// colliders are axis-aligned unit boxes scaled by the object's world scale (see Scene).
using System.Linq;

namespace UnityEngine
{
    public class Material
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();

        // Each copy has its own material.
        internal override Component Clone()
        {
            Renderer copy = (Renderer)base.Clone();
            copy.material = new Material { color = material.color };
            return copy;
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Collider : Component
    {
        public bool enabled = true;

        // The world box and grid cells that Scene last found for this collider, and when.
        internal Vector3 min;
        internal Vector3 max;
        internal ((int, int, int), (int, int, int))? cells;
        internal long binnedAt;

        internal override Component Clone()
        {
            Collider copy = (Collider)base.Clone();
            copy.cells = null;
            return copy;
        }
    }

    public class BoxCollider : Collider
    {
    }

    public class CharacterController : Collider
    {
        public void Move(Vector3 motion) => transform.position += motion;
    }

    public class Rigidbody : Component
    {
        public bool freezeRotation;
        public bool useGravity = true;
        internal Vector3 velocity;

        // A copy starts at rest.
        internal override Component Clone()
        {
            Rigidbody copy = (Rigidbody)base.Clone();
            copy.velocity = Vector3.zero;
            return copy;
        }
    }

    public class Camera : Behaviour
    {
        // The first enabled camera on an object tagged MainCamera.
        public static Camera main => Scene.objects.Where(o => o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(camera => camera && camera.enabled);
    }
}
