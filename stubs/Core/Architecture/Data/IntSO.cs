// Working replacement for the framework's integer asset (ElleLia.Core).
using UnityEngine;

namespace ElleLia.Core.Architecture.Data
{
    public class IntSO : ScriptableObject
    {
        [SerializeField] private int _int;
        public int Int => _int;
    }
}
