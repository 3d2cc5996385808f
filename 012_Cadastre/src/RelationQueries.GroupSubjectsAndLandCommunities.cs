/*
 * Produces flat lists of difference records for two kinds of register objects, group owners and
 * land communities. It runs the shared DiffObjects and CompareValues helpers over a pair of
 * objects and wraps every result in a ReferenceRecord. Each method is a lazy iterator that yields
 * base object differences first, then one block per field in a fixed order. Every record carries
 * both local ids, a section label, a per-field note and the two compared objects. Either argument
 * may be null, because every read goes through ?. and reaches the helpers as null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using App.Strings;
using GMLLib2;
using GMLLib2.EGiB;
using GMLLib2.GML;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        /// <summary>
        ///     Lists the differences between two group owners.
        /// </summary>
        public static IEnumerable<ReferenceRecord>
            CompareGroupSubjects(EGB_PodmiotGrupowy left, EGB_PodmiotGrupowy right)
        {
            // Read when the iterator body starts on the first MoveNext, not when the method is
            // called. Every record from this method shares this Description, while
            // CompareLandCommunities uses Text190 instead.
            var label = StringDecoder.Text186();
            // Becomes null when the object or its IdIIP is null, so a missing side still yields
            // records, only with a null Name. Ids and fields are read at enumeration time, so
            // changes made to the objects between the call and the iteration are seen.
            var leftId = left?.IdIIP?.LokalnyId;
            // The right object's id goes into ShortName of every record, beside the left id in
            // Name.
            var rightId = right?.IdIIP?.LokalnyId;

            // Only this block keeps the note from DiffObjects, because base object differences
            // already carry their own description. Every later block replaces the note with the
            // name of the field it compares.
            foreach (var result in DiffObjects(left, right))
                yield return new ReferenceRecord
                {
                    Name = leftId,
                    ShortName = rightId,
                    Description = label,
                    Note = result.Note,
                    Reference = result.Reference,
                    Key = result.Key,
                    Payload = left,
                    Tag = right
                };

            // From here on, each block reads one field from both sides through ?., so a null owner
            // passes null for that field. Only Reference and Key of each CompareValues result are
            // kept, and the Note is fixed per field.
            foreach (var result in CompareValues(left?.NazwaPelna, right?.NazwaPelna))
                yield return new ReferenceRecord
                {
                    Name = leftId,
                    ShortName = rightId,
                    Description = label,
                    Note = StringDecoder.Text181(),
                    Reference = result.Reference,
                    Key = result.Key,
                    Payload = left,
                    Tag = right
                };

            // Same pattern for NazwaSkrocona. Records appear in block order, so all NazwaPelna
            // differences come before these.
            foreach (var result in CompareValues(left?.NazwaSkrocona, right?.NazwaSkrocona))
                yield return new ReferenceRecord
                {
                    Name = leftId,
                    ShortName = rightId,
                    Description = label,
                    Note = StringDecoder.Text182(),
                    Reference = result.Reference,
                    Key = result.Key,
                    Payload = left,
                    Tag = right
                };

            // Regon is compared the same way, with its own note from Text183.
            foreach (var result in CompareValues(left?.Regon, right?.Regon))
                yield return new ReferenceRecord
                {
                    Name = leftId,
                    ShortName = rightId,
                    Description = label,
                    Note = StringDecoder.Text183(),
                    Reference = result.Reference,
                    Key = result.Key,
                    Payload = left,
                    Tag = right
                };

            // The cast boxes the status as Enum. When an owner is null, the lifted ?. value is
            // null and boxes to a null reference, so CompareValues sees null rather than a default
            // status value.
            foreach (var result in
                CompareValues((Enum)left?.Status, (Enum)right?.Status))
                yield return new ReferenceRecord
                {
                    Name = leftId,
                    ShortName = rightId,
                    Description = label,
                    Note = StringDecoder.Text173(),
                    Reference = result.Reference,
                    Key = result.Key,
                    Payload = left,
                    Tag = right
                };

            // Instytucja is passed as whole values, and whatever nested comparison takes place
            // happens inside CompareValues; each of its results becomes one record here.
            foreach (var result in
                CompareValues(left?.Instytucja, right?.Instytucja))
                yield return new ReferenceRecord
                {
                    Name = leftId,
                    ShortName = rightId,
                    Description = label,
                    Note = StringDecoder.Text187(),
                    Reference = result.Reference,
                    Key = result.Key,
                    Payload = left,
                    Tag = right
                };

            // Compares OsobaFizyczna4 on both sides under the note from Text188.
            foreach (var result in
                CompareValues(left?.OsobaFizyczna4, right?.OsobaFizyczna4))
                yield return new ReferenceRecord
                {
                    Name = leftId,
                    ShortName = rightId,
                    Description = label,
                    Note = StringDecoder.Text188(),
                    Reference = result.Reference,
                    Key = result.Key,
                    Payload = left,
                    Tag = right
                };

            // Compares Malzenstwo3 on both sides under the note from Text189.
            foreach (var result in
                CompareValues(left?.Malzenstwo3, right?.Malzenstwo3))
                yield return new ReferenceRecord
                {
                    Name = leftId,
                    ShortName = rightId,
                    Description = label,
                    Note = StringDecoder.Text189(),
                    Reference = result.Reference,
                    Key = result.Key,
                    Payload = left,
                    Tag = right
                };

            // Last block, so AdresSiedziby differences end the sequence. A caller that stops
            // enumerating early never runs this comparison.
            foreach (var result in
                CompareValues(left?.AdresSiedziby, right?.AdresSiedziby))
                yield return new ReferenceRecord
                {
                    Name = leftId,
                    ShortName = rightId,
                    Description = label,
                    Note = StringDecoder.Text185(),
                    Reference = result.Reference,
                    Key = result.Key,
                    Payload = left,
                    Tag = right
                };
        }

        /// <summary>
        ///     Lists the differences between two land communities.
        /// </summary>
        public static IEnumerable<ReferenceRecord>
            CompareLandCommunities(EGB_WspolnotaGruntowa firstCommunity, EGB_WspolnotaGruntowa secondCommunity)
        {
            // Read on the first MoveNext like the other fields. This Description marks every
            // record from this method as belonging to the land community comparison.
            var label = StringDecoder.Text190();
            // Null when firstCommunity or its IdIIP is null. It lands in Name of every record
            // below.
            var leftId = firstCommunity?.IdIIP?.LokalnyId;
            // Placed in ShortName, pairing the second community's id with the first one's.
            var rightId = secondCommunity?.IdIIP?.LokalnyId;

            // Only this block keeps the note from DiffObjects. The later blocks replace it with
            // a field name.
            foreach (var result in DiffObjects(firstCommunity, secondCommunity))
                yield return new ReferenceRecord
                {
                    Name = leftId,
                    ShortName = rightId,
                    Description = label,
                    Note = result.Note,
                    Reference = result.Reference,
                    Key = result.Key,
                    Payload = firstCommunity,
                    Tag = secondCommunity
                };

            // Field blocks start here. Each keeps only Reference and Key from CompareValues and
            // sets its own Note, with both communities attached as Payload and Tag.
            foreach (var result in CompareValues(firstCommunity?.Nazwa, secondCommunity?.Nazwa))
                yield return new ReferenceRecord
                {
                    Name = leftId,
                    ShortName = rightId,
                    Description = label,
                    Note = StringDecoder.Text191(),
                    Reference = result.Reference,
                    Key = result.Key,
                    Payload = firstCommunity,
                    Tag = secondCommunity
                };

            // The Note comes from Text173, the same source as the status block of
            // CompareGroupSubjects, so status differences from both methods carry the same note.
            // The Enum cast turns a missing community into a null argument.
            foreach (var result in
                CompareValues((Enum)firstCommunity?.Status, (Enum)secondCommunity?.Status))
                yield return new ReferenceRecord
                {
                    Name = leftId,
                    ShortName = rightId,
                    Description = label,
                    Note = StringDecoder.Text173(),
                    Reference = result.Reference,
                    Key = result.Key,
                    Payload = firstCommunity,
                    Tag = secondCommunity
                };

            // Compares SpolkaZarzadajaca under the note from Text192.
            foreach (var result in
                CompareValues(firstCommunity?.SpolkaZarzadajaca, secondCommunity?.SpolkaZarzadajaca))
                yield return new ReferenceRecord
                {
                    Name = leftId,
                    ShortName = rightId,
                    Description = label,
                    Note = StringDecoder.Text192(),
                    Reference = result.Reference,
                    Key = result.Key,
                    Payload = firstCommunity,
                    Tag = secondCommunity
                };

            // PodmiotUprawniony is compared as a whole value, so any deeper walk into it depends
            // on CompareValues.
            foreach (var result in
                CompareValues(firstCommunity?.PodmiotUprawniony, secondCommunity?.PodmiotUprawniony))
                yield return new ReferenceRecord
                {
                    Name = leftId,
                    ShortName = rightId,
                    Description = label,
                    Note = StringDecoder.Text193(),
                    Reference = result.Reference,
                    Key = result.Key,
                    Payload = firstCommunity,
                    Tag = secondCommunity
                };

            // Compares MalzenstwoUprawnione under the note from Text194, after the
            // PodmiotUprawniony records.
            foreach (var result in
                CompareValues(firstCommunity?.MalzenstwoUprawnione, secondCommunity?.MalzenstwoUprawnione))
                yield return new ReferenceRecord
                {
                    Name = leftId,
                    ShortName = rightId,
                    Description = label,
                    Note = StringDecoder.Text194(),
                    Reference = result.Reference,
                    Key = result.Key,
                    Payload = firstCommunity,
                    Tag = secondCommunity
                };

            // Final block, so OsobaFizycznaUprawniona differences end the sequence. Nothing after
            // it runs, and the iterator simply completes.
            foreach (var result in
                CompareValues(firstCommunity?.OsobaFizycznaUprawniona, secondCommunity?.OsobaFizycznaUprawniona))
                yield return new ReferenceRecord
                {
                    Name = leftId,
                    ShortName = rightId,
                    Description = label,
                    Note = StringDecoder.Text195(),
                    Reference = result.Reference,
                    Key = result.Key,
                    Payload = firstCommunity,
                    Tag = secondCommunity
                };
        }
    }
}
