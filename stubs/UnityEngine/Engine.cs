// Stand-in for the Unity engine's player loop and its physics, plain: one Step is one frame at 60 frames a second.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Each frame lasts exactly this long, unlike Unity, where Time.deltaTime follows the time
        /// the frame really took.
        /// </summary>
        const float deltaTime = 1f / 60;
        public static int frameCount;
        // The scene's objects in the order they were made, and the frame at whose end each destroyed one leaves.
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly Dictionary<GameObject, int> dying = new Dictionary<GameObject, int>();
        static HashSet<(GameObject, GameObject)> contacts = new HashSet<(GameObject, GameObject)>();

        public static void Clear()
        {
            objects.Clear();
            dying.Clear();
            contacts.Clear();
            frameCount = 0;
        }

        public static void Step()
        {
            frameCount++;
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started)) {
                behaviour.started = true;
                behaviour.Send("Start", null);
            }
            Physics();
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.started)) {
                behaviour.Send("Update", null);
            }
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.started)) {
                behaviour.Send("LateUpdate", null);
            }
            foreach (GameObject gone in dying.Where(d => d.Value <= frameCount).Select(d => d.Key).ToList()) {
                objects.Remove(gone);
                dying.Remove(gone);
            }
            Input.scrollWheel = 0;
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        }

        // Gravity and velocity move each body, which never sinks below the ground plane y = 0; then
        // bodies and colliders whose boxes overlap or meet are told of the contact.
        static void Physics()
        {
            foreach (Rigidbody rigidbody in objects.Select(o => o.GetComponent<Rigidbody>()).Where(r => r != null)) {
                Transform transform = rigidbody.transform;
                if (rigidbody.useGravity) {
                    rigidbody.velocity.y -= 9.81f * deltaTime;
                }
                transform.position = transform.position + rigidbody.velocity * deltaTime;
                if (transform.position.y < transform.localScale.y / 2) {
                    transform.position.y = transform.localScale.y / 2;
                    rigidbody.velocity.y = Math.Max(rigidbody.velocity.y, 0);
                }
            }
            List<GameObject> solid = objects.Where(o => o.GetComponent<Collider>() != null).ToList();
            HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
            for (int i = 0; i < solid.Count; i++) {
                for (int j = i + 1; j < solid.Count; j++) {
                    if ((solid[i].GetComponent<Rigidbody>() != null || solid[j].GetComponent<Rigidbody>() != null) && Touch(solid[i].transform, solid[j].transform)) {
                        touching.Add((solid[i], solid[j]));
                    }
                }
            }
            foreach ((GameObject a, GameObject b) in touching) {
                string message = contacts.Contains((a, b)) ? "OnCollisionStay" : "OnCollisionEnter";
                a.SendMessage(message, new Collision());
                b.SendMessage(message, new Collision());
            }
            foreach ((GameObject a, GameObject b) in contacts.Where(c => !touching.Contains(c) && objects.Contains(c.Item1) && objects.Contains(c.Item2))) {
                a.SendMessage("OnCollisionExit", new Collision());
                b.SendMessage("OnCollisionExit", new Collision());
            }
            contacts = touching;
        }

        static bool Touch(Transform a, Transform b)
        {
            Vector3 gap = a.position - b.position;
            Vector3 reach = (a.localScale + b.localScale) / 2;
            // Boxes are compared along the world axes with rotation ignored, so a SphereCollider
            // touches as a box, unlike Unity, which tests each collider's own shape.
            return Math.Abs(gap.x) <= reach.x && Math.Abs(gap.y) <= reach.y && Math.Abs(gap.z) <= reach.z;
        }
    }
}
