/*
 * Groups the localized strings for a rest panel: a title, units for hours and minutes, and four
 * time-of-day labels.
 */
using System;
using UnityEngine.Localization;

namespace ElleLia.VF.Survival.Data
{
    [Serializable]
    public struct RestPanelLocalization
    {
        public LocalizedString RestTitle;
        public LocalizedString Hour;
        /// <summary>
        /// Hours and minutes each have a singular and a genitive entry, kept as separate strings.
        /// </summary>
        public LocalizedString HoursGenitive;
        public LocalizedString Minute;
        public LocalizedString MinutesGenitive;
        public LocalizedString Morning;
        public LocalizedString Afternoon;
        public LocalizedString Evening;
        public LocalizedString Night;
    }
}
