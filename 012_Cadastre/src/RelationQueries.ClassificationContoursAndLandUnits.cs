/*
 * Compares two cadastral objects of the same kind and turns every difference into a
 * ReferenceRecord. Each method is a lazy iterator. It first passes on the changes from
 * DiffObjects, then runs CompareValues over the type's own fields in a fixed order. Each record
 * carries both local ids, a per-type label in Description, and the two compared objects in Payload
 * and Tag.
 */
using GMLLib2.EGiB;
using GMLLib2.GML;

using System.Collections.Generic;

namespace Cadastre {
    public static partial class RelationQueries {

        /// <summary>
        /// Nothing runs until the result is enumerated, so exceptions from DiffObjects or
        /// CompareValues surface during enumeration. The null-conditional accesses mean this method
        /// does not dereference a null first or second.
        /// </summary>
        public static IEnumerable<ReferenceRecord> DiffClassificationContours(this EGB_KonturKlasyfikacyjny first, EGB_KonturKlasyfikacyjny second) {
            // These three values are computed once and shared by every record. Name holds first's
            // local id and ShortName holds second's, so either can be null when its object or
            // IdIIP is null.
            string label = App.Strings.StringDecoder.Text87(),
                firstId = first?.IdIIP?.LokalnyId, secondId = second?.IdIIP?.LokalnyId;

            // Changes from DiffObjects already carry their own Note, which is copied through; the
            // field comparisons below replace it with a fixed field label.
            foreach (var change in DiffObjects(first, second))
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = label, Note = change.Note, Reference = change.Reference, Key = change.Key, Payload = first, Tag = second, };

            // Each change that CompareValues yields becomes one record, so the total record count
            // is the sum of changes across all blocks. Geometry goes through the same comparison
            // as the scalar fields.
            foreach (var change in CompareValues(first?.Geometria, second?.Geometria))
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = label, Note = App.Strings.StringDecoder.Text68(), Reference = change.Reference, Key = change.Key, Payload = first, Tag = second, };

            foreach (var change in CompareValues(first?.IdKonturu, second?.IdKonturu))
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = label, Note = App.Strings.StringDecoder.Text88(), Reference = change.Reference, Key = change.Key, Payload = first, Tag = second, };

            // OZU and OZK are compared separately, so a difference in both yields two records with
            // different Notes.
            foreach (var change in CompareValues(first?.OZU, second?.OZU))
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = label, Note = App.Strings.StringDecoder.Text32(), Reference = change.Reference, Key = change.Key, Payload = first, Tag = second, };

            foreach (var change in CompareValues(first?.OZK, second?.OZK))
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = label, Note = App.Strings.StringDecoder.Text33(), Reference = change.Reference, Key = change.Key, Payload = first, Tag = second, };

            // Last block, so location differences always appear after every other field difference
            // for the same pair.
            foreach (var change in CompareValues(first?.LokalizacjaKonturu, second?.LokalizacjaKonturu))
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = label, Note = App.Strings.StringDecoder.Text89(), Reference = change.Reference, Key = change.Key, Payload = first, Tag = second, };

        }

        /// <summary>
        /// Same pattern as DiffClassificationContours for land registration units: DiffObjects
        /// first, then the unit's own fields, with Payload and Tag holding the compared objects.
        /// </summary>
        public static IEnumerable<ReferenceRecord> DiffLandUnits(this EGB_JednostkaRejestrowaGruntow first, EGB_JednostkaRejestrowaGruntow second) {
            // A label distinct from the contour one lets consumers tell by Description which
            // method produced a record.
            string label = App.Strings.StringDecoder.Text90(),
                firstId = first?.IdIIP?.LokalnyId, secondId = second?.IdIIP?.LokalnyId;

            // DiffObjects records are yielded before any field-level record, matching the contour
            // method's ordering.
            foreach (var change in DiffObjects(first, second))
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = label, Note = change.Note, Reference = change.Reference, Key = change.Key, Payload = first, Tag = second, };

            foreach (var change in CompareValues(first?.IdJednostkiRejestrowej, second?.IdJednostkiRejestrowej))
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = label, Note = App.Strings.StringDecoder.Text91(), Reference = change.Reference, Key = change.Key, Payload = first, Tag = second, };

            foreach (var change in CompareValues(first?.GrupaRejestrowa, second?.GrupaRejestrowa))
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = label, Note = App.Strings.StringDecoder.Text92(), Reference = change.Reference, Key = change.Key, Payload = first, Tag = second, };

            // Last block, so unit-location differences come after the id and group differences.
            foreach (var change in CompareValues(first?.LokalizacjaJRG, second?.LokalizacjaJRG))
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = label, Note = App.Strings.StringDecoder.Text93(), Reference = change.Reference, Key = change.Key, Payload = first, Tag = second, };

        }
    }
}
