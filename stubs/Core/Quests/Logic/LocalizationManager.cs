// Working replacement for the framework's localization helper (ElleLia.Core).
using UnityEngine.Localization;

namespace ElleLia.Core.Quests.Logic
{
    public static class LocalizationManager
    {
        public static string GetLocalizedText(string p_table, string p_key) => new LocalizedString(p_table, p_key).GetLocalizedString();
    }
}
