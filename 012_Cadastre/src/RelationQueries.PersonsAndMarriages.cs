/*
 * Compares two person records, or two marriage records, one attribute at a time and turns each
 * reported difference into a ReferenceRecord. Both methods are lazy iterators. Each first runs the
 * shared DiffObjects check, then calls CompareValues for every attribute in a fixed order. Each
 * change's Reference and Key are copied into a record that also carries the two local ids, a
 * decoded description and both compared objects. Neither method keeps state of its own between
 * calls; it works only on the two arguments passed to it.
 */
using System;
using System.Collections.Generic;
using GMLLib2.EGiB;
using App.Strings;
namespace Cadastre
{
    public static partial class RelationQueries
    {
        /// <summary>
        /// As an extension method it can be called on a null receiver. Every member access uses ?.,
        /// so a null on either side is passed down to the comparers instead of throwing. Because
        /// this is an iterator, nothing in the body runs until the result is enumerated, and each
        /// enumeration runs all the comparisons again.
        /// </summary>
        public static IEnumerable<ReferenceRecord> DiffPersons(this EGB_OsobaFizyczna firstPerson, EGB_OsobaFizyczna secondPerson)
        {
            // Decoded once per enumeration and shared by every record this call yields, so all
            // records from one comparison carry the same Description.
            String description = StringDecoder.Text164();
            // Null when the person or its IdIIP is missing; records are still produced, just with
            // a null Name (or a null ShortName for the second id).
            String firstId = firstPerson?.IdIIP?.LokalnyId;
            String secondId = secondPerson?.IdIIP?.LokalnyId;
            // Changes from the shared DiffObjects check come first and keep their own Note. Every
            // attribute check after this one replaces Note with a fixed label for that attribute,
            // so consumers can rely on this order of records.
            foreach (var change in RelationQueries.DiffObjects(firstPerson, secondPerson))
            {
                // Layout used by every record below: Name and ShortName hold the first and second
                // ids, and Payload and Tag hold the first and second objects. Consumers tell the
                // two sides apart by these positions.
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = description, Note = change.Note, Reference = change.Reference, Key = change.Key, Payload = firstPerson, Tag = secondPerson };
            }
            // Each attribute check adds zero or more records. If CompareValues yields several
            // changes for one attribute, each becomes its own record with the same fixed Note
            // label.
            foreach (var change in CompareValues(firstPerson?.PierwszeImie, secondPerson?.PierwszeImie))
            {
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = description, Note = StringDecoder.Text165(), Reference = change.Reference, Key = change.Key, Payload = firstPerson, Tag = secondPerson };
            }
            foreach (var change in CompareValues(firstPerson?.PierwszyCzlonNazwiska, secondPerson?.PierwszyCzlonNazwiska))
            {
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = description, Note = StringDecoder.Text166(), Reference = change.Reference, Key = change.Key, Payload = firstPerson, Tag = secondPerson };
            }
            foreach (var change in CompareValues(firstPerson?.DrugiCzlonNazwiska, secondPerson?.DrugiCzlonNazwiska))
            {
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = description, Note = StringDecoder.Text167(), Reference = change.Reference, Key = change.Key, Payload = firstPerson, Tag = secondPerson };
            }
            foreach (var change in CompareValues(firstPerson?.DrugieImie, secondPerson?.DrugieImie))
            {
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = description, Note = StringDecoder.Text168(), Reference = change.Reference, Key = change.Key, Payload = firstPerson, Tag = secondPerson };
            }
            foreach (var change in CompareValues(firstPerson?.ImieOjca, secondPerson?.ImieOjca))
            {
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = description, Note = StringDecoder.Text169(), Reference = change.Reference, Key = change.Key, Payload = firstPerson, Tag = secondPerson };
            }
            foreach (var change in CompareValues(firstPerson?.ImieMatki, secondPerson?.ImieMatki))
            {
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = description, Note = StringDecoder.Text170(), Reference = change.Reference, Key = change.Key, Payload = firstPerson, Tag = secondPerson };
            }
            foreach (var change in CompareValues(firstPerson?.Pesel, secondPerson?.Pesel))
            {
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = description, Note = StringDecoder.Text171(), Reference = change.Reference, Key = change.Key, Payload = firstPerson, Tag = secondPerson };
            }
            // The null-conditional gives a nullable value when either person is null, and the cast
            // to Enum boxes it, so a missing person reaches CompareValues as a null Enum rather
            // than throwing.
            foreach (var change in CompareValues((Enum)firstPerson?.Plec, (Enum)secondPerson?.Plec))
            {
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = description, Note = StringDecoder.Text172(), Reference = change.Reference, Key = change.Key, Payload = firstPerson, Tag = secondPerson };
            }
            // Status uses the Text173 label, which DiffMarriages also uses for its Status check,
            // so status differences from either kind of record carry the same Note.
            foreach (var change in CompareValues((Enum)firstPerson?.Status, (Enum)secondPerson?.Status))
            {
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = description, Note = StringDecoder.Text173(), Reference = change.Reference, Key = change.Key, Payload = firstPerson, Tag = secondPerson };
            }
            // The death information and the two addresses are passed as whole objects. The static
            // types of these arguments decide which CompareValues overload compares them, and so
            // how deeply they are compared.
            foreach (var change in CompareValues(firstPerson?.InformacjaOSmierci, secondPerson?.InformacjaOSmierci))
            {
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = description, Note = StringDecoder.Text174(), Reference = change.Reference, Key = change.Key, Payload = firstPerson, Tag = secondPerson };
            }
            foreach (var change in CompareValues(firstPerson?.AdresZameldowania, secondPerson?.AdresZameldowania))
            {
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = description, Note = StringDecoder.Text175(), Reference = change.Reference, Key = change.Key, Payload = firstPerson, Tag = secondPerson };
            }
            foreach (var change in CompareValues(firstPerson?.AdresStalegoPobytu, secondPerson?.AdresStalegoPobytu))
            {
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = description, Note = StringDecoder.Text176(), Reference = change.Reference, Key = change.Key, Payload = firstPerson, Tag = secondPerson };
            }
        }
        /// <summary>
        /// Iterator with the same deferred, null-tolerant behaviour and record layout as
        /// DiffPersons. Records come from the shared DiffObjects check first, then from the two
        /// person references, then from Status.
        /// </summary>
        public static IEnumerable<ReferenceRecord> DiffMarriages(this EGB_Malzenstwo firstSpouse, EGB_Malzenstwo secondSpouse)
        {
            // Marriage records take their description from Text177 instead of Text164, so every
            // record from this method shares that one value.
            String description = StringDecoder.Text177();
            String firstId = firstSpouse?.IdIIP?.LokalnyId;
            String secondId = secondSpouse?.IdIIP?.LokalnyId;
            // The DiffObjects changes keep their own Note here too, as in DiffPersons, before any
            // attribute-specific label is used.
            foreach (var change in RelationQueries.DiffObjects(firstSpouse, secondSpouse))
            {
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = description, Note = change.Note, Reference = change.Reference, Key = change.Key, Payload = firstSpouse, Tag = secondSpouse };
            }
            // The spouses are compared by passing the person references to CompareValues.
            // DiffPersons is not called on them, so the detail in these records is only what
            // CompareValues reports for those objects.
            foreach (var change in CompareValues(firstSpouse?.OsobaFizyczna2, secondSpouse?.OsobaFizyczna2))
            {
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = description, Note = StringDecoder.Text178(), Reference = change.Reference, Key = change.Key, Payload = firstSpouse, Tag = secondSpouse };
            }
            foreach (var change in CompareValues(firstSpouse?.OsobaFizyczna3, secondSpouse?.OsobaFizyczna3))
            {
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = description, Note = StringDecoder.Text179(), Reference = change.Reference, Key = change.Key, Payload = firstSpouse, Tag = secondSpouse };
            }
            // The Status values are boxed to Enum, as in DiffPersons, so a missing marriage on
            // either side reaches CompareValues as a null Enum.
            foreach (var change in CompareValues((Enum)firstSpouse?.Status, (Enum)secondSpouse?.Status))
            {
                // Reuses the person Status label, Text173, rather than a marriage-specific one.
                yield return new ReferenceRecord() { Name = firstId, ShortName = secondId, Description = description, Note = StringDecoder.Text173(), Reference = change.Reference, Key = change.Key, Payload = firstSpouse, Tag = secondSpouse };
            }
        }
    }
}
