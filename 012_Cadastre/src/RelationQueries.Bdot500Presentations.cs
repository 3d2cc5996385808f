/*
 * Compares two BDOT500 graphic presentations member by member and streams one ReferenceRecord for
 * each difference item that the comparison helpers return. Each record carries both GmlIds, a
 * shared description string, a note naming the member, and both objects. Records come out in
 * member order: KodObiektu, Geometria, KatObrotu, ParametrPrzeskalowania, Etykieta,
 * ObiektPrzedstawiany.
 */
using App.Strings;
using GMLLib2.BDOT500;
using System.Collections.Generic;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        /// <summary>
        /// Runs lazily as an iterator, so nothing is read or compared until the caller enumerates,
        /// and enumerating twice repeats every comparison. Every member is read through ?., so
        /// either argument may be null, and the helpers then get null for that side.
        /// </summary>
        public static IEnumerable<ReferenceRecord> DiffPresentations
            (this PrezentacjaGraficzna sourcePresentation,
            PrezentacjaGraficzna targetPresentation)
        {
            // Decoded once per enumeration and reused as the Description of every record, so all
            // differences from this method share it.
            var gmlid = StringDecoder.Text209();
            // Name always holds the source id and ShortName the target id, so a consumer can tell
            // which side each record came from.
            var sourceGmlId = sourcePresentation?.GmlId;
            var targetGmlId = targetPresentation?.GmlId;
            // Reference and Key come from the helper's item unchanged; only the Note changes
            // between blocks, naming which member diverged.
            foreach (var item in CompareValues(sourcePresentation?.KodObiektu, targetPresentation?.KodObiektu))
            {
                // Payload and Tag hold the compared objects themselves, so a consumer can reach
                // both sides of the difference.
                yield return new ReferenceRecord
                {
                    Name = sourceGmlId,
                    ShortName = targetGmlId,
                    Description = gmlid,
                    Note = StringDecoder.Text210(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = sourcePresentation,
                    Tag = targetPresentation
                };
            };
            // Etykieta is passed to DiffTopoLabels, while the other members go to CompareValues.
            // Keep each member with its helper when editing.
            foreach (var item in CompareValues(sourcePresentation?.Geometria, targetPresentation?.Geometria))
            {
                // Uses the same note string as the Geometria block of DiffWaters, so geometry
                // differences read alike for both object types.
                yield return new ReferenceRecord
                {
                    Name = sourceGmlId,
                    ShortName = targetGmlId,
                    Description = gmlid,
                    Note = StringDecoder.Text68(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = sourcePresentation,
                    Tag = targetPresentation
                };
            };
            foreach (var item in CompareValues(sourcePresentation?.KatObrotu, targetPresentation?.KatObrotu))
            {
                yield return new ReferenceRecord
                {
                    Name = sourceGmlId,
                    ShortName = targetGmlId,
                    Description = gmlid,
                    Note = StringDecoder.Text211(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = sourcePresentation,
                    Tag = targetPresentation
                };
            };
            foreach (var item in CompareValues(sourcePresentation?.ParametrPrzeskalowania, targetPresentation?.ParametrPrzeskalowania))
            {
                yield return new ReferenceRecord
                {
                    Name = sourceGmlId,
                    ShortName = targetGmlId,
                    Description = gmlid,
                    Note = StringDecoder.Text212(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = sourcePresentation,
                    Tag = targetPresentation
                };
            };
            // The label helper's items supply Reference and Key in the same way as CompareValues
            // items.
            foreach (var item in DiffTopoLabels(sourcePresentation?.Etykieta, targetPresentation?.Etykieta))
            {
                yield return new ReferenceRecord
                {
                    Name = sourceGmlId,
                    ShortName = targetGmlId,
                    Description = gmlid,
                    Note = StringDecoder.Text213(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = sourcePresentation,
                    Tag = targetPresentation
                };
            };
            // Last block, so ObiektPrzedstawiany differences follow all others for the same pair.
            foreach (var item in CompareValues(sourcePresentation?.ObiektPrzedstawiany, targetPresentation?.ObiektPrzedstawiany))
            {
                yield return new ReferenceRecord
                {
                    Name = sourceGmlId,
                    ShortName = targetGmlId,
                    Description = gmlid,
                    Note = StringDecoder.Text5(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = sourcePresentation,
                    Tag = targetPresentation
                };
            };
        }
    }
}
