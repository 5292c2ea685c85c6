// Stand-in for the NFCoreEx config element manager: reads a list of config tables and keeps their elements (id -> properties).
using System;
using System.Collections.Generic;

namespace NFCoreEx
{
    /// <summary>
    /// The config list (ListPath) names one table per line. A table is tab-separated text: a header row of
    /// property names, then one element per row; the first column is the element's ID. Tables are kept
    /// under their file name (the last part of the path), elements in file order.
    /// </summary>
    public class NFCElementManager
    {
        public const string ListPath = "Config/ConfigList";

        private static readonly NFCElementManager instance = new NFCElementManager();

        private readonly Dictionary<string, List<string>> ids = new Dictionary<string, List<string>>();
        private readonly Dictionary<string, Dictionary<string, Dictionary<string, string>>> elements =
            new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();

        public static NFCElementManager Instance
        {
            get { return instance; }
        }

        public void Load(string path, Func<object, string> loader)
        {
            ids.Clear();
            elements.Clear();
            foreach (string line in SplitLines(loader(path + ListPath)))
            {
                string tablePath = path + line.Trim();
                LoadTable(tablePath.Substring(tablePath.LastIndexOf('/') + 1), loader(tablePath));
            }
        }

        /// <summary>The element ids of a table in file order; empty for an unknown table.</summary>
        public string[] GetIds(string table)
        {
            List<string> list;
            return ids.TryGetValue(table, out list) ? list.ToArray() : new string[0];
        }

        /// <summary>An element's properties by name, or null when the table or id is unknown.</summary>
        public Dictionary<string, string> GetElement(string table, string id)
        {
            Dictionary<string, Dictionary<string, string>> rows;
            Dictionary<string, string> element;
            if (id == null || !elements.TryGetValue(table, out rows) || !rows.TryGetValue(id, out element))
            {
                return null;
            }
            return element;
        }

        private void LoadTable(string table, string text)
        {
            List<string> order = new List<string>();
            Dictionary<string, Dictionary<string, string>> rows = new Dictionary<string, Dictionary<string, string>>();
            string[] header = null;
            foreach (string line in SplitLines(text))
            {
                string[] cells = line.Split('\t');
                if (header == null)
                {
                    header = cells;
                    continue;
                }
                Dictionary<string, string> element = new Dictionary<string, string>();
                for (int i = 0; i < header.Length; i++)
                {
                    element[header[i].Trim()] = i < cells.Length ? cells[i].Trim() : string.Empty;
                }
                string id = cells[0].Trim();
                if (!rows.ContainsKey(id))
                {
                    order.Add(id);
                }
                rows[id] = element;
            }
            ids[table] = order;
            elements[table] = rows;
        }

        private static IEnumerable<string> SplitLines(string text)
        {
            foreach (string line in text.Replace("\r", string.Empty).Split('\n'))
            {
                if (line.Trim().Length > 0 && !line.StartsWith("#"))
                {
                    yield return line;
                }
            }
        }
    }
}
