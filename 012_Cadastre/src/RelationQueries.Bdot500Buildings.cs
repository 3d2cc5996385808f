/*
 * Turns a comparison of two BDOT500 objects of the same kind into a flat, lazily produced sequence
 * of ReferenceRecord rows. There is one DiffBuildingObjects overload for each of three object
 * kinds, and the compile-time types of the arguments choose which one runs. Each overload first
 * relays the rows from CompareBdot500Objects, then runs CompareValues over its kind's own
 * attributes in a fixed order and tags each result with a note for that attribute. Every row
 * carries both local identifiers, a per-kind label from StringDecoder, and both input objects in
 * Payload and Tag, so a consumer can get from a row back to the pair that produced it.
 */
using System.Collections.Generic;
using App.Strings;
using GMLLib2.BDOT500;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        /// <summary>
        /// Lazy iterator: nothing runs until the result is enumerated, and each enumeration repeats
        /// every lookup and comparison. Records come in a fixed order: those from CompareBdot500Objects first, then
        /// geometry, kind, direction polyline and linked buildings.
        /// </summary>
        private static IEnumerable<ReferenceRecord> DiffBuildingObjects(OT_ObiektTrwaleZwiazanyZBudynkami sourceObject, OT_ObiektTrwaleZwiazanyZBudynkami targetObject)
        {
            // The label is read once, before any loop, so every row from this call shares the same
            // Description.
            string typeCode = StringDecoder.Text259();
            // The null-conditional chain gives null when the object, its IdIIP or the id is
            // missing, so these lines do not throw and such rows simply carry a null Name.
            string sourceLocalId = sourceObject?.IdIIP?.LokalnyId;
            // ShortName holds the target's id, so Name and ShortName together identify the pair a
            // row came from.
            string targetLocalId = targetObject?.IdIIP?.LokalnyId;

            // These records keep the Note, Reference and Key from CompareBdot500Objects' results. The attribute loops
            // below replace Note with their own fixed text.
            foreach (var sourceCurrent in CompareBdot500Objects(sourceObject, targetObject))
            {
                yield return new ReferenceRecord()
                {
                    Name = sourceLocalId,
                    ShortName = targetLocalId,
                    Description = typeCode,
                    Note = sourceCurrent.Note,
                    Reference = sourceCurrent.Reference,
                    Key = sourceCurrent.Key,
                    Payload = sourceObject,
                    Tag = targetObject
                };
            }
            // Geometry is the first attribute compared. Its note, Text68, is the same in all three
            // overloads, so rows from different kinds are told apart by Description, not by Note.
            foreach (var geometryCurrent in CompareValues(sourceObject?.Geometria, targetObject?.Geometria))
            {
                yield return new ReferenceRecord() { Name = sourceLocalId, ShortName = targetLocalId, Description = typeCode, Note = StringDecoder.Text68(), Reference = geometryCurrent.Reference, Key = geometryCurrent.Key, Payload = sourceObject, Tag = targetObject };
            }
            foreach (var typeCurrent in CompareValues(sourceObject?.RodzajObiektu, targetObject?.RodzajObiektu))
            {
                yield return new ReferenceRecord() { Name = sourceLocalId, ShortName = targetLocalId, Description = typeCode, Note = StringDecoder.Text260(), Reference = typeCurrent.Reference, Key = typeCurrent.Key, Payload = sourceObject, Tag = targetObject };
            }
            foreach (var polylineCurrent in CompareValues(sourceObject?.PoliliniaKierunkowa, targetObject?.PoliliniaKierunkowa))
            {
                yield return new ReferenceRecord() { Name = sourceLocalId, ShortName = targetLocalId, Description = typeCode, Note = StringDecoder.Text145(), Reference = polylineCurrent.Reference, Key = polylineCurrent.Key, Payload = sourceObject, Tag = targetObject };
            }
            // Only this overload compares BudynekZObiektami. Each loop finishes before the next
            // starts, so these rows always follow the polyline rows.
            foreach (var referenceCurrent in CompareValues(sourceObject?.BudynekZObiektami, targetObject?.BudynekZObiektami))
            {
                yield return new ReferenceRecord() { Name = sourceLocalId, ShortName = targetLocalId, Description = typeCode, Note = StringDecoder.Text261(), Reference = referenceCurrent.Reference, Key = referenceCurrent.Key, Payload = sourceObject, Tag = targetObject };
            }
        }
        /// <summary>
        /// Same shape as the overload above, but for OT_Budowle and with its own label. After the
        /// relayed common rows it compares Geometria, RodzajBudowli and PoliliniaKierunkowa, in
        /// that order.
        /// </summary>
        private static IEnumerable<ReferenceRecord> DiffBuildingObjects(OT_Budowle firstSource, OT_Budowle secondSource)
        {
            string typeCode = StringDecoder.Text262();
            string sourceLocalId = firstSource?.IdIIP?.LokalnyId;
            string targetLocalId = secondSource?.IdIIP?.LokalnyId;

            // Relayed rows keep the Note, Reference and Key that CompareBdot500Objects set. This
            // loop adds only the identifying fields and the two objects.
            foreach (var sourceCurrent in CompareBdot500Objects(firstSource, secondSource))
            {
                yield return new ReferenceRecord()
                {
                    Name = sourceLocalId,
                    ShortName = targetLocalId,
                    Description = typeCode,
                    Note = sourceCurrent.Note,
                    Reference = sourceCurrent.Reference,
                    Key = sourceCurrent.Key,
                    Payload = firstSource,
                    Tag = secondSource
                };
            }
            foreach (var geometryCurrent in CompareValues(firstSource?.Geometria, secondSource?.Geometria))
            {
                yield return new ReferenceRecord() { Name = sourceLocalId, ShortName = targetLocalId, Description = typeCode, Note = StringDecoder.Text68(), Reference = geometryCurrent.Reference, Key = geometryCurrent.Key, Payload = firstSource, Tag = secondSource };
            }
            foreach (var typeCurrent in CompareValues(firstSource?.RodzajBudowli, secondSource?.RodzajBudowli))
            {
                yield return new ReferenceRecord() { Name = sourceLocalId, ShortName = targetLocalId, Description = typeCode, Note = StringDecoder.Text263(), Reference = typeCurrent.Reference, Key = typeCurrent.Key, Payload = firstSource, Tag = secondSource };
            }
            // The polyline note, Text145, is the one the first overload also uses, so polyline
            // rows of both kinds carry the same Note.
            foreach (var polylineCurrent in CompareValues(firstSource?.PoliliniaKierunkowa, secondSource?.PoliliniaKierunkowa))
            {
                yield return new ReferenceRecord() { Name = sourceLocalId, ShortName = targetLocalId, Description = typeCode, Note = StringDecoder.Text145(), Reference = polylineCurrent.Reference, Key = polylineCurrent.Key, Payload = firstSource, Tag = secondSource };
            }
        }
        /// <summary>
        /// Block overload: after the relayed common rows it compares geometry, RodzajBloku,
        /// OznaczenieBloku, then the highest and lowest storey numbers, in that order.
        /// </summary>
        private static IEnumerable<ReferenceRecord> DiffBuildingObjects(OT_BlokBudynku source, OT_BlokBudynku other)
        {
            // Despite the different local name, this value fills Description on every row, as the
            // type code does in the other overloads.
            string blockLabel = StringDecoder.Text258();
            string firstLocalId = source?.IdIIP?.LokalnyId;
            string secondLocalId = other?.IdIIP?.LokalnyId;

            // The first argument takes the source role: its id goes to Name and the object to
            // Payload, while the second argument fills ShortName and Tag.
            foreach (var firstCurrent in CompareBdot500Objects(source, other))
            {
                yield return new ReferenceRecord()
                {
                    Name = firstLocalId,
                    ShortName = secondLocalId,
                    Description = blockLabel,
                    Note = firstCurrent.Note,
                    Reference = firstCurrent.Reference,
                    Key = firstCurrent.Key,
                    Payload = source,
                    Tag = other
                };
            }

            foreach (var geometryCurrent in CompareValues(source?.Geometria, other?.Geometria))
            {
                yield return new ReferenceRecord() { Name = firstLocalId, ShortName = secondLocalId, Description = blockLabel, Note = StringDecoder.Text68(), Reference = geometryCurrent.Reference, Key = geometryCurrent.Key, Payload = source, Tag = other };
            }
            foreach (var thirdCurrent in CompareValues(source?.RodzajBloku, other?.RodzajBloku))
            {
                yield return new ReferenceRecord() { Name = firstLocalId, ShortName = secondLocalId, Description = blockLabel, Note = StringDecoder.Text139(), Reference = thirdCurrent.Reference, Key = thirdCurrent.Key, Payload = source, Tag = other };
            }
            foreach (var fourthCurrent in CompareValues(source?.OznaczenieBloku, other?.OznaczenieBloku))
            {
                yield return new ReferenceRecord() { Name = firstLocalId, ShortName = secondLocalId, Description = blockLabel, Note = StringDecoder.Text140(), Reference = fourthCurrent.Reference, Key = fourthCurrent.Key, Payload = source, Tag = other };
            }
            // Rows for the highest storey number come before those for the lowest, so for each
            // pair a consumer reading in order sees them in that sequence.
            foreach (var fifthCurrent in CompareValues(source?.NumerNajwyzszejKondygnacji, other?.NumerNajwyzszejKondygnacji))
            {
                yield return new ReferenceRecord() { Name = firstLocalId, ShortName = secondLocalId, Description = blockLabel, Note = StringDecoder.Text141(), Reference = fifthCurrent.Reference, Key = fifthCurrent.Key, Payload = source, Tag = other };
            }
            // This is the last loop, so lowest-storey rows end the sequence. A new attribute
            // comparison added after it leaves the order of all existing rows unchanged.
            foreach (var sixthCurrent in CompareValues(source?.NumerNajnizszejKondygnacji, other?.NumerNajnizszejKondygnacji))
            {
                yield return new ReferenceRecord() { Name = firstLocalId, ShortName = secondLocalId, Description = blockLabel, Note = StringDecoder.Text142(), Reference = sixthCurrent.Reference, Key = sixthCurrent.Key, Payload = source, Tag = other };
            }
        }
    }
}
