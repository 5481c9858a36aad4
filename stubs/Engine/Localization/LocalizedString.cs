// Stand-in for Unity Localization's LocalizedString (engine package, plain stand-in): reads the shipped string table file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Tables = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>;

namespace UnityEngine.Localization
{
    [Serializable]
    public class LocalizedString
    {
        private static readonly Lazy<Tables> _tables = new Lazy<Tables>(LoadTables);

        public string TableReference;
        public string TableEntryReference;

        public LocalizedString()
        {
        }

        public LocalizedString(string p_table, string p_entry)
        {
            TableReference = p_table;
            TableEntryReference = p_entry;
        }

        public bool IsEmpty => string.IsNullOrEmpty(TableReference) || string.IsNullOrEmpty(TableEntryReference);

        public string GetLocalizedString()
        {
            // Ignores locales: one set of tables read from a file serves every lookup, unlike
            // Unity, which uses the selected locale's tables.
            if (_tables.Value.TryGetValue(TableReference ?? string.Empty, out Dictionary<string, string> l_table)
                && l_table.TryGetValue(TableEntryReference ?? string.Empty, out string l_text))
            {
                return l_text;
            }

            return $"No translation found for '{TableEntryReference}' in {TableReference}";
        }

        // File format: { "Table": { "key": "text" } }. A missing file leaves no tables.
        private static Tables LoadTables()
        {
            string l_path = Path.Combine(AppContext.BaseDirectory, "Localization", "StringTables.json");
            if (!File.Exists(l_path))
            {
                return new Tables();
            }

            return JsonSerializer.Deserialize<Tables>(File.ReadAllText(l_path))
                ?? new Tables();
        }
    }
}
