/*
 * Compares two RCN property objects field by field and lazily yields one ReferenceRecord for each
 * item that CompareValues or DiffAreas returns for a field pair. Every record carries both GML
 * ids, one shared record code, a note chosen per field, the item's Reference and Key, and both
 * whole property objects. Null-conditional access lets either property be null, in which case the
 * comparers receive null for that side's values. Records come out in the fixed order of the field
 * blocks below.
 */
using System.Collections.Generic;
using App.Strings;
using GMLLib2.RCN;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        /// <summary>
        /// This is an iterator, so nothing here runs at call time; fields are read during
        /// enumeration, and changes made to either object before or during that enumeration show up
        /// in the records. Each enumeration reruns all comparisons from the start.
        /// </summary>
        private static IEnumerable<ReferenceRecord> DiffProperties(RCN_Nieruchomosc firstProperty, RCN_Nieruchomosc secondProperty)
        {
            // Fetched once and used as the Description of every record, whereas each Note is
            // fetched again for every yielded record.
            string recordCode = StringDecoder.Text301();
            // Captured once at the start of enumeration; a null property gives a null Name or
            // ShortName in every record rather than an exception.
            string firstGmlId = firstProperty?.GmlId;
            string secondGmlId = secondProperty?.GmlId;
            // Payload and Tag keep the two source objects so a consumer can get back from any
            // record to the full properties; Name and ShortName only hold their ids.
            foreach (var item in CompareValues(firstProperty?.RodzajNieruchomosci, secondProperty?.RodzajNieruchomosci))
                yield return new ReferenceRecord()
                {
                    Name = firstGmlId,
                    ShortName = secondGmlId,
                    Description = recordCode,
                    Note = StringDecoder.Text302(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = firstProperty,
                    Tag = secondProperty
                };
            // Each block differs from the others only in the compared field and its Note text, so
            // a consumer tells records apart by Note and Key.
            foreach (var item in CompareValues(firstProperty?.RodzajPrawaDoNieruchomosci, secondProperty?.RodzajPrawaDoNieruchomosci))
                yield return new ReferenceRecord()
                {
                    Name = firstGmlId,
                    ShortName = secondGmlId,
                    Description = recordCode,
                    Note = StringDecoder.Text303(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = firstProperty,
                    Tag = secondProperty
                };
            foreach (var item in CompareValues(firstProperty?.UdzialWPrawieDoNieruchomosci, secondProperty?.UdzialWPrawieDoNieruchomosci))
                yield return new ReferenceRecord()
                {
                    Name = firstGmlId,
                    ShortName = secondGmlId,
                    Description = recordCode,
                    Note = StringDecoder.Text304(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = firstProperty,
                    Tag = secondProperty
                };
            // The land area goes through DiffAreas instead of CompareValues, but its items are
            // mapped into records exactly as in the other blocks.
            foreach (var item in DiffAreas(firstProperty?.PolePowierzchniNieruchomosciGruntowej, secondProperty?.PolePowierzchniNieruchomosciGruntowej))
                yield return new ReferenceRecord()
                {
                    Name = firstGmlId,
                    ShortName = secondGmlId,
                    Description = recordCode,
                    Note = StringDecoder.Text305(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = firstProperty,
                    Tag = secondProperty
                };
            foreach (var item in CompareValues(firstProperty?.Opis, secondProperty?.Opis))
                yield return new ReferenceRecord()
                {
                    Name = firstGmlId,
                    ShortName = secondGmlId,
                    Description = recordCode,
                    Note = StringDecoder.Text306(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = firstProperty,
                    Tag = secondProperty
                };
            foreach (var item in CompareValues(firstProperty?.CenaNieruchomosciBrutto, secondProperty?.CenaNieruchomosciBrutto))
                yield return new ReferenceRecord()
                {
                    Name = firstGmlId,
                    ShortName = secondGmlId,
                    Description = recordCode,
                    Note = StringDecoder.Text307(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = firstProperty,
                    Tag = secondProperty
                };
            // Same mapping as the blocks above; only the compared field and the Note text differ.
            foreach (var item in CompareValues(firstProperty?.KwotaPodatkuVAT, secondProperty?.KwotaPodatkuVAT))
                yield return new ReferenceRecord()
                {
                    Name = firstGmlId,
                    ShortName = secondGmlId,
                    Description = recordCode,
                    Note = StringDecoder.Text290(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = firstProperty,
                    Tag = secondProperty
                };
            // Plots, buildings and premises are reference lists, each compared as a whole list.
            foreach (var item in CompareValues(firstProperty?.Dzialka, secondProperty?.Dzialka))
                yield return new ReferenceRecord()
                {
                    Name = firstGmlId,
                    ShortName = secondGmlId,
                    Description = recordCode,
                    Note = StringDecoder.Text308(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = firstProperty,
                    Tag = secondProperty
                };
            // Whole lists are passed, so how list elements are matched depends on CompareValues
            // and not on this method.
            foreach (var item in CompareValues(firstProperty?.Budynek, secondProperty?.Budynek))
                yield return new ReferenceRecord()
                {
                    Name = firstGmlId,
                    ShortName = secondGmlId,
                    Description = recordCode,
                    Note = StringDecoder.Text309(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = firstProperty,
                    Tag = secondProperty
                };
            // Last block, so its records come last: if only Opis and Lokal produce one item each,
            // the sequence has two records, the Opis one first. When no block yields anything, the
            // sequence is empty.
            foreach (var item in CompareValues(firstProperty?.Lokal, secondProperty?.Lokal))
                yield return new ReferenceRecord()
                {
                    Name = firstGmlId,
                    ShortName = secondGmlId,
                    Description = recordCode,
                    Note = StringDecoder.Text310(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = firstProperty,
                    Tag = secondProperty
                };
        }
    }
}
