// Stand-in for the Unity engine: the scene and its frame loop, as the host drives them. The host
// loads its root objects, then steps frames. A frame starts new scripts, moves bodies and reports
// new contacts, updates the scripts, then resumes the coroutines that are due.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Scene
    {
        const BindingFlags anyMethod = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        const float gravity = -9.81f;
        const float cellSize = 8;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> starting = new List<MonoBehaviour>();
        static readonly List<(MonoBehaviour script, Action update)> updates = new List<(MonoBehaviour, Action)>();
        static readonly List<(IEnumerator routine, double wake)> routines = new List<(IEnumerator, double)>();
        static readonly List<Collider> colliders = new List<Collider>();
        static readonly List<Rigidbody> bodies = new List<Rigidbody>();
        static readonly Dictionary<(int, int, int), List<Collider>> grid = new Dictionary<(int, int, int), List<Collider>>();
        static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

        // Seconds of scene time since the load.
        public static double time { get; private set; }

        public static IEnumerable<GameObject> roots => objects.Where(o => o.transform.parent == null);

        // Replaces the scene with these root objects (already holding their field values) and runs
        // their scripts' Awake. Objects that are not loaded, such as prefabs, run nothing.
        public static void Load(IEnumerable<GameObject> sceneRoots)
        {
            objects.Clear();
            starting.Clear();
            updates.Clear();
            routines.Clear();
            colliders.Clear();
            bodies.Clear();
            grid.Clear();
            contacts.Clear();
            time = 0;
            Input.Clear();
            foreach (GameObject root in sceneRoots)
            {
                Enter(root);
            }
        }

        // Runs one frame of deltaTime seconds.
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            for (int i = 0; i < starting.Count; i++)
            {
                // Start runs even for a disabled script, whereas Unity waits until the script is
                // enabled.
                Call(starting[i], "Start");
                // Only Update is gathered, so FixedUpdate and LateUpdate, which Unity calls, are
                // never called here.
                MethodInfo update = starting[i].GetType().GetMethod("Update", anyMethod);
                if (update != null)
                {
                    updates.Add((starting[i], (Action)Delegate.CreateDelegate(typeof(Action), starting[i], update)));
                }
            }
            starting.Clear();
            // Physics advances once per frame by that frame's deltaTime, whereas Unity steps it at
            // a fixed timestep.
            Simulate(deltaTime);
            int count = updates.Count;
            for (int i = 0; i < count; i++)
            {
                if (updates[i].script.enabled)
                {
                    updates[i].update();
                }
            }
            // A routine started from an Update that yields null gets a wake equal to time, so it
            // resumes here in the same frame, whereas Unity resumes it after the next frame's
            // Update.
            var due = routines.Where(r => r.wake <= time).ToList();
            routines.RemoveAll(r => r.wake <= time);
            foreach (var r in due)
            {
                StartCoroutine(r.routine);
            }
            Input.EndFrame();
        }

        internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            copy.transform.localRotation = rotation;
            copy.transform.localScale = original.transform.localScale;
            // Only the object's own components are copied and its children are left behind,
            // whereas Unity's Instantiate copies the whole hierarchy.
            foreach (Component component in original.components.Where(c => !(c is Transform)))
            {
                copy.Attach(component.Clone());
            }
            Enter(copy);
            return copy;
        }

        static void Enter(GameObject gameObject)
        {
            objects.Add(gameObject);
            gameObject.inScene = true;
            foreach (Component component in gameObject.components.ToArray())
            {
                Add(component);
            }
        }

        internal static void Add(Component component)
        {
            if (component is Collider collider)
            {
                colliders.Add(collider);
            }
            if (component is Rigidbody body)
            {
                bodies.Add(body);
            }
            if (component is MonoBehaviour script)
            {
                starting.Add(script);
                Call(script, "Awake");
            }
        }

        /// <summary>
        /// DoNotWrapExceptions lets a script's exception escape Step and stop the host, whereas
        /// Unity logs the exception and goes on.
        /// </summary>
        internal static object Call(object target, string method, params object[] arguments) =>
            target.GetType().GetMethod(method, anyMethod)?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, arguments, null);

        // Runs the routine to its next yield, and keeps it to resume once its WaitForSeconds has passed.
        internal static void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                routines.Add((routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
            }
        }

        // Gravity moves the bodies that use it; each enabled collider of a body that starts to
        // overlap another enabled collider sends OnCollisionEnter to the scripts of both objects.
        static void Simulate(float deltaTime)
        {
            // Velocity is applied only to bodies that use gravity, and overlapping bodies are
            // never pushed apart, whereas Unity moves every non-kinematic body and resolves
            // contacts.
            foreach (Rigidbody body in bodies.Where(b => b.useGravity))
            {
                body.velocity.y += gravity * deltaTime;
                body.transform.position += body.velocity * deltaTime;
            }
            foreach (Collider collider in colliders)
            {
                Bin(collider);
            }
            var touching = new HashSet<(Collider, Collider)>();
            var started = new List<(Collider, Collider)>();
            foreach (Collider mine in bodies.SelectMany(b => b.gameObject.components.OfType<Collider>()).Where(c => c.enabled).ToList())
            {
                foreach (Collider other in Cells(mine.cells.Value).SelectMany(cell => grid[cell]))
                {
                    if (other.gameObject != mine.gameObject && other.enabled && Overlap(mine, other)
                        && !touching.Contains((other, mine)) && touching.Add((mine, other)) && !contacts.Contains((mine, other)))
                    {
                        started.Add((mine, other));
                    }
                }
            }
            contacts = touching;
            foreach ((Collider mine, Collider other) in started)
            {
                Touch(mine, other);
                Touch(other, mine);
            }
        }

        static void Touch(Collider self, Collider other)
        {
            Collision collision = new Collision(other.gameObject);
            foreach (MonoBehaviour script in self.gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                Call(script, "OnCollisionEnter", collision);
            }
        }

        static bool Overlap(Collider a, Collider b) =>
            a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y && a.min.z < b.max.z && b.min.z < a.max.z;

        // Finds the collider's world box, a unit box scaled by its world scale, and files it under
        // every grid cell that the box reaches.
        static void Bin(Collider collider)
        {
            if (collider.cells.HasValue && collider.transform.movedAt <= collider.binnedAt)
            {
                return;
            }
            collider.binnedAt = Transform.now;
            Vector3 centre = collider.transform.position;
            Vector3 scale = collider.transform.lossyScale;
            // The box ignores the object's rotation and any collider size or centre, whereas
            // Unity's box collider turns with its object.
            Vector3 half = new Vector3(Math.Abs(scale.x), Math.Abs(scale.y), Math.Abs(scale.z)) * 0.5f;
            collider.min = centre - half;
            collider.max = centre + half;
            var cells = (Cell(collider.min), Cell(collider.max));
            if (collider.cells == cells)
            {
                return;
            }
            if (collider.cells.HasValue)
            {
                foreach (var cell in Cells(collider.cells.Value))
                {
                    List<Collider> filed = grid[cell];
                    filed.Remove(collider);
                    if (filed.Count == 0)
                    {
                        grid.Remove(cell);
                    }
                }
            }
            collider.cells = cells;
            foreach (var cell in Cells(cells))
            {
                if (!grid.TryGetValue(cell, out List<Collider> filed))
                {
                    grid[cell] = filed = new List<Collider>();
                }
                filed.Add(collider);
            }
        }

        static (int, int, int) Cell(Vector3 point) =>
            ((int)Math.Floor(point.x / cellSize), (int)Math.Floor(point.y / cellSize), (int)Math.Floor(point.z / cellSize));

        static IEnumerable<(int, int, int)> Cells(((int x, int y, int z) low, (int x, int y, int z) high) range)
        {
            for (int x = range.low.x; x <= range.high.x; x++)
            {
                for (int y = range.low.y; y <= range.high.y; y++)
                {
                    for (int z = range.low.z; z <= range.high.z; z++)
                    {
                        yield return (x, y, z);
                    }
                }
            }
        }
    }
}
