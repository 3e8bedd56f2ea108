// Stand-in for the Unity engine, written for this project from the game's calls (not the engine's
// code): rigidbodies without gravity or collision response, axis-aligned boxes, wheels and rays.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum ForceMode
    {
        Force,
        Acceleration,
        Impulse,
        VelocityChange,
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1, drag, angularDrag = 0.05f;

        public Quaternion rotation
        {
            get => transform.rotation;
            set => transform.rotation = value;
        }

        public void MoveRotation(Quaternion rot)
        {
            rotation = rot;
        }

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            if (mode == ForceMode.Force || mode == ForceMode.Impulse) force /= mass;
            velocity += mode == ForceMode.Force || mode == ForceMode.Acceleration ? force * Time.deltaTime : force;
        }
    }

    public class Collider : Component
    {
        public bool isTrigger;
        public bool enabled = true;

        public Rigidbody attachedRigidbody
        {
            get
            {
                Rigidbody body = null;
                for (Transform t = transform; body == null && t != null; t = t.parent) body = t.GetComponent<Rigidbody>();
                return body;
            }
        }
    }

    // A box aligned with the world's axes, centred at the object.
    public class BoxCollider : Collider
    {
        public Vector3 center, size = new Vector3(1, 1, 1);

        internal Vector3 min => transform.position + center - size / 2;
        internal Vector3 max => transform.position + center + size / 2;
    }

    public class WheelCollider : Collider
    {
        public float radius = 0.5f, motorTorque, brakeTorque, steerAngle;

        public bool isGrounded => Physics.Raycast(transform.position, -Vector3.up, out _, radius);
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public class Collision
    {
    }

    public static class Physics
    {
        static HashSet<(Collider, Collider)> triggersTouching = new HashSet<(Collider, Collider)>();

        static IEnumerable<T> Live<T>() where T : Collider
        {
            return SceneManager.ActiveComponents<T>().Where(c => c.enabled);
        }

        // The nearest solid box the ray enters within maxDistance; a box holding the origin is not hit.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            foreach (BoxCollider box in Live<BoxCollider>().Where(b => !b.isTrigger))
            {
                float near = 0, far = maxDistance;
                for (int axis = 0; axis < 3; axis++)
                {
                    float from = origin[axis], step = direction[axis] / direction.magnitude;
                    if (step == 0)
                    {
                        if (from < box.min[axis] || from > box.max[axis]) far = -1;
                        continue;
                    }
                    float toMin = (box.min[axis] - from) / step, toMax = (box.max[axis] - from) / step;
                    near = Math.Max(near, Math.Min(toMin, toMax));
                    far = Math.Min(far, Math.Max(toMin, toMax));
                }
                if (near > 0 && near <= far && (hitInfo.collider == null || near < hitInfo.distance))
                {
                    hitInfo = new RaycastHit { collider = box, distance = near };
                }
            }
            return hitInfo.collider != null;
        }

        // Grounded wheels drive their rigidbody, drag slows it, and it moves; then its own box meets
        // every other box.
        internal static void Step()
        {
            var touching = new HashSet<(Collider, Collider)>();
            WheelCollider[] wheels = Live<WheelCollider>().Where(w => w.isGrounded).ToArray();
            foreach (Rigidbody body in SceneManager.ActiveComponents<Rigidbody>().ToList())
            {
                foreach (WheelCollider wheel in wheels.Where(w => w.attachedRigidbody == body))
                {
                    body.AddForce(wheel.transform.forward * (wheel.motorTorque / wheel.radius));
                }
                body.velocity *= Mathf.Clamp01(1 - body.drag * Time.deltaTime);
                body.transform.position += body.velocity * Time.deltaTime;

                BoxCollider own = body.GetComponent<BoxCollider>();
                if (own == null || !own.enabled) continue;
                foreach (BoxCollider other in Live<BoxCollider>().Where(b => b.gameObject != body.gameObject && Overlap(own, b)).ToList())
                {
                    if (!own.isTrigger && !other.isTrigger)
                    {
                        body.SendMessage("OnCollisionStay", new Collision());
                    }
                    else if (touching.Add((own, other)) && !triggersTouching.Contains((own, other)))
                    {
                        body.SendMessage("OnTriggerEnter", other);
                        other.SendMessage("OnTriggerEnter", own);
                    }
                }
            }
            triggersTouching = touching;
        }

        static bool Overlap(BoxCollider a, BoxCollider b)
        {
            for (int axis = 0; axis < 3; axis++)
            {
                if (a.min[axis] >= b.max[axis] || b.min[axis] >= a.max[axis]) return false;
            }
            return true;
        }
    }
}
