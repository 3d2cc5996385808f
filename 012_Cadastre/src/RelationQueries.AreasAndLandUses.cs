/*
 * Compares two area values, or two EGB_Klasouzytek records, and lazily yields one ReferenceRecord
 * for each field that AreEqual reports as different. In every record, Reference holds the first
 * object's field text, Key holds the second's, and Payload and Tag hold the two objects being
 * compared. DiffLandUses checks OFU, OZU and OZK, then reuses DiffAreas on Powierzchnia. Both
 * methods are iterators, so no comparison runs until the caller enumerates the result.
 */
using App.Geometry;
using App.Strings;
using GMLLib2.EGiB;
using System.Collections.Generic;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        /// <summary>
        /// Funkcja porównująca dwa obiekty powierzchni.
        /// </summary>
        /// <param name="first"> Pierwszy obiekt porównywany. </param>
        /// <param name="second"> Drugi obiekt porównywany. </param>
        /// <returns> Zwraca opisy różnic jednostki miary oraz wartości powierzchni. </returns>
        public static IEnumerable<ReferenceRecord> DiffAreas(NumericValue first, NumericValue second)
        {
            // Null-conditional access lets a null object reach AreEqual as a null unit instead of
            // throwing here.
            if (!AreEqual(first?.Uom, second?.Uom))
            {
                yield return new ReferenceRecord
                {
                    Note = StringDecoder.Text29(),
                    Reference = first?.Uom?.ToString(),
                    Key = second?.Uom?.ToString(),
                    Payload = first,
                    Tag = second
                };
            }
            // This check is independent of the unit check, so a differing unit and value yield two
            // records, unit first.
            if (!AreEqual(first?.Value, second?.Value))
            {
                yield return new ReferenceRecord
                {
                    Note = StringDecoder.Text30(),
                    Reference = first?.Value?.ToString(),
                    Key = second?.Value?.ToString(),
                    Payload = first,
                    Tag = second
                };
            }
        }
        /// <summary>
        /// Funkcja porównująca dwa klasoużytki.
        /// </summary>
        /// <param name="first">Pierwszy klasoużytek porównywany</param>
        /// <param name="second">Drugi klasoużytek porównywany</param>
        /// <returns>Zwraca opisy różnic oznaczeń OFU, OZU, OZK oraz powierzchni</returns>
        public static IEnumerable<ReferenceRecord> DiffLandUses(EGB_Klasouzytek first, EGB_Klasouzytek second)
        {
            // Checks run in a fixed order: OFU, OZU, OZK, then area. Callers receive the records
            // in that order.
            if (!AreEqual(first?.OFU, second?.OFU))
            {
                yield return new ReferenceRecord
                {
                    Note = StringDecoder.Text31(),
                    Reference = first?.OFU?.ToString(),
                    Key = second?.OFU?.ToString(),
                    Payload = first,
                    Tag = second
                };
            }
            if (!AreEqual(first?.OZU, second?.OZU))
            {
                yield return new ReferenceRecord
                {
                    Note = StringDecoder.Text32(),
                    Reference = first?.OZU?.ToString(),
                    Key = second?.OZU?.ToString(),
                    Payload = first,
                    Tag = second
                };
            }
            if (!AreEqual(first?.OZK, second?.OZK))
            {
                yield return new ReferenceRecord
                {
                    Note = StringDecoder.Text33(),
                    Reference = first?.OZK?.ToString(),
                    Key = second?.OZK?.ToString(),
                    Payload = first,
                    Tag = second
                };
            }
            // A null first or second is passed as a null area, and DiffAreas handles it.
            foreach (var difference in DiffAreas(first?.Powierzchnia, second?.Powierzchnia))
            {
                // Re-wrapping puts the whole land-use records into Payload and Tag in place of the
                // nested NumericValue objects, and adds a prefix to the note. Reference and Key
                // still carry the area texts.
                yield return new ReferenceRecord
                {
                    Note = StringDecoder.Text34() + difference.Note,
                    Reference = difference.Reference,
                    Key = difference.Key,
                    Payload = first,
                    Tag = second
                };
            }
            yield break;
        }
    }
}
