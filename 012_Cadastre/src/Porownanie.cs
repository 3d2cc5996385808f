/*
 * Compares two versions of a utility-network record field by field and reports each difference as
 * a ReferenceRecord. The three methods nest: the conduit comparison runs the utility-object
 * comparison, which runs the general-object comparison, and each level then appends its own
 * fields. Every field pair goes through CompareValues, and each item it yields becomes one record.
 * That record carries both local identifiers, a label for the field, the item's Reference and Key,
 * and both compared objects. All methods are iterators, so nothing is compared until the caller
 * enumerates the result, and records come out in the fixed order of the fields below.
 */
using GMLLib2.GESUT;
using System.Collections.Generic;
namespace Cadastre
{
    public static partial class
        RelationQueries
    {

        /// <summary>
        /// Base level of the chain. Either argument may be null, since every member access uses ?.,
        /// so a missing object passes null for each of its fields to CompareValues.
        /// </summary>
        public static IEnumerable<ReferenceRecord>
            DiffGeneralObjects(GES_OgolnyObiekt oldObject, GES_OgolnyObiekt newObject)
        {
            string oldId = null;
            string newId = null;
            // Identifiers are read once and reused for every record from this method, so when an
            // object or its IdIIP is null, the records carry null as Name or ShortName.
            oldId = oldObject?.IdIIP?.LokalnyId;
            newId = newObject?.IdIIP?.LokalnyId;

            // The identifier itself is the first field compared. One record is produced per item
            // CompareValues yields, so a field may add zero, one or several records.
            foreach (var item in CompareValues(oldId, newId))
            {
                // Name holds the old identifier and ShortName the new one. Payload and Tag keep
                // the whole old and new objects, so a consumer can return to them from any single
                // difference.
                yield return new ReferenceRecord
                {
                    Name = oldId,
                    ShortName = newId,
                    Note = App.Strings.StringDecoder.Text39(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = oldObject,
                    Tag = newObject
                };
            }

            // Each later block repeats the same pattern with another field and its own label from
            // StringDecoder. Only the compared values and Note differ between blocks.
            foreach (var item in CompareValues(oldObject?.Zrodlo, newObject?.Zrodlo))
            {
                yield return new ReferenceRecord
                {
                    Name = oldId,
                    ShortName = newId,
                    Note = App.Strings.StringDecoder.Text214(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = oldObject,
                    Tag = newObject
                };
            }

            foreach (var item in CompareValues(oldObject?.DataPrzyjeciaDoZasobu, newObject?.DataPrzyjeciaDoZasobu))
            {
                yield return new ReferenceRecord
                {
                    Name = oldId,
                    ShortName = newId,
                    Note = App.Strings.StringDecoder.Text215(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = oldObject,
                    Tag = newObject
                };
            }

            foreach (var item in CompareValues(oldObject?.NumerOperatu, newObject?.NumerOperatu))
            {
                yield return new ReferenceRecord
                {
                    Name = oldId,
                    ShortName = newId,
                    Note = App.Strings.StringDecoder.Text216(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = oldObject,
                    Tag = newObject
                };
            }
        }

        /// <summary>
        /// Extends the general comparison. A GES_ObiektGESUT is passed straight to
        /// DiffGeneralObjects, so it must derive from GES_OgolnyObiekt, and the shared fields come
        /// first in the output.
        /// </summary>
        public static IEnumerable<ReferenceRecord>
            DiffUtilityObjects(GES_ObiektGESUT sourceObject, GES_ObiektGESUT targetObject)
        {
            string sourceId = null;
            string targetId = null;
            sourceId = sourceObject?.IdIIP?.LokalnyId;
            targetId = targetObject?.IdIIP?.LokalnyId;

            // Inner records are rebuilt rather than passed through. They keep Note, Reference and
            // Key but take identifiers and objects from this level's arguments. Because the same
            // objects were passed down, those values come out equal to the inner ones.
            foreach (var item in DiffGeneralObjects(sourceObject, targetObject))
            {
                yield return new ReferenceRecord
                {
                    Name = sourceId,
                    ShortName = targetId,
                    Note = item.Note,
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = sourceObject,
                    Tag = targetObject
                };
            }

            // From here on the fields are specific to utility objects, each labelled with its own
            // text and emitted after all general-object differences.
            foreach (var item in CompareValues(sourceObject?.Status, targetObject?.Status))
            {
                yield return new ReferenceRecord
                {
                    Name = sourceId,
                    ShortName = targetId,
                    Note = App.Strings.StringDecoder.Text173(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = sourceObject,
                    Tag = targetObject
                };
            }

            foreach (var item in CompareValues(sourceObject?.Eksploatacja, targetObject?.Eksploatacja))
            {
                yield return new ReferenceRecord
                {
                    Name = sourceId,
                    ShortName = targetId,
                    Note = App.Strings.StringDecoder.Text217(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = sourceObject,
                    Tag = targetObject
                };
            }

            foreach (var item in CompareValues(sourceObject?.Wladajacy, targetObject?.Wladajacy))
            {
                yield return new ReferenceRecord
                {
                    Name = sourceId,
                    ShortName = targetId,
                    Note = App.Strings.StringDecoder.Text218(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = sourceObject,
                    Tag = targetObject
                };
            }

            foreach (var item in CompareValues(sourceObject?.IdBranzowy, targetObject?.IdBranzowy))
            {
                yield return new ReferenceRecord
                {
                    Name = sourceId,
                    ShortName = targetId,
                    Note = App.Strings.StringDecoder.Text219(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = sourceObject,
                    Tag = targetObject
                };
            }

            foreach (var item in CompareValues(sourceObject?.InformacjaDodatkowa, targetObject?.InformacjaDodatkowa))
            {
                yield return new ReferenceRecord
                {
                    Name = sourceId,
                    ShortName = targetId,
                    Note = App.Strings.StringDecoder.Text220(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = sourceObject,
                    Tag = targetObject
                };
            }

            // Heights are a list of references and go through the same comparer as a whole list.
            foreach (var item in CompareValues(sourceObject?.RzednaObiektu, targetObject?.RzednaObiektu))
            {
                yield return new ReferenceRecord
                {
                    Name = sourceId,
                    ShortName = targetId,
                    Note = App.Strings.StringDecoder.Text221(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = sourceObject,
                    Tag = targetObject
                };
            }
        }

        /// <summary>
        /// Top of the chain for conduits. Its output starts with all general and utility-object
        /// differences, followed by geometry, function and route, in that order.
        /// </summary>
        public static IEnumerable<ReferenceRecord>
            DiffConduits(GES_Przewod sourceObject, GES_Przewod targetObject)
        {
            string sourceId = null;
            string targetId = null;
            sourceId = sourceObject?.IdIIP?.LokalnyId;
            targetId = targetObject?.IdIIP?.LokalnyId;

            // Records from both lower levels arrive here already flattened by DiffUtilityObjects
            // and are rewrapped once more in the same way.
            foreach (var item in DiffUtilityObjects(sourceObject, targetObject))
            {
                yield return new ReferenceRecord
                {
                    Name = sourceId,
                    ShortName = targetId,
                    Note = item.Note,
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = sourceObject,
                    Tag = targetObject
                };
            }

            // Geometry goes through the same CompareValues comparison as the scalar fields; whether two
            // shapes count as equal depends entirely on what CompareValues does for this type.
            foreach (var item in CompareValues(sourceObject?.Geometria, targetObject?.Geometria))
            {
                yield return new ReferenceRecord
                {
                    Name = sourceId,
                    ShortName = targetId,
                    Note = App.Strings.StringDecoder.Text68(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = sourceObject,
                    Tag = targetObject
                };
            }

            // Because results are yielded lazily, a caller that stops enumerating early never
            // reaches the comparison of these trailing fields.
            foreach (var item in CompareValues(sourceObject?.Function, targetObject?.Function))
            {
                yield return new ReferenceRecord
                {
                    Name = sourceId,
                    ShortName = targetId,
                    Note = App.Strings.StringDecoder.Text222(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = sourceObject,
                    Tag = targetObject
                };
            }

            // Przebieg is the last field compared, so any records it produces end the sequence.
            foreach (var item in CompareValues(sourceObject?.Przebieg, targetObject?.Przebieg))
            {
                yield return new ReferenceRecord
                {
                    Name = sourceId,
                    ShortName = targetId,
                    Note = App.Strings.StringDecoder.Text223(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = sourceObject,
                    Tag = targetObject
                };
            }
        }
    }
}
