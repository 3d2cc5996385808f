/*
 * Builds the difference records between two versions of an EGiB address object, with one overload
 * for real-estate addresses and one for party addresses, both attached as extension methods to the
 * shared RelationQueries class. Each overload is an iterator. It first streams the changes that
 * DiffObjects finds in the general-object view of the pair, then calls CompareValues on each
 * address property in a fixed order. It wraps every change in a ReferenceRecord that carries both
 * local identifiers, a common description, a per-field note and both source objects. Nothing is
 * compared until the caller enumerates the result.
 */
#nullable disable
using App.Geometry;
using System.Collections;
using System.Collections.Generic;

namespace Cadastre
{
    /// <summary>
    /// <para>Udostępnia metody LINQ, które pozwalają na generowanie porównań obiektów EGiB.</para>
    /// </summary>
    public static partial class RelationQueries
    {
        /// <summary>
        /// Yields records for a pair of real-estate addresses, with the general-object changes
        /// first and then locality, street, numbers and geometry. Either argument may be null,
        /// because every member access goes through the null-conditional operator, so a missing
        /// side is passed on to the comparers as null.
        /// </summary>
        private static IEnumerable<ReferenceRecord> DiffEgbObjects(this global::GMLLib2.EGiB.EGB_AdresNieruchomosci first, global::GMLLib2.EGiB.EGB_AdresNieruchomosci second)
        {
            // Read once per enumeration, when the first MoveNext runs, and shared by every record
            // this pair produces so that all of them are grouped under one description.
            var description = App.Strings.StringDecoder.Text110();
            // Becomes null when the object or its IdIIP is null; the record then still carries the
            // other side's identifier in ShortName.
            var firstId = first?.IdIIP?.LokalnyId;
            var secondId = second?.IdIIP?.LokalnyId;
            // The casts bind the call to the DiffObjects overload for EGB_OgolnyObiekt. The Note
            // that DiffObjects supplies is kept, because only that comparer knows which general
            // field changed.
            foreach (var change in DiffObjects((global::GMLLib2.EGiB.EGB_OgolnyObiekt)first, (global::GMLLib2.EGiB.EGB_OgolnyObiekt)second)) yield return new ReferenceRecord {
                Name = firstId,
                ShortName = secondId,
                Description = description,
                Note = change.Note,
                Reference = change.Reference,
                Key = change.Key,
                Payload = first,
                Tag = second
            };
            // From here on, each property gets its own CompareValues pass. The Note comes from a
            // fixed StringDecoder label tied to that property, and Reference and Key are copied
            // from the change.
            foreach (var change in CompareValues(first?.NazwaMiejscowosci, second?.NazwaMiejscowosci)) yield return new ReferenceRecord {
                Name = firstId,
                ShortName = secondId,
                Description = description,
                Note = App.Strings.StringDecoder.Text111(),
                Reference = change.Reference,
                Key = change.Key,
                Payload = first,
                Tag = second
            };
            foreach (var change in CompareValues(first?.IdMiejscowosci, second?.IdMiejscowosci)) yield return new ReferenceRecord {
                Name = firstId,
                ShortName = secondId,
                Description = description,
                Note = App.Strings.StringDecoder.Text112(),
                Reference = change.Reference,
                Key = change.Key,
                Payload = first,
                Tag = second
            };
            foreach (var change in CompareValues(first?.NazwaUlicy, second?.NazwaUlicy)) yield return new ReferenceRecord {
                Name = firstId,
                ShortName = secondId,
                Description = description,
                Note = App.Strings.StringDecoder.Text113(),
                Reference = change.Reference,
                Key = change.Key,
                Payload = first,
                Tag = second
            };
            foreach (var change in CompareValues(first?.IdNazwyUlicy, second?.IdNazwyUlicy)) yield return new ReferenceRecord {
                Name = firstId,
                ShortName = secondId,
                Description = description,
                Note = App.Strings.StringDecoder.Text114(),
                Reference = change.Reference,
                Key = change.Key,
                Payload = first,
                Tag = second
            };
            // The house-number and unit-number labels, Text108 and Text109, are the same ones the
            // party-address overload uses for its fields of the same name.
            foreach (var change in CompareValues(first?.NumerPorzadkowy, second?.NumerPorzadkowy)) yield return new ReferenceRecord {
                Name = firstId,
                ShortName = secondId,
                Description = description,
                Note = App.Strings.StringDecoder.Text108(),
                Reference = change.Reference,
                Key = change.Key,
                Payload = first,
                Tag = second
            };
            foreach (var change in CompareValues(first?.NumerLokalu, second?.NumerLokalu)) yield return new ReferenceRecord {
                Name = firstId,
                ShortName = secondId,
                Description = description,
                Note = App.Strings.StringDecoder.Text109(),
                Reference = change.Reference,
                Key = change.Key,
                Payload = first,
                Tag = second
            };
            // Geometria is cast to Geometry2 so that the comparison binds to the CompareValues
            // overload for that type and not the one used for the text fields. This is the only
            // geometric comparison in the file.
            foreach (var change in CompareValues((Geometry2)first?.Geometria, (Geometry2)second?.Geometria)) yield return new ReferenceRecord {
                Name = firstId,
                ShortName = secondId,
                Description = description,
                Note = App.Strings.StringDecoder.Text68(),
                Reference = change.Reference,
                Key = change.Key,
                Payload = first,
                Tag = second
            };
        }

