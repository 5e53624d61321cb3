// Stand-in for the Unity engine's scripts and their frame loop, which can't run here: only what the project calls.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        private static readonly List<Coroutine> _running = new List<Coroutine>();

        /// <summary>
        /// The engine's frame: steps every running coroutine once; false once none runs.
        /// </summary>
        public static bool RunFrame()
        {
            foreach (var coroutine in _running.ToArray())
            {
                coroutine.Step();
            }

            _running.RemoveAll(c => c.IsDone);
            return _running.Count > 0;
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine(routine);
            _running.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        public void StopCoroutine(Coroutine routine) => routine.Stop();
    }

    public sealed class Coroutine
    {
        private readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();

        internal Coroutine(IEnumerator routine) => _stack.Push(routine);

        internal bool IsDone => _stack.Count == 0;

        internal void Stop() => _stack.Clear();

        internal void Step()
        {
            while (_stack.TryPeek(out var routine))
            {
                if (!routine.MoveNext())
                {
                    _stack.TryPop(out _);
                }
                else if (routine.Current is IEnumerator nested)
                {
                    _stack.Push(nested);
                }
                else
                {
                    return;
                }
            }
        }
    }
}
