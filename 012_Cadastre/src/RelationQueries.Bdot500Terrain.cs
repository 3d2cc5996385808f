/*
 * Three extension methods compare two BDOT500 objects of the same kind and lazily yield one
 * ReferenceRecord per reported difference. Each method first passes both objects, as
 * OT_ObiektBDOT500, to CompareBdot500Objects for the shared base-object checks, then compares its
 * own attributes one after another. Every record carries both local ids, a description fixed per
 * method and the two source objects, so a consumer can trace any difference back to the objects it
 * came from. The order of the loops fixes the order of the yielded records, and nothing is
 * compared until the result is enumerated.
 */
using App.Geometry;
using System;
using System.Collections.Generic;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        /// <summary>
        /// Yields the base-object differences first, then differences in Geometria, RodzajSkarpy,
        /// PoczatekGorySkarpy and KoniecGorySkarpy, in that order; the comparison helpers decide
        /// when two values count as different.
        /// </summary>
        public static IEnumerable<ReferenceRecord> DiffSlopes(this GMLLib2.BDOT500.OT_Skarpa first, GMLLib2.BDOT500.OT_Skarpa second)
        {
            // The description and both ids are read once, on the first MoveNext, and every record
            // from this call reuses them.
            string description = App.Strings.StringDecoder.Text270();
            // The null-conditional chain means a null object or a missing IdIIP gives a null id
            // here rather than throwing.
            string firstId = first?.IdIIP?.LokalnyId;
            string secondId = second?.IdIIP?.LokalnyId;
            // Only base-object differences keep the Note returned by the helper; the attribute
            // loops below replace it with a fixed text that names the compared attribute.
            foreach (var change in global::Cadastre.RelationQueries.CompareBdot500Objects((GMLLib2.BDOT500.OT_ObiektBDOT500)first, (GMLLib2.BDOT500.OT_ObiektBDOT500)second))
                yield return new ReferenceRecord()
                {
                    Name = firstId,
                    ShortName = secondId,
                    Description = description,
                    Note = change.Note,
                    Reference = change.Reference,
                    Key = change.Key,
                    Payload = first,
                    Tag = second
                };
            // The Geometry2 casts send both geometries to the CompareValues overload for that
            // type; with a null object, null is passed on to CompareValues instead of throwing
            // here.
            foreach (var change in global::Cadastre.RelationQueries.CompareValues((Geometry2)first?.Geometria, (Geometry2)second?.Geometria))
                yield return new ReferenceRecord()
                {
                    Name = firstId,
                    ShortName = secondId,
                    Description = description,
                    Note = App.Strings.StringDecoder.Text68(),
                    Reference = change.Reference,
                    Key = change.Key,
                    Payload = first,
                    Tag = second
                };
            // With a null object the null-conditional yields null, and the cast to System.Enum
            // keeps it a null reference, so the enum overload of CompareValues receives it as is.
            foreach (var change in global::Cadastre.RelationQueries.CompareValues((System.Enum)first?.RodzajSkarpy, (System.Enum)second?.RodzajSkarpy))
                yield return new ReferenceRecord()
                {
                    Name = firstId,
                    ShortName = secondId,
                    Description = description,
                    Note = App.Strings.StringDecoder.Text271(),
                    Reference = change.Reference,
                    Key = change.Key,
                    Payload = first,
                    Tag = second
                };
            // The start and end of the top edge are compared separately, so a change to both
            // yields two groups of records with different notes.
            foreach (var change in global::Cadastre.RelationQueries.CompareValues((Geometry2)first?.PoczatekGorySkarpy, (Geometry2)second?.PoczatekGorySkarpy))
                yield return new ReferenceRecord()
                {
                    Name = firstId,
                    ShortName = secondId,
                    Description = description,
                    Note = App.Strings.StringDecoder.Text272(),
                    Reference = change.Reference,
                    Key = change.Key,
                    Payload = first,
                    Tag = second
                };
            // This is the last comparison, so its records, if any, come at the end of the
            // sequence.
            foreach (var change in global::Cadastre.RelationQueries.CompareValues((Geometry2)first?.KoniecGorySkarpy, (Geometry2)second?.KoniecGorySkarpy))
                yield return new ReferenceRecord()
                {
                    Name = firstId,
                    ShortName = secondId,
                    Description = description,
                    Note = App.Strings.StringDecoder.Text273(),
                    Reference = change.Reference,
                    Key = change.Key,
                    Payload = first,
                    Tag = second
                };
        }

        /// <summary>
        /// Follows the same pattern as DiffSlopes for OT_Rzedna: base object, Geometria,
        /// RodzajRzednej, then the height value in Rzedna.
        /// </summary>
        public static IEnumerable<ReferenceRecord> DiffElevations(this GMLLib2.BDOT500.OT_Rzedna first, GMLLib2.BDOT500.OT_Rzedna second)
        {
            string description = App.Strings.StringDecoder.Text274();
            string firstId = first?.IdIIP?.LokalnyId;
            string secondId = second?.IdIIP?.LokalnyId;
            // Records from the shared base-object check come first, with Note taken as returned by
            // CompareBdot500Objects.
            foreach (var change in global::Cadastre.RelationQueries.CompareBdot500Objects((GMLLib2.BDOT500.OT_ObiektBDOT500)first, (GMLLib2.BDOT500.OT_ObiektBDOT500)second))
                yield return new ReferenceRecord()
                {
                    Name = firstId,
                    ShortName = secondId,
                    Description = description,
                    Note = change.Note,
                    Reference = change.Reference,
                    Key = change.Key,
                    Payload = first,
                    Tag = second
                };
            foreach (var change in global::Cadastre.RelationQueries.CompareValues((Geometry2)first?.Geometria, (Geometry2)second?.Geometria))
                yield return new ReferenceRecord()
                {
                    Name = firstId,
                    ShortName = secondId,
                    Description = description,
                    Note = App.Strings.StringDecoder.Text68(),
                    Reference = change.Reference,
                    Key = change.Key,
                    Payload = first,
                    Tag = second
                };
            // The Text275 note labels differences in RodzajRzednej; Text68 is the geometry note,
            // and all three methods use it.
            foreach (var change in global::Cadastre.RelationQueries.CompareValues((System.Enum)first?.RodzajRzednej, (System.Enum)second?.RodzajRzednej))
                yield return new ReferenceRecord()
                {
                    Name = firstId,
                    ShortName = secondId,
                    Description = description,
                    Note = App.Strings.StringDecoder.Text275(),
                    Reference = change.Reference,
                    Key = change.Key,
                    Payload = first,
                    Tag = second
                };
            // The height value goes through DiffAreas as NumericValue, not through CompareValues like the other
            // attributes.
            foreach (var change in global::Cadastre.RelationQueries.DiffAreas((NumericValue)first?.Rzedna, (NumericValue)second?.Rzedna))
                yield return new ReferenceRecord()
                {
                    Name = firstId,
                    ShortName = secondId,
                    Description = description,
                    Note = App.Strings.StringDecoder.Text228(),
                    Reference = change.Reference,
                    Key = change.Key,
                    Payload = first,
                    Tag = second
                };
        }

        /// <summary>
        /// Follows the same pattern for OT_ZagospodarowanieTerenu but has only two attribute
        /// comparisons after the base-object check: Geometria and RodzajObiektu.
        /// </summary>
        public static IEnumerable<ReferenceRecord> DiffLandUse(this GMLLib2.BDOT500.OT_ZagospodarowanieTerenu first, GMLLib2.BDOT500.OT_ZagospodarowanieTerenu second)
        {
            string description = App.Strings.StringDecoder.Text276();
            string firstId = first?.IdIIP?.LokalnyId;
            string secondId = second?.IdIIP?.LokalnyId;
            foreach (var change in global::Cadastre.RelationQueries.CompareBdot500Objects((GMLLib2.BDOT500.OT_ObiektBDOT500)first, (GMLLib2.BDOT500.OT_ObiektBDOT500)second))
                yield return new ReferenceRecord()
                {
                    Name = firstId,
                    ShortName = secondId,
                    Description = description,
                    Note = change.Note,
                    Reference = change.Reference,
                    Key = change.Key,
                    Payload = first,
                    Tag = second
                };
            // Unlike the other two methods, Geometria is passed here without a Geometry2 cast, so
            // the CompareValues overload is chosen by its declared type.
            foreach (var change in global::Cadastre.RelationQueries.CompareValues(first?.Geometria, second?.Geometria))
                yield return new ReferenceRecord()
                {
                    Name = firstId,
                    ShortName = secondId,
                    Description = description,
                    Note = App.Strings.StringDecoder.Text68(),
                    Reference = change.Reference,
                    Key = change.Key,
                    Payload = first,
                    Tag = second
                };
            // Differences in RodzajObiektu close the sequence and are labelled with the Text260
            // note.
            foreach (var change in global::Cadastre.RelationQueries.CompareValues((System.Enum)first?.RodzajObiektu, (System.Enum)second?.RodzajObiektu))
                yield return new ReferenceRecord()
                {
                    Name = firstId,
                    ShortName = secondId,
                    Description = description,
                    Note = App.Strings.StringDecoder.Text260(),
                    Reference = change.Reference,
                    Key = change.Key,
                    Payload = first,
                    Tag = second
                };
        }
    }
}
