/*
 * Builds a lazily produced list of ReferenceRecord rows that describe how two objects of the same
 * model type differ. Each method first passes on whatever DiffObjects reports for the pair. It
 * then walks a fixed list of fields, calling CompareValues on each pair of field values and
 * stamping every item it yields with a Note label fixed for that field. All rows from one call
 * share one Description label and carry both local ids and both source objects, so a consumer can
 * trace any row back to the pair it came from.
 */
namespace Cadastre
{
    using System.Collections.Generic;
    using GMLLib2.EGiB;

    public static partial class RelationQueries
    {
        /// <summary>
        /// This is an iterator, so nothing runs, not even the label lookup, until the caller
        /// enumerates the result, and each new enumeration repeats all comparisons. Either argument
        /// may be null, and the ?. chains then pass null ids and null field values on instead of
        /// throwing here.
        /// </summary>
        static IEnumerable<ReferenceRecord> DiffDistricts(EGB_ObrebEwidencyjny OE1, EGB_ObrebEwidencyjny OE2)
        {
            // Read once per enumeration and shared as Description by every row this call yields,
            // so all rows from one pair carry the same label.
            var q = App.Strings.StringDecoder.Text80();
            // Name gets the first object's local id and ShortName the second's; either is null
            // when the object, its IdIIP or the id itself is missing.
            string id1 = OE1?.IdIIP?.LokalnyId;
            string id2 = OE2?.IdIIP?.LokalnyId;
            // Object-level differences come first and keep their own Note, while the field loops
            // below replace Note with a label chosen per field.
            foreach (var x in RelationQueries.DiffObjects(OE1, OE2))
            {
                // Payload holds the first object and Tag the second, matching the orientation of
                // Name and ShortName.
                yield return new ReferenceRecord()
                {
                    Name = id1,
                    ShortName = id2,
                    Description = q,
                    Note = x.Note,
                    Reference = x.Reference,
                    Key = x.Key,
                    Payload = OE1,
                    Tag = OE2
                };
            }

            // Only Reference and Key of each compared item are kept. The loop order fixes the row
            // order: geometry, then IdObrebu, NazwaWlasna, boundary points and LokalizacjaObrebu.
            foreach (var x in RelationQueries.CompareValues(OE1?.Geometria, OE2?.Geometria))
            {
                yield return new ReferenceRecord()
                {
                    Name = id1,
                    ShortName = id2,
                    Description = q,
                    Note = App.Strings.StringDecoder.Text68(),
                    Reference = x.Reference,
                    Key = x.Key,
                    Payload = OE1,
                    Tag = OE2
                };
            }

            foreach (var x in RelationQueries.CompareValues(OE1?.IdObrebu, OE2?.IdObrebu))
            {
                yield return new ReferenceRecord()
                {
                    Name = id1,
                    ShortName = id2,
                    Description = q,
                    Note = App.Strings.StringDecoder.Text81(),
                    Reference = x.Reference,
                    Key = x.Key,
                    Payload = OE1,
                    Tag = OE2
                };
            }
            
            foreach (var x in RelationQueries.CompareValues(OE1?.NazwaWlasna, OE2?.NazwaWlasna))
            {
                yield return new ReferenceRecord()
                {
                    Name = id1,
                    ShortName = id2,
                    Description = q,
                    Note = App.Strings.StringDecoder.Text78(),
                    Reference = x.Reference,
                    Key = x.Key,
                    Payload = OE1,
                    Tag = OE2
                };
            }

            // Boundary points are a list of references, compared as a whole list.
            foreach (var x in RelationQueries.CompareValues(OE1?.PunktGranicyObrebu, OE2?.PunktGranicyObrebu))
            {
                yield return new ReferenceRecord()
                {
                    Name = id1,
                    ShortName = id2,
                    Description = q,
                    Note = App.Strings.StringDecoder.Text82(),
                    Reference = x.Reference,
                    Key = x.Key,
                    Payload = OE1,
                    Tag = OE2
                };
            }

            // Last field checked; if neither DiffObjects nor any CompareValues call yields an
            // item, the caller gets an empty sequence rather than null.
            foreach (var x in RelationQueries.CompareValues(OE1?.LokalizacjaObrebu, OE2?.LokalizacjaObrebu))
            {
                yield return new ReferenceRecord()
                {
                    Name = id1,
                    ShortName = id2,
                    Description = q,
                    Note = App.Strings.StringDecoder.Text83(),
                    Reference = x.Reference,
                    Key = x.Key,
                    Payload = OE1,
                    Tag = OE2
                };
            }
        }

