/*
 * Pairs a time of day with a temperature, as entries edited in the inspector.
 */
using System;
using ElleLia.VF.DateTime.Data;
using UnityEngine;

namespace ElleLia.VF.Survival.Data
{
    [Serializable]
    public struct TimeOfDayTemperature
    {
        public TimeOfDay TimeOfDay;
        /// <summary>
        /// The -50..50 limit applies only to the inspector slider.
        /// </summary>
        [Range(-50, 50)] public float Temperature;
    }
}
