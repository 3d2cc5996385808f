/*
 * Compares two accessory-room records of a unit and lazily turns each difference into a
 * ReferenceRecord. Differences come from the shared helpers DiffObjects, CompareValues and
 * DiffAreas in a fixed order: object-level first, then kind, area, additional information,
 * building id and building. Each record carries both rooms' local ids and both room objects, so a
 * consumer can trace it back without another lookup.
 */
using GMLLib2.EGiB;
using GMLLib2.GML;
using System.Collections.Generic;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        /// <summary>
        /// Either room may be null, because the null-conditional reads hand null on to the helpers
        /// instead of throwing. Since the method uses yield return, none of its body runs until the
        /// result is enumerated, and each new enumeration repeats every comparison.
        /// </summary>
        public static IEnumerable<ReferenceRecord> DiffRooms(this EGB_PomieszczeniePrzynalezneDoLokalu firstRoom, EGB_PomieszczeniePrzynalezneDoLokalu secondRoom)
        {
            // Computed once and reused as the Description of every record, so all entries from
            // this method share one kind label.
            var entryKind = App.Strings.StringDecoder.Text148();
            // Holds the first room's local id, which goes into Name; otherId holds the second
            // room's id and goes into ShortName.
            var secondId = firstRoom?.IdIIP?.LokalnyId;
            var otherId = secondRoom?.IdIIP?.LokalnyId;
            foreach (var objectRelation in DiffObjects(firstRoom, secondRoom))
            {
                // Unlike the later loops, this one keeps the Note from each DiffObjects result
                // rather than a fixed label, so the note text varies with the object-level item
                // that was found.
                yield return new ReferenceRecord
                {
                    Name = secondId,
                    ShortName = otherId,
                    Description = entryKind,
                    Note = objectRelation.Note,
                    Reference = objectRelation.Reference,
                    Key = objectRelation.Key,
                    Payload = firstRoom,
                    Tag = secondRoom
                };
            }
            foreach (var geometryRelation in CompareValues(firstRoom?.RodzajPomieszczeniaPrzynaleznego,
                secondRoom?.RodzajPomieszczeniaPrzynaleznego))
            {
                // In every loop Payload is the first room and Tag the second, in the same order as
                // Name and ShortName.
                yield return new ReferenceRecord
                {
                    Name = secondId,
                    ShortName = otherId,
                    Description = entryKind,
                    Note = App.Strings.StringDecoder.Text149(),
                    Reference = geometryRelation.Reference,
                    Key = geometryRelation.Key,
                    Payload = firstRoom,
                    Tag = secondRoom
                };
            }
            // Area goes through DiffAreas rather than CompareValues, so area values are not
            // compared the same way as the other fields.
            foreach (var areaItem in DiffAreas(firstRoom?.PowierzchniaPomieszczeniaPrzynaleznego, secondRoom?.PowierzchniaPomieszczeniaPrzynaleznego))
            {
                yield return new ReferenceRecord
                {
                    Name = secondId,
                    ShortName = otherId,
                    Description = entryKind,
                    Note = App.Strings.StringDecoder.Text150(),
                    Reference = areaItem.Reference,
                    Key = areaItem.Key,
                    Payload = firstRoom,
                    Tag = secondRoom
                };
            }
            foreach (var descriptionItem in CompareValues(firstRoom?.DodatkoweInformacje, secondRoom?.DodatkoweInformacje))
            {
                yield return new ReferenceRecord
                {
                    Name = secondId,
                    ShortName = otherId,
                    Description = entryKind,
                    Note = App.Strings.StringDecoder.Text75(),
                    Reference = descriptionItem.Reference,
                    Key = descriptionItem.Key,
                    Payload = firstRoom,
                    Tag = secondRoom
                };
            }
            // Building id and building link are compared separately, so each of the two loops can
            // add its own records for one room pair.
            foreach (var buildingIdItem in CompareValues(firstRoom?.IdBudynku,
                secondRoom?.IdBudynku))
            {
                yield return new ReferenceRecord
                {
                    Name = secondId,
                    ShortName = otherId,
                    Description = entryKind,
                    Note = App.Strings.StringDecoder.Text127(),
                    Reference = buildingIdItem.Reference,
                    Key = buildingIdItem.Key,
                    Payload = firstRoom,
                    Tag = secondRoom
                };
            }
            foreach (var buildingItem in CompareValues(firstRoom?.BudynekZPomieszczeniemPrzynaleznym, secondRoom?.BudynekZPomieszczeniemPrzynaleznym))
            {
                yield return new ReferenceRecord
                {
                    Name = secondId,
                    ShortName = otherId,
                    Description = entryKind,
                    Note = App.Strings.StringDecoder.Text151(),
                    Reference = buildingItem.Reference,
                    Key = buildingItem.Key,
                    Payload = firstRoom,
                    Tag = secondRoom
                };
            }
        }
    }
}
