// The model catalogue that the dictionary tables of the BDOT500 export (ReadTypeFeatures) read,
// declared nowhere in the first commit; written from its callers. Enum code lists take their
// descriptions from the label attributes of GMLLib2. No file holds the line and area class
// catalogues or their descriptors, so they are empty: every type the exports pass is an enum.
using NetTopologySuite.Features;
using System;
using System.Collections.Generic;

namespace GMLLib2.ModelGML
{
    internal static class ModelInfo
    {
        /// <summary>
        /// Type of a dictionary column; a column is named after its type and position.
        /// </summary>
        internal enum AtrybuType { String, Integer }

        internal class KlasaModelu
        {
            public string Kod;
        }

        internal static class Factory
        {
            internal static readonly Dictionary<int, Dictionary<Type, KlasaModelu>> Linie = new Dictionary<int, Dictionary<Type, KlasaModelu>>();
            internal static readonly Dictionary<int, Dictionary<Type, KlasaModelu>> Powierzchnie = new Dictionary<int, Dictionary<Type, KlasaModelu>>();

            internal static class Tlumaczenie_SL
            {
                internal static readonly Dictionary<string, string> Slownik_OpisatorzyObiektow_List = new Dictionary<string, string>();
            }
        }

        internal static TValue GetValueOrDefault<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key)
        {
            return dictionary.TryGetValue(key, out var value) ? value : default(TValue);
        }

        internal static void Add(this AttributesTable table, KeyValuePair<AtrybuType, object> column)
        {
            table.Add(column.Key.ToString() + table.Count, column.Value);
        }
    }

    /// <summary>
    /// Code of a static field of a code-list class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    internal class OptionAttribute : Attribute
    {
        public string Value { get; }

        public OptionAttribute(string value)
        {
            this.Value = value;
        }
    }
}
