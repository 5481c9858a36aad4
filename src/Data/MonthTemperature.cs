/*
 * Pairs a month with a temperature, as entries edited in the inspector.
 */
using System;
using ElleLia.VF.DateTime.Data;
using UnityEngine;
using UnityEngine.Serialization;

namespace ElleLia.VF.Survival.Data
{
    [Serializable]
    public struct MonthTemperature
    {
        public Month Month;
        /// <summary>
        /// Range bounds only the inspector slider to -50..50; code can still assign values outside
        /// it.
        /// </summary>
        [Range(-50, 50)] public float Temperature;
    }
}