        /// <summary>
        /// Same pattern as DiffDistricts, applied to land-use contours: one record per difference,
        /// tagged with both local ids and both objects.
        /// </summary>
        static IEnumerable<ReferenceRecord> DiffLandUseContours(EGB_KonturUzytkuGruntowego KU1, EGB_KonturUzytkuGruntowego KU2)
        {
            // Plays the same role as in DiffDistricts, but uses its own Description label for
            // contour rows, read once per enumeration.
            var q = App.Strings.StringDecoder.Text84();
            // Null whenever the contour, its IdIIP or the id is missing, as for districts.
            string id1 = KU1?.IdIIP?.LokalnyId;
            string id2 = KU2?.IdIIP?.LokalnyId;
            // Object-level items keep their Note here too. Field rows follow in the order
            // geometry, IdUzytku, OFU, LokalizacjaUzytku.
            foreach (var x in RelationQueries.DiffObjects(KU1, KU2))
            {
                yield return new ReferenceRecord()
                {
                    Name = id1,
                    ShortName = id2,
                    Description = q,
                    Note = x.Note,
                    Reference = x.Reference,
                    Key = x.Key,
                    Payload = KU1,
                    Tag = KU2
                };
            }

            foreach (var x in RelationQueries.CompareValues(KU1?.Geometria, KU2?.Geometria))
            {
                // Geometry differences reuse the same Note label as in DiffDistricts, so geometry
                // changes read alike for both object kinds.
                yield return new ReferenceRecord()
                {
                    Name = id1,
                    ShortName = id2,
                    Description = q,
                    Note = App.Strings.StringDecoder.Text68(),
                    Reference = x.Reference,
                    Key = x.Key,
                    Payload = KU1,
                    Tag = KU2
                };
            }

            // Each item CompareValues reports for the id field becomes one row labelled by Text85.
            foreach (var x in RelationQueries.CompareValues(KU1?.IdUzytku, KU2?.IdUzytku))
            {
                yield return new ReferenceRecord()
                {
                    Name = id1,
                    ShortName = id2,
                    Description = q,
                    Note = App.Strings.StringDecoder.Text85(),
                    Reference = x.Reference,
                    Key = x.Key,
                    Payload = KU1,
                    Tag = KU2
                };
            }

            foreach (var x in RelationQueries.CompareValues(KU1?.OFU, KU2?.OFU))
            {
                yield return new ReferenceRecord()
                {
                    Name = id1,
                    ShortName = id2,
                    Description = q,
                    Note = App.Strings.StringDecoder.Text31(),
                    Reference = x.Reference,
                    Key = x.Key,
                    Payload = KU1,
                    Tag = KU2
                };
            }

            // Final check, so location differences always appear after every other difference for
            // the same pair.
            foreach (var x in RelationQueries.CompareValues(KU1?.LokalizacjaUzytku, KU2?.LokalizacjaUzytku))
            {
                yield return new ReferenceRecord()
                {
                    Name = id1,
                    ShortName = id2,
                    Description = q,
                    Note = App.Strings.StringDecoder.Text86(),
                    Reference = x.Reference,
                    Key = x.Key,
                    Payload = KU1,
                    Tag = KU2
                };
            }
        }
    }
}
