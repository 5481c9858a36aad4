// Stand-in for Unity's Coroutine handle (engine, plain stand-in): made by Core's coroutines manager.
using System.Collections;

namespace UnityEngine
{
    public class Coroutine
    {
        public Coroutine(IEnumerator p_routine)
        {
            Routine = p_routine;
        }

        public IEnumerator Routine { get; }
    }
}