        /// <summary>
        /// Same pattern for a pair of party addresses, but with its own description and no
        /// geometry. It compares country, locality, postal code, street and the two numbers after
        /// the general-object changes.
        /// </summary>
        private static IEnumerable<ReferenceRecord> DiffEgbObjects(this global::GMLLib2.EGiB.EGB_AdresPodmiotu first, global::GMLLib2.EGiB.EGB_AdresPodmiotu second)
        {
            // Uses a different description from the real-estate overload, so callers can tell the
            // two address kinds apart in the combined output.
            var description = App.Strings.StringDecoder.Text103();
            var firstId = first?.IdIIP?.LokalnyId;
            var secondId = second?.IdIIP?.LokalnyId;
            // Payload always holds the first object and Tag the second, in every record of both
            // overloads, so consumers can reach the compared instances without looking them up by
            // identifier.
            foreach (var change in DiffObjects((global::GMLLib2.EGiB.EGB_OgolnyObiekt)first, (global::GMLLib2.EGiB.EGB_OgolnyObiekt)second)) yield return new ReferenceRecord {
                Name = firstId,
                ShortName = secondId,
                Description = description,
                Note = change.Note,
                Reference = change.Reference,
                Key = change.Key,
                Payload = first,
                Tag = second
            };
            // Kraj is compared here, while the real-estate overload has no matching field. Each
            // field block yields zero or more records, depending on what CompareValues reports.
            foreach (var change in CompareValues(first?.Kraj, second?.Kraj)) yield return new ReferenceRecord {
                Name = firstId,
                ShortName = secondId,
                Description = description,
                Note = App.Strings.StringDecoder.Text104(),
                Reference = change.Reference,
                Key = change.Key,
                Payload = first,
                Tag = second
            };
            foreach (var change in CompareValues(first?.Miejscowosc, second?.Miejscowosc)) yield return new ReferenceRecord {
                Name = firstId,
                ShortName = secondId,
                Description = description,
                Note = App.Strings.StringDecoder.Text105(),
                Reference = change.Reference,
                Key = change.Key,
                Payload = first,
                Tag = second
            };
            foreach (var change in CompareValues(first?.KodPocztowy, second?.KodPocztowy)) yield return new ReferenceRecord {
                Name = firstId,
                ShortName = secondId,
                Description = description,
                Note = App.Strings.StringDecoder.Text106(),
                Reference = change.Reference,
                Key = change.Key,
                Payload = first,
                Tag = second
            };
            foreach (var change in CompareValues(first?.Ulica, second?.Ulica)) yield return new ReferenceRecord {
                Name = firstId,
                ShortName = secondId,
                Description = description,
                Note = App.Strings.StringDecoder.Text107(),
                Reference = change.Reference,
                Key = change.Key,
                Payload = first,
                Tag = second
            };
            // The records come out in the order of these blocks, so reordering the blocks changes
            // the order in which callers see the changes.
            foreach (var change in CompareValues(first?.NumerPorzadkowy, second?.NumerPorzadkowy)) yield return new ReferenceRecord {
                Name = firstId,
                ShortName = secondId,
                Description = description,
                Note = App.Strings.StringDecoder.Text108(),
                Reference = change.Reference,
                Key = change.Key,
                Payload = first,
                Tag = second
            };
            foreach (var change in CompareValues(first?.NumerLokalu, second?.NumerLokalu)) yield return new ReferenceRecord {
                Name = firstId,
                ShortName = secondId,
                Description = description,
                Note = App.Strings.StringDecoder.Text109(),
                Reference = change.Reference,
                Key = change.Key,
                Payload = first,
                Tag = second
            };
        }
    }
}
