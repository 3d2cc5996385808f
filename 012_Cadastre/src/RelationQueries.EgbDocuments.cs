/*
 * Builds lists of attribute differences between two EGB objects of the same kind: a technical
 * operat, a document or a change. Each method reads both objects' local identifiers, runs
 * CompareValues on one attribute pair after another, and wraps every entry it yields in a
 * ReferenceRecord. Each record carries both identifiers, a StringDecoder label for the object kind
 * and another for the attribute, the entry's Reference and Key, and the two objects themselves.
 * All three methods are lazy iterators. No comparison, decoding or exception happens until
 * enumeration starts, and each new enumeration repeats the whole run.
 */
using System;
using System.Collections.Generic;
using App.Strings;
using GMLLib2.EGiB;
using GMLLib2.GML;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        /// <summary>
        /// Yields one record per entry that CompareValues returns for AktualnoscOperatu, the only
        /// attribute compared here. Unlike the other two methods, it reads that property without
        /// ?., so both arguments must be non-null. Because the body is an iterator, a null argument
        /// throws NullReferenceException on the first MoveNext, not at the call.
        /// </summary>
        public static IEnumerable<ReferenceRecord> CompareOperats(EGB_OperatTechniczny operatTechniczny1, EGB_OperatTechniczny operatTechniczny2)
        {
            // The object-kind label goes into Description on every record; it is fetched once per
            // enumeration and shared by all records of that run.
            string IdIIP = StringDecoder.Text7();
            // The local ids go into Name (first object) and ShortName (second); ?. turns a missing
            // IdIIP or LokalnyId into a null field instead of an exception.
            string LokalnyIdOperat1 = ((EGB_ObiektReferencyjnyIIP)operatTechniczny1)?.IdIIP?.LokalnyId;
            string LokalnyIdOperat2 = ((EGB_ObiektReferencyjnyIIP)operatTechniczny2)?.IdIIP?.LokalnyId;
            foreach (var zmienioneAtrybuty in RelationQueries.CompareValues(operatTechniczny1.AktualnoscOperatu, operatTechniczny2.AktualnoscOperatu))
            {
                // Each yielded entry maps to exactly one record, with its Reference and Key
                // copied; the compared objects go into Payload and Tag so consumers can reach the
                // source objects.
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdOperat1,
                    ShortName = LokalnyIdOperat2,
                    Description = IdIIP,
                    Note = StringDecoder.Text11(),
                    Reference = zmienioneAtrybuty.Reference,
                    Key = zmienioneAtrybuty.Key,
                    Payload = operatTechniczny1,
                    Tag = operatTechniczny2
                };
            }
        }

        /// <summary>
        /// Compares two documents attribute by attribute. Records come out in the order of the
        /// loops below, so reordering them changes the output order. Either argument may be null:
        /// every access uses ?., so a missing side reaches CompareValues as
        /// null.
        /// </summary>
        public static IEnumerable<ReferenceRecord> CompareDocuments(EGB_Dokument dokument1, EGB_Dokument dokument2)
        {
            // Within one call, Name, ShortName, Description, Payload and Tag are the same for
            // every record. Only the Note label set in each attribute block below, together with
            // Reference and Key, tells records from different blocks apart.
            string IdIIP = StringDecoder.Text51();
            // Name and ShortName here hold the two documents' local ids, read the same way as in
            // CompareOperats.
            string LokalnyIdOperat1 = ((EGB_ObiektReferencyjnyIIP)dokument1)?.IdIIP?.LokalnyId;
            string LokalnyIdOperat2 = ((EGB_ObiektReferencyjnyIIP)dokument2)?.IdIIP?.LokalnyId;
            // Worked example: if CompareValues yields two entries for Tytul and none for every
            // other attribute, the sequence holds exactly two records, both with this block's Note
            // and differing only in Reference and Key.
            foreach (var zmienioneAtrybuty in RelationQueries.CompareValues(dokument1?.Tytul, dokument2?.Tytul))
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdOperat1,
                    ShortName = LokalnyIdOperat2,
                    Description = IdIIP,
                    Note = StringDecoder.Text52(),
                    Reference = zmienioneAtrybuty.Reference,
                    Key = zmienioneAtrybuty.Key,
                    Payload = dokument1,
                    Tag = dokument2
                };
            foreach (var zmienioneAtrybuty in RelationQueries.CompareValues(dokument1?.DataDokumentu, dokument2?.DataDokumentu))
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdOperat1,
                    ShortName = LokalnyIdOperat2,
                    Description = IdIIP,
                    Note = StringDecoder.Text53(),
                    Reference = zmienioneAtrybuty.Reference,
                    Key = zmienioneAtrybuty.Key,
                    Payload = dokument1,
                    Tag = dokument2
                };
            foreach (var zmienioneAtrybuty in RelationQueries.CompareValues(dokument1?.NazwaTworcyDokumentu, dokument2?.NazwaTworcyDokumentu))
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdOperat1,
                    ShortName = LokalnyIdOperat2,
                    Description = IdIIP,
                    Note = StringDecoder.Text54(),
                    Reference = zmienioneAtrybuty.Reference,
                    Key = zmienioneAtrybuty.Key,
                    Payload = dokument1,
                    Tag = dokument2
                };
            foreach (var zmienioneAtrybuty in RelationQueries.CompareValues(dokument1?.OpisDokumentu, dokument2?.OpisDokumentu))
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdOperat1,
                    ShortName = LokalnyIdOperat2,
                    Description = IdIIP,
                    Note = StringDecoder.Text55(),
                    Reference = zmienioneAtrybuty.Reference,
                    Key = zmienioneAtrybuty.Key,
                    Payload = dokument1,
                    Tag = dokument2
                };
            // The cast hands the value to CompareValues typed as Enum; when a document is null, ?.
            // gives a null nullable value, which arrives as a null Enum.
            foreach (var zmienioneAtrybuty in RelationQueries.CompareValues((Enum)dokument1?.RodzajDokumentu, (Enum)dokument2?.RodzajDokumentu))
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdOperat1,
                    ShortName = LokalnyIdOperat2,
                    Description = IdIIP,
                    Note = StringDecoder.Text56(),
                    Reference = zmienioneAtrybuty.Reference,
                    Key = zmienioneAtrybuty.Key,
                    Payload = dokument1,
                    Tag = dokument2
                };
            foreach (var zmienioneAtrybuty in RelationQueries.CompareValues(dokument1?.SygnaturaDokumentu, dokument2?.SygnaturaDokumentu))
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdOperat1,
                    ShortName = LokalnyIdOperat2,
                    Description = IdIIP,
                    Note = StringDecoder.Text57(),
                    Reference = zmienioneAtrybuty.Reference,
                    Key = zmienioneAtrybuty.Key,
                    Payload = dokument1,
                    Tag = dokument2
                };
            foreach (var zmienioneAtrybuty in RelationQueries.CompareValues(dokument1?.OznKancelaryjneDokumentu, dokument2?.OznKancelaryjneDokumentu))
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdOperat1,
                    ShortName = LokalnyIdOperat2,
                    Description = IdIIP,
                    Note = StringDecoder.Text58(),
                    Reference = zmienioneAtrybuty.Reference,
                    Key = zmienioneAtrybuty.Key,
                    Payload = dokument1,
                    Tag = dokument2
                };
            foreach (var zmienioneAtrybuty in RelationQueries.CompareValues(dokument1?.ZasobSieciowy, dokument2?.ZasobSieciowy))
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdOperat1,
                    ShortName = LokalnyIdOperat2,
                    Description = IdIIP,
                    Note = StringDecoder.Text50(),
                    Reference = zmienioneAtrybuty.Reference,
                    Key = zmienioneAtrybuty.Key,
                    Payload = dokument1,
                    Tag = dokument2
                };
            // Last block, so attachment differences always come at the end of the sequence, after
            // the network-resource block above.
            foreach (var zmienioneAtrybuty in RelationQueries.CompareValues(dokument1?.ZalacznikDokumentu, dokument2?.ZalacznikDokumentu))
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdOperat1,
                    ShortName = LokalnyIdOperat2,
                    Description = IdIIP,
                    Note = StringDecoder.Text59(),
                    Reference = zmienioneAtrybuty.Reference,
                    Key = zmienioneAtrybuty.Key,
                    Payload = dokument1,
                    Tag = dokument2
                };
        }

        /// <summary>
        /// Compares two change objects over six attributes, emitted in this order: the two dates,
        /// NrZmiany, OpisZmiany, then the Dokument1 and OperatTechniczny1 references. Every access
        /// uses ?., so either argument may be null, and that side then reaches CompareValues as
        /// null instead of throwing.
        /// </summary>
        public static IEnumerable<ReferenceRecord> CompareChanges(EGB_Zmiana zmiana1, EGB_Zmiana zmiana2)
        {
            // Kind label for changes; each attribute block below takes its own Note label from the
            // decoder entries that follow this one.
            string IdIIP = StringDecoder.Text60();
            string LokalnyIdOperat1 = ((EGB_ObiektReferencyjnyIIP)zmiana1)?.IdIIP?.LokalnyId;
            string LokalnyIdOperat2 = ((EGB_ObiektReferencyjnyIIP)zmiana2)?.IdIIP?.LokalnyId;
            foreach (var zmienioneAtrybuty in RelationQueries.CompareValues(zmiana1?.DataAkceptacjiZmiany, zmiana2?.DataAkceptacjiZmiany))
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdOperat1,
                    ShortName = LokalnyIdOperat2,
                    Description = IdIIP,
                    Note = StringDecoder.Text61(),
                    Reference = zmienioneAtrybuty.Reference,
                    Key = zmienioneAtrybuty.Key,
                    Payload = zmiana1,
                    Tag = zmiana2
                };
            foreach (var zmienioneAtrybuty in RelationQueries.CompareValues(zmiana1?.DataPrzyjeciaZgloszeniaZmiany, zmiana2?.DataPrzyjeciaZgloszeniaZmiany))
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdOperat1,
                    ShortName = LokalnyIdOperat2,
                    Description = IdIIP,
                    Note = StringDecoder.Text62(),
                    Reference = zmienioneAtrybuty.Reference,
                    Key = zmienioneAtrybuty.Key,
                    Payload = zmiana1,
                    Tag = zmiana2
                };
            foreach (var zmienioneAtrybuty in RelationQueries.CompareValues(zmiana1?.NrZmiany, zmiana2?.NrZmiany))
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdOperat1,
                    ShortName = LokalnyIdOperat2,
                    Description = IdIIP,
                    Note = StringDecoder.Text63(),
                    Reference = zmienioneAtrybuty.Reference,
                    Key = zmienioneAtrybuty.Key,
                    Payload = zmiana1,
                    Tag = zmiana2
                };
            foreach (var zmienioneAtrybuty in RelationQueries.CompareValues(zmiana1?.OpisZmiany, zmiana2?.OpisZmiany))
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdOperat1,
                    ShortName = LokalnyIdOperat2,
                    Description = IdIIP,
                    Note = StringDecoder.Text64(),
                    Reference = zmienioneAtrybuty.Reference,
                    Key = zmienioneAtrybuty.Key,
                    Payload = zmiana1,
                    Tag = zmiana2
                };
            // Dokument1 is passed whole to CompareValues. Whatever entries that comparison reports
            // become records whose Payload and Tag are the change objects, not the referenced
            // documents.
            foreach (var zmienioneAtrybuty in RelationQueries.CompareValues(zmiana1?.Dokument1, zmiana2?.Dokument1))
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdOperat1,
                    ShortName = LokalnyIdOperat2,
                    Description = IdIIP,
                    Note = StringDecoder.Text65(),
                    Reference = zmienioneAtrybuty.Reference,
                    Key = zmienioneAtrybuty.Key,
                    Payload = zmiana1,
                    Tag = zmiana2
                };
            // Last block: differences in the referenced operat close the sequence, again tagged
            // with the two change objects rather than the operats.
            foreach (var zmienioneAtrybuty in RelationQueries.CompareValues(zmiana1?.OperatTechniczny1, zmiana2?.OperatTechniczny1))
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdOperat1,
                    ShortName = LokalnyIdOperat2,
                    Description = IdIIP,
                    Note = StringDecoder.Text66(),
                    Reference = zmienioneAtrybuty.Reference,
                    Key = zmienioneAtrybuty.Key,
                    Payload = zmiana1,
                    Tag = zmiana2
                };
        }
    }
}
