// Working replacement for the game's time reference (ElleLia.VF.DateTime).
using System;
using UnityEngine;

namespace ElleLia.VF.DateTime.Data;

[Serializable]
public struct TimeReference
{
    [SerializeField] private int _ticks;

    public TimeReference(int p_ticks) => _ticks = p_ticks;

    public int Ticks => _ticks;
}
