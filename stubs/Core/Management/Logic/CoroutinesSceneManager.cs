// Working replacement for the framework's coroutines manager: steps routines on the host loop, like Unity (ElleLia.Core).
using System;
using System.Collections;
using System.Collections.Generic;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using UnityEngine;

namespace ElleLia.Core.Management.Logic
{
    public class CoroutinesSceneManager : LogicManager<ISceneContainer>, ICoroutinesSceneManager, IDisposeElement
    {
        private const float TOLERANCE = 1e-4f;
        // Each running coroutine: its stack of nested routines, what it waits on, and until when.
        private readonly Dictionary<Coroutine, (Stack<IEnumerator> Stack, object Wait, float WakeTime)> _running = new();

        public CoroutinesSceneManager(ISceneContainer p_container) : base(p_container) => HostLoop.OnUpdate += UpdateHandler;

        public Coroutine StartCoroutine(IEnumerator p_routine, object p_owner)
        {
            Coroutine l_coroutine = new(p_routine);
            Stack<IEnumerator> l_stack = new();
            l_stack.Push(p_routine);
            _running[l_coroutine] = (l_stack, null, 0f);
            Advance(l_coroutine);
            return l_coroutine;
        }

        public void StopCoroutine(Coroutine p_coroutine, object p_owner)
        {
            if (p_coroutine != null) _running.Remove(p_coroutine);
        }

        public void DisposeElement() => HostLoop.OnUpdate -= UpdateHandler;

        private void UpdateHandler()
        {
            foreach (Coroutine l_coroutine in new List<Coroutine>(_running.Keys))
                if (_running.TryGetValue(l_coroutine, out var l_state) && IsReady(l_state.Wait, l_state.WakeTime)) Advance(l_coroutine);
        }

        /// <summary>
        /// In this stub, any other yielded value, including WaitForEndOfFrame and
        /// WaitForFixedUpdate, resumes on the next host-loop update. Unity resumes those at the end
        /// of the current frame or after the next physics step.
        /// </summary>
        private bool IsReady(object p_wait, float p_wakeTime) => p_wait switch
        {
            WaitForSeconds => UnityEngine.Time.time + TOLERANCE >= p_wakeTime,
            WaitForSecondsRealtime => UnityEngine.Time.unscaledTime + TOLERANCE >= p_wakeTime,
            WaitUntil l_waitUntil => !l_waitUntil.keepWaiting,
            Coroutine l_other => !_running.ContainsKey(l_other),
            _ => true
        };

        // Runs the innermost routine up to its next yield; a yielded IEnumerator is entered at once.
        private void Advance(Coroutine p_coroutine)
        {
            while (_running.TryGetValue(p_coroutine, out var l_state))
            {
                if (l_state.Stack.Count == 0)
                {
                    _running.Remove(p_coroutine);
                    return;
                }

                IEnumerator l_top = l_state.Stack.Peek();
                bool l_moved;
                try
                {
                    l_moved = l_top.MoveNext();
                }
                catch (Exception l_exception)
                {
                    Debug.LogError(l_exception);
                    _running.Remove(p_coroutine);
                    return;
                }

                if (!_running.ContainsKey(p_coroutine)) return;
                if (!l_moved)
                {
                    l_state.Stack.Pop();
                    continue;
                }

                object l_yielded = l_top.Current;
                if (l_yielded is IEnumerator l_nested && l_yielded is not WaitUntil)
                {
                    l_state.Stack.Push(l_nested);
                    continue;
                }

                float l_wakeTime = l_yielded switch
                {
                    WaitForSeconds l_seconds => UnityEngine.Time.time + l_seconds.Seconds,
                    WaitForSecondsRealtime l_realtime => UnityEngine.Time.unscaledTime + l_realtime.Seconds,
                    _ => 0f
                };
                _running[p_coroutine] = (l_state.Stack, l_yielded, l_wakeTime);
                return;
            }
        }
    }
}
