// Stand-in for the Unity engine's player loop, written for this project (not the engine's code):
// the host runs frames of a fixed 0.02 s with it, where the engine would run them itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine.PlayerLoop
{
    public static class EngineLoop
    {
        static readonly List<(Component owner, IEnumerator routine)> coroutines = new List<(Component, IEnumerator)>();

        public static void Run(float seconds)
        {
            for (int frame = 0; frame < Math.Round(seconds / Time.deltaTime); frame++) Frame();
        }

        public static void Frame()
        {
            Time.frameCount++;
            Component[] components = SceneManager.objects.ToArray().SelectMany(o => o.components.ToArray()).ToArray();
            foreach (Component component in components.Where(c => !c.awoken && c.isActive)) component.Wake();
            foreach (Component component in components.Where(c => c.awoken && !c.started && c.isActive && c.isEnabled))
            {
                component.started = true;
                if (component.Call("Start") is IEnumerator routine && routine.MoveNext()) coroutines.Add((component, routine));
            }
            Send(components, "FixedUpdate");
            Physics.Step();
            Send(components, "Update");
            // Each coroutine resumes once every frame whatever it yields, unlike Unity, which
            // holds a coroutine that yields WaitForSeconds or a similar instruction until that
            // wait is over.
            coroutines.RemoveAll(c => !c.owner.isActive || !c.routine.MoveNext());
            Send(components, "LateUpdate");
            GUI.labels.Clear();
            Send(components, "OnGUI");
            Object.DestroyDue();
        }

        static void Send(Component[] components, string message)
        {
            foreach (Component component in components.Where(c => c.started && c.isActive && c.isEnabled)) component.Call(message);
        }
    }
}
