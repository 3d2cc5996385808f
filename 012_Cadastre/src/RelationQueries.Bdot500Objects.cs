/*
 * Compares two BDOT500 objects field by field. Each record from the shared CompareValues helper
 * becomes a ReferenceRecord carrying both objects' local identifiers, a note for the field, and
 * the two compared objects. CompareBdot500Objects covers the fields every OT_ObiektBDOT500 has.
 * CompareUnlistedBuildings reuses it for the shared part of an unlisted building, re-labels those
 * records with a building description, and then adds building-specific fields. Both methods are
 * lazy iterators, so no comparison runs until the result is enumerated, and records come out in
 * the fixed order of the field groups.
 */
namespace Cadastre
{
    using App.Geometry;
    using App.Strings;
    using GMLLib2.BDOT500;
    using System.Collections.Generic;

    public static partial class RelationQueries
    {
        /// <summary>
        /// Either argument may be null. The null-conditional reads then pass null for every field
        /// into CompareValues, so how a missing object is reported depends on that helper. Each
        /// group takes only Reference and Key from the helper's record and supplies its own Name,
        /// ShortName, Note, Payload and Tag.
        /// </summary>
        public static IEnumerable<ReferenceRecord> CompareBdot500Objects(OT_ObiektBDOT500 source, OT_ObiektBDOT500 other)
        {
            // Despite its name, category holds the source object's local identifier, and objectTag
            // holds the other object's. They become Name and ShortName on every record, so a
            // caller can tell which pair of objects a record came from.
            string category = source?.IdIIP?.LokalnyId;
            string objectTag = other?.IdIIP?.LokalnyId;

            // The identifiers themselves are compared first, so records about them come before
            // those for the other attributes.
            foreach (ReferenceRecord firstCurrent in CompareValues(category, objectTag))
            {
                ReferenceRecord record = new ReferenceRecord();
                record.Name = category;
                record.ShortName = objectTag;
                record.Note = StringDecoder.Text39();
                record.Reference = firstCurrent.Reference;
                record.Key = firstCurrent.Key;
                // Payload and Tag hold references to the compared objects themselves, so later
                // changes to those objects show through the records.
                record.Payload = source;
                record.Tag = other;
                yield return record;
            }

            // Each following group differs only in the field pair passed to CompareValues and the
            // note it attaches, so a new field can be added by repeating this block with its own
            // note.
            foreach (ReferenceRecord secondCurrent in CompareValues(source?.Zrodlo, other?.Zrodlo))
            {
                ReferenceRecord record = new ReferenceRecord();
                record.Name = category;
                record.ShortName = objectTag;
                record.Note = StringDecoder.Text214();
                record.Reference = secondCurrent.Reference;
                record.Key = secondCurrent.Key;
                record.Payload = source;
                record.Tag = other;
                yield return record;
            }

            foreach (ReferenceRecord thirdCurrent in CompareValues(source?.DataPrzyjeciaDoZasobu, other?.DataPrzyjeciaDoZasobu))
            {
                ReferenceRecord record = new ReferenceRecord();
                record.Name = category;
                record.ShortName = objectTag;
                record.Note = StringDecoder.Text215();
                record.Reference = thirdCurrent.Reference;
                record.Key = thirdCurrent.Key;
                record.Payload = source;
                record.Tag = other;
                yield return record;
            }

            foreach (ReferenceRecord fourthCurrent in CompareValues(source?.InformacjaDodatkowa, other?.InformacjaDodatkowa))
            {
                ReferenceRecord record = new ReferenceRecord();
                record.Name = category;
                record.ShortName = objectTag;
                record.Note = StringDecoder.Text220();
                record.Reference = fourthCurrent.Reference;
                record.Key = fourthCurrent.Key;
                record.Payload = source;
                record.Tag = other;
                yield return record;
            }

            foreach (ReferenceRecord fifthCurrent in CompareValues(source?.NumerOperatu, other?.NumerOperatu))
            {
                ReferenceRecord record = new ReferenceRecord();
                record.Name = category;
                record.ShortName = objectTag;
                record.Note = StringDecoder.Text216();
                record.Reference = fifthCurrent.Reference;
                record.Key = fifthCurrent.Key;
                record.Payload = source;
                record.Tag = other;
                yield return record;
            }
        }

