// Stand-in for the Unity engine's player loop, the stand-in's own (Unity runs this loop itself):
// the host calls RunFrame once a frame and Reset to clear the scene. Not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static readonly List<GameObject> gameObjects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();
        static int frame;
        static double time;

        class Routine
        {
            public MonoBehaviour Owner;
            public IEnumerator Steps;
            public int SuspendedFrame;
            public double ResumeTime;
            public bool AtEndOfFrame;
            public bool Stopped;
        }

        // True once Application.Quit has ended the run.
        public static bool HasQuit { get; internal set; }

        // One frame: Start where due, Update on every active behaviour in creation order, then the
        // coroutines waiting on null or on a WaitForSeconds whose time has passed, then those
        // waiting on WaitForEndOfFrame.
        public static void RunFrame(float deltaTime)
        {
            frame++;
            time += deltaTime;
            Time.deltaTime = deltaTime;
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (!behaviour.started && behaviour.gameObject.activeSelf)
                {
                    behaviour.started = true;
                    behaviour.SendEngineMessage("Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (behaviour.started && behaviour.gameObject.activeSelf)
                {
                    behaviour.SendEngineMessage("Update");
                }
            }
            Resume(routine => !routine.AtEndOfFrame && frame > routine.SuspendedFrame && time >= routine.ResumeTime);
            Resume(routine => routine.AtEndOfFrame);
        }

        // Clears the scene, the clock, the quit mark and the platform service for the next run.
        public static void Reset()
        {
            gameObjects.Clear();
            behaviours.Clear();
            routines.Clear();
            frame = 0;
            time = 0;
            Time.deltaTime = 0;
            HasQuit = false;
            Social.Reset();
        }

        internal static void Register(GameObject gameObject)
        {
            gameObjects.Add(gameObject);
        }

        internal static void Register(MonoBehaviour behaviour)
        {
            behaviours.Add(behaviour);
        }

        internal static GameObject[] FindGameObjects(Predicate<GameObject> match)
        {
            return gameObjects.FindAll(match).ToArray();
        }

        internal static MonoBehaviour[] ActiveBehaviours()
        {
            return behaviours.FindAll(behaviour => behaviour.gameObject.activeSelf).ToArray();
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            Routine routine = new Routine { Owner = owner, Steps = steps };
            routines.Add(routine);
            Advance(routine);
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Routine routine in routines)
            {
                if (routine.Owner == owner)
                {
                    routine.Stopped = true;
                }
            }
            routines.RemoveAll(routine => routine.Owner == owner);
        }

        static void Resume(Predicate<Routine> due)
        {
            foreach (Routine routine in routines.ToArray())
            {
                if (!routine.Stopped && due(routine))
                {
                    Advance(routine);
                }
            }
        }

        // Runs a coroutine to its next yield and notes what it waits for.
        static void Advance(Routine routine)
        {
            if (!routine.Steps.MoveNext() || routine.Stopped)
            {
                routines.Remove(routine);
                return;
            }
            object wait = routine.Steps.Current;
            routine.SuspendedFrame = frame;
            routine.AtEndOfFrame = wait is WaitForEndOfFrame;
            WaitForSeconds seconds = wait as WaitForSeconds;
            routine.ResumeTime = seconds == null ? time : time + seconds.seconds;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class WaitForEndOfFrame
    {
    }
}
