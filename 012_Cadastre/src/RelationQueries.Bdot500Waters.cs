/*
 * Compares two BDOT500 water objects and streams one ReferenceRecord for each difference,
 * identifying both sides by their IdIIP local ids rather than by GmlId. The fields common to
 * BDOT500 objects are compared first through CompareBdot500Objects, whose items bring their own
 * notes. Then Geometria, RodzajObiektu, PoczatekGorySkarpy and KoniecGorySkarpy each go through
 * CompareValues with a fixed note.
 */
using App.Strings;
using GMLLib2.BDOT500;
using System.Collections.Generic;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        /// <summary>
        /// Lazy iterator like the other Diff methods: work happens only during enumeration, and a
        /// null argument sends null values for that side to the helpers.
        /// </summary>
        public static IEnumerable<ReferenceRecord> DiffWaters
            (this GMLLib2.BDOT500.OT_Wody firstWater,
            GMLLib2.BDOT500.OT_Wody secondWater)
        {
            var gmlid = StringDecoder.Text277();
            // Null when the object or its IdIIP is null, and records then carry a null Name or
            // ShortName.
            var firstLocalId = firstWater?.IdIIP?.LokalnyId;
            var secondLocalId = secondWater?.IdIIP?.LokalnyId;
            // Note is copied from each item here, because this helper covers several members and
            // labels its own differences; the later blocks set Note themselves.
            foreach (var item in CompareBdot500Objects(firstWater, secondWater))
            {
                yield return new ReferenceRecord
                {
                    Name = firstLocalId,
                    ShortName = secondLocalId,
                    Description = gmlid,
                    Note = item.Note,
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = firstWater,
                    Tag = secondWater
                };
            };
            // Geometria is compared apart from the common object fields, with the same note string
            // used for geometry in DiffPresentations.
            foreach (var item in CompareValues(firstWater?.Geometria, secondWater?.Geometria))
            {
                yield return new ReferenceRecord
                {
                    Name = firstLocalId,
                    ShortName = secondLocalId,
                    Description = gmlid,
                    Note = StringDecoder.Text68(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = firstWater,
                    Tag = secondWater
                };
            };
            foreach (var item in CompareValues(firstWater?.RodzajObiektu, secondWater?.RodzajObiektu))
            {
                yield return new ReferenceRecord
                {
                    Name = firstLocalId,
                    ShortName = secondLocalId,
                    Description = gmlid,
                    Note = StringDecoder.Text260(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = firstWater,
                    Tag = secondWater
                };
            };
            // Start and end of the slope top are separate members with separate notes, so a
            // consumer can tell which end differs.
            foreach (var item in CompareValues(firstWater?.PoczatekGorySkarpy, secondWater?.PoczatekGorySkarpy))
            {
                yield return new ReferenceRecord
                {
                    Name = firstLocalId,
                    ShortName = secondLocalId,
                    Description = gmlid,
                    Note = StringDecoder.Text272(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = firstWater,
                    Tag = secondWater
                };
            };
            // Last block, so records for KoniecGorySkarpy follow all others for this pair.
            foreach (var item in CompareValues(firstWater?.KoniecGorySkarpy, secondWater?.KoniecGorySkarpy))
            {
                yield return new ReferenceRecord
                {
                    Name = firstLocalId,
                    ShortName = secondLocalId,
                    Description = gmlid,
                    Note = StringDecoder.Text273(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = firstWater,
                    Tag = secondWater
                };
            };
        }
    }
}