        /// <summary>
        /// The base iterator is consumed inside this one, so its records are rebuilt rather than
        /// passed through. Their Note, Reference and Key survive, while Description is added here
        /// and is never set by CompareBdot500Objects.
        /// </summary>
        public static IEnumerable<ReferenceRecord> CompareUnlistedBuildings(OT_BudynekNiewykazanyWEGIB source, OT_BudynekNiewykazanyWEGIB other)
        {
            // The label is read once per enumeration and shared by every record this call
            // produces.
            string recordLabel = StringDecoder.Text256();
            string firstLocalId = source?.IdIIP?.LokalnyId;
            string secondLocalId = other?.IdIIP?.LokalnyId;

            foreach (ReferenceRecord itemCurrent in CompareBdot500Objects(source, other))
            {
                ReferenceRecord record = new ReferenceRecord();
                // These are the same identifiers the base method already used for Name and
                // ShortName, so rebuilding the records keeps both halves of the output labelled
                // alike.
                record.Name = firstLocalId;
                record.ShortName = secondLocalId;
                record.Description = recordLabel;
                record.Note = itemCurrent.Note;
                record.Reference = itemCurrent.Reference;
                record.Key = itemCurrent.Key;
                record.Payload = source;
                record.Tag = other;
                yield return record;
            }

            // The casts to Geometry2 decide which CompareValues overload compares the geometries.
            // Geometry records follow all records from the shared fields.
            foreach (ReferenceRecord geometryCurrent in CompareValues((Geometry2)source?.Geometria, (Geometry2)other?.Geometria))
            {
                ReferenceRecord record = new ReferenceRecord();
                record.Name = firstLocalId;
                record.ShortName = secondLocalId;
                record.Description = recordLabel;
                record.Note = StringDecoder.Text68();
                record.Reference = geometryCurrent.Reference;
                record.Key = geometryCurrent.Key;
                record.Payload = source;
                record.Tag = other;
                yield return record;
            }

            foreach (ReferenceRecord kindCurrent in CompareValues(source?.RodzajKST, other?.RodzajKST))
            {
                ReferenceRecord record = new ReferenceRecord();
                record.Name = firstLocalId;
                record.ShortName = secondLocalId;
                record.Description = recordLabel;
                record.Note = StringDecoder.Text257();
                record.Reference = kindCurrent.Reference;
                record.Key = kindCurrent.Key;
                record.Payload = source;
                record.Tag = other;
                yield return record;
            }

            foreach (ReferenceRecord statusCurrent in CompareValues(source?.Status, other?.Status))
            {
                ReferenceRecord record = new ReferenceRecord();
                record.Name = firstLocalId;
                record.ShortName = secondLocalId;
                record.Description = recordLabel;
                record.Note = StringDecoder.Text173();
                record.Reference = statusCurrent.Reference;
                record.Key = statusCurrent.Key;
                record.Payload = source;
                record.Tag = other;
                yield return record;
            }

            // Above-ground and underground floor counts are compared in separate groups, each with
            // its own note, so the two counts can be told apart in the output.
            foreach (ReferenceRecord aboveGroundFloorsCurrent in CompareValues(source?.LiczbaKondygnacjiNadziemnych, other?.LiczbaKondygnacjiNadziemnych))
            {
                ReferenceRecord record = new ReferenceRecord();
                record.Name = firstLocalId;
                record.ShortName = secondLocalId;
                record.Description = recordLabel;
                record.Note = StringDecoder.Text129();
                record.Reference = aboveGroundFloorsCurrent.Reference;
                record.Key = aboveGroundFloorsCurrent.Key;
                record.Payload = source;
                record.Tag = other;
                yield return record;
            }

            foreach (ReferenceRecord undergroundFloorsCurrent in CompareValues(source?.LiczbaKondygnacjiPodziemnych, other?.LiczbaKondygnacjiPodziemnych))
            {
                ReferenceRecord record = new ReferenceRecord();
                record.Name = firstLocalId;
                record.ShortName = secondLocalId;
                record.Description = recordLabel;
                record.Note = StringDecoder.Text130();
                record.Reference = undergroundFloorsCurrent.Reference;
                record.Key = undergroundFloorsCurrent.Key;
                record.Payload = source;
                record.Tag = other;
                yield return record;
            }
        }
    }
}
