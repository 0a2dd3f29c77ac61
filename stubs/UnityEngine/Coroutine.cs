// Stand-in for Unity's coroutines and yield instructions (engine not available here).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
        internal Coroutine waitingFor;
        internal int readyFrame;
        internal float readyTime;
        internal bool endOfFrame;
        internal readonly List<Coroutine> waiters = new List<Coroutine>();

        internal Coroutine()
        {
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone
        {
            // Always true in this stub, unlike Unity, where isDone stays false until the operation
            // completes.
            get { return true; }
        }
    }

    public static class Resources
    {
        // Assets are never loaded from disk here, so there is nothing to unload.
        public static AsyncOperation UnloadUnusedAssets()
        {
            return new AsyncOperation();
        }
    }

    internal static class Coroutines
    {
        static readonly List<Coroutine> running = new List<Coroutine>();
        static bool inEndOfFrame;

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null)
                throw new NullReferenceException("routine is null");
            Coroutine co = new Coroutine { owner = owner, routine = routine };
            if (!owner.owner.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                co.done = true;
                return co;
            }
            running.Add(co);
            Advance(co);
            return co;
        }

        static void Advance(Coroutine co)
        {
            co.waitingFor = null;
            co.endOfFrame = false;
            bool more;
            try
            {
                more = co.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (co.done)
                return;
            if (!more)
            {
                Finish(co);
                return;
            }
            object current = co.routine.Current;
            co.readyFrame = Time.frameCount + 1;
            co.readyTime = 0f;
            if (current is WaitForSeconds)
                co.readyTime = Time.time + ((WaitForSeconds)current).seconds;
            else if (current is WaitForEndOfFrame)
            {
                co.endOfFrame = true;
                co.readyFrame = inEndOfFrame || !EngineHost.inFrame ? Time.frameCount + 1 : Time.frameCount;
            }
            else if (current is Coroutine)
            {
                Coroutine inner = (Coroutine)current;
                if (!inner.done)
                {
                    co.waitingFor = inner;
                    inner.waiters.Add(co);
                }
            }
            else if (current is IEnumerator)
            {
                Coroutine inner = Start(co.owner, (IEnumerator)current);
                if (!inner.done)
                {
                    co.waitingFor = inner;
                    inner.waiters.Add(co);
                }
                else
                    Advance(co);
            }
        }

        static void Finish(Coroutine co)
        {
            co.done = true;
            running.Remove(co);
            foreach (Coroutine waiter in co.waiters.ToArray())
                if (!waiter.done && waiter.waitingFor == co)
                    Advance(waiter);
            co.waiters.Clear();
        }

        static void Kill(Coroutine co)
        {
            co.done = true;
            running.Remove(co);
        }

        internal static void Stop(MonoBehaviour owner, Coroutine co)
        {
            if (co != null && co.owner == owner)
                Kill(co);
        }

        internal static void Stop(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (Coroutine co in running.ToArray())
                if (co.owner == owner && co.routine == routine)
                    Kill(co);
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (Coroutine co in running.ToArray())
                if (co.owner == owner)
                    Kill(co);
        }

        static bool Ready(Coroutine co)
        {
            if (co.waitingFor != null)
                return false;
            return Time.frameCount >= co.readyFrame && Time.time >= co.readyTime;
        }

        internal static void RunAfterUpdate()
        {
            foreach (Coroutine co in running.ToArray())
                if (!co.done && !co.endOfFrame && Ready(co))
                    Advance(co);
        }

        internal static void RunEndOfFrame()
        {
            inEndOfFrame = true;
            foreach (Coroutine co in running.ToArray())
                if (!co.done && co.endOfFrame && Time.frameCount >= co.readyFrame)
                    Advance(co);
            inEndOfFrame = false;
        }

        internal static void Clear()
        {
            foreach (Coroutine co in running)
                co.done = true;
            running.Clear();
        }
    }
}
