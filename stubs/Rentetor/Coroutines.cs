// Replacement for the studio's shared Rentetor library, which can't be had here: only what the project calls.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Rentetor.Tools.FSM
{
    public abstract class TransitionView : MonoBehaviour
    {
        public IEnumerator Run() => GetRun();

        protected abstract IEnumerator GetRun();
    }
}

namespace Rentetor.Helpers.Coroutines
{
    public class WaitForRentetorCoroutine
    {
        public bool IsDone { get; private set; }

        internal IEnumerator Track(IEnumerator routine)
        {
            yield return routine;
            IsDone = true;
        }
    }

    public static class CoroutineHelper
    {
        private class Runner : MonoBehaviour { }

        private static readonly Runner _runner = new GameObject("CoroutineHelper").AddComponent<Runner>();

        public static void StartAndAddRoutine(IEnumerator routine, List<WaitForRentetorCoroutine> coroutines)
        {
            var coroutine = new WaitForRentetorCoroutine();
            coroutines.Add(coroutine);
            _runner.StartCoroutine(coroutine.Track(routine));
        }

        public static IEnumerator WaitForRoutines(List<WaitForRentetorCoroutine> coroutines)
        {
            while (!coroutines.TrueForAll(c => c.IsDone))
            {
                yield return null;
            }
        }
    }
}
