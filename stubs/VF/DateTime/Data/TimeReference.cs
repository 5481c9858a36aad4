// Working replacement for the game's time reference (ElleLia.VF.DateTime).
using System;
using UnityEngine;

namespace ElleLia.VF.DateTime.Data
{
    [Serializable]
    public struct TimeReference
    {
        [SerializeField] private int _ticks;

        public int Ticks => _ticks;
    }
}
