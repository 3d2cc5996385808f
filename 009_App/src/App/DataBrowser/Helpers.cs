/*
 * Extension helpers for the data browser: joining parts while dropping empty ones, splitting
 * dotted text into a fixed six-slot array, formatting nullable dates with a fallback text,
 * shuffling a list in place, cleaning and renaming file names, and finding a feature row by its
 * geometry's user data. The methods do not call each other except the date overloads; Shuffle
 * alone uses shared state, the static random generator.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using App.Resources;
using SharpMap.Data;

namespace App.DataBrowser {
    internal static class Helpers {
        internal static string JoinNonEmpty(this string separator, string[] parts) {
            if (parts == null || parts.Length == 0) {
                return null;
            } else if (parts.Length == 1) {
                return parts[0];
            } else {
                // The first part is kept as is, even when empty; only later empty parts are
                // skipped, so ", " with {"a", "", "b"} gives "a, b" but {"", "b"} gives ", b".
                string result = parts[0];
                for (int index = 1; index < parts.Length; index++) {
                    if (!string.IsNullOrEmpty(parts[index])) {
                        result += separator + parts[index];
                    }
                }
                return result;
            }
        }

        internal static string JoinNonEmpty<T>(this string separator, IEnumerable<T> parts) {
            // The sequence is enumerated several times (counting, first item, remainder), so it
            // must yield the same items on each pass.
            if (parts == null || parts.Count() == 0) {
                return null;
            } else if (parts.Count() == 1) {
                return parts.FirstOrDefault()?.ToString();
            } else {
                // A null first item starts the result as null, which concatenation then treats as
                // empty.
                string result = parts.FirstOrDefault()?.ToString();
                foreach (var item in parts.Skip(1)) {
                    object t = item;
                    string item1 = t?.ToString();
                    if (!string.IsNullOrEmpty(item1)) {
                        result += separator + item1;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Text of the interface language; the program ships its texts in one language only, so
        /// this is the text itself.
        /// </summary>
        public static string t(this string text) => text;

        public static string[] SplitIntoParts(this string text, params char[] separators) {
            if (separators == null || separators.Length == 0) separators = new char[] { '.' };
            string[] result = new string[6];
            if (!string.IsNullOrEmpty(text)) {

                // Splitting happens only when the text contains a dot, whatever separators were
                // passed; otherwise the whole text goes to slot 0.
                if (text.Contains('.')) {
                    string[] array = text.Split(separators);
                    // At most six parts are copied and missing slots stay null: "a.b.c" gives
                    // {"a", "b", "c", null, null, null}.
                    for (int i = 0; i < array.Length && i <= 5; i++) {
                        result[i] = array[i];
                    }
                } else {
                    result[0] = text;
                }
            }
            return result;
        }


        public static string ToDateStringOrDefault(this DateTime? date) {
            // Both the date format and the text for a missing date come from the string table.
            return date?.ToString(StringTable.CachedString1()) ?? StringTable.CachedString2();
        }

        public static string ToDateStringOrDefault(this DateTime date) {
            return ((DateTime?)date).ToDateStringOrDefault();
        }

        public static string ToAlternateDateString(this DateTime? date) {
            return date?.ToString(StringTable.CachedString3()) ?? StringTable.CachedString2();
        }

        public static string ToAlternateDateString(this DateTime date) {
            return ((DateTime?)date).ToAlternateDateString();
        }

        /// <summary>
        /// Fisher–Yates shuffle: walks from the end, swapping each position n with a random index
        /// in 0..n inclusive, so an element may stay where it is.
        /// </summary>
        public static void Shuffle<T>(this IList<T> list) {
            int n = list.Count;
            while (n > 1) {
                n--;
                int k = random.Next(n + 1);
                T value = list[k];
                list[k] = list[n];
                list[n] = value;
            }
        }

        internal static string SanitizeFileName(string fileName, char replacement = '_') {
            // Each invalid character is replaced across the whole name, one character at a time.
            char[] anyOf = Path.GetInvalidFileNameChars();
            foreach (char c in anyOf) {
                fileName = fileName.Replace(c, replacement);
            }
            return fileName;
        }
        internal static string ChangeFileBaseName(string path, string newBaseName) {
            // Keeps the directory and the extension and swaps only the base name, so "dir/a.txt"
            // with "b" becomes "dir/b.txt".
            return Path.Combine(Path.GetDirectoryName(path), newBaseName + Path.GetExtension(path));
        }

        internal static FeatureDataRow FindRowByUserData(this FeatureDataTable table, Func<object, bool> predicate) {
            FeatureDataTable source = table;

            // Returns the first row in table order whose geometry has non-null user data that
            // satisfies the predicate, or null when none does.
            foreach (FeatureDataRow feature in ((DataTable)source).Rows) {

                if (feature.Geometry?.UserData != null) {
                    if (predicate(feature.Geometry.UserData))
                        return feature;
                }
            }
            return null;
        }

        /// <summary>
        /// One generator, created once, serves every Shuffle call.
        /// </summary>
        private static Random random = new Random();

    }
}
