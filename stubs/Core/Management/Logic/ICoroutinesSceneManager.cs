// Working replacement for the framework's coroutines manager interface (ElleLia.Core).
using System.Collections;
using UnityEngine;

namespace ElleLia.Core.Management.Logic
{
    public interface ICoroutinesSceneManager
    {
        Coroutine StartCoroutine(IEnumerator p_routine, object p_owner);
        void StopCoroutine(Coroutine p_coroutine, object p_owner);
    }
}
