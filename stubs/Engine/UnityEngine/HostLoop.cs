// Stand-in for Unity's player loop (engine, plain stand-in): the host and the tests drive frames with it.
using System;
using DG.Tweening;

namespace UnityEngine
{
    public static class HostLoop
    {
        public static event Action OnUpdate;

        // Advances Time, runs the OnUpdate subscribers in order, then steps the tweens.
        public static void Frame(float p_deltaTime)
        {
            Time.Advance(p_deltaTime);
            OnUpdate?.Invoke();
            DOTween.Step(Time.deltaTime);
        }

        public static void Frames(int p_count, float p_deltaTime)
        {
            for (int l_frame = 0; l_frame < p_count; l_frame++)
            {
                Frame(p_deltaTime);
            }
        }

        public static void Reset()
        {
            Time.Reset();
            OnUpdate = null;
            DOTween.Clear();
            Debug.Clear();
            AK.Wwise.Event.Posted.Clear();
        }
    }
}
