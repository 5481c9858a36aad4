// Stand-in for Unity's WaitUntil (engine, plain stand-in): waits while the predicate is false.
using System;

namespace UnityEngine
{
    public class WaitUntil
    {
        private readonly Func<bool> _predicate;

        public WaitUntil(Func<bool> p_predicate)
        {
            _predicate = p_predicate;
        }

        public bool keepWaiting => !_predicate();
    }
}
