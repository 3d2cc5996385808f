/*
 * Compares two ownership-share objects, and separately two graphical presentations, attribute by
 * attribute, turning each difference reported by the helper comparers into a ReferenceRecord. Both
 * methods are lazy iterators that walk a fixed attribute order, one foreach per attribute. Every
 * record carries the identifiers of both sides, a per-method description, an attribute label and
 * the two compared objects. Either argument may be null: null-conditional access means these
 * methods themselves never dereference a missing object and just pass nulls on to the comparers. A
 * consumer that stops enumerating early never reaches the later attributes.
 */
using System.Collections;
using System.Collections.Generic;
using App.Strings;
using GMLLib2.EGiB;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        // <summary>
        // Porównuje atrybuty dwóch udziałów we władaniu.
        // </summary>
        public static IEnumerable<ReferenceRecord> DiffOwnershipShares(EGB_UdzialWeWladaniu a1, EGB_UdzialWeWladaniu a2)
        {
            // Because the method uses yield return, this and all following lines run only once the
            // caller starts enumerating, not when DiffOwnershipShares is called. The description
            // text is fetched once and shared by every record of this comparison.
            var tozsamoscObiektu = StringDecoder.Text204();
            // The identifier comes from the local id inside IdIIP. If the share, its IdIIP or the
            // id is missing, the value is null and the record simply carries a null Name or
            // ShortName.
            var idObiektuA = a1?.IdIIP?.LokalnyId;
            var idObiektuB = a2?.IdIIP?.LokalnyId;

            //1. TozsamoscObiektu
            foreach (var atrybut in DiffObjects(a1, a2))
            {
                // For the identity comparison the Note comes from DiffObjects itself rather than
                // from a fixed label, so it carries whatever detail that helper reports. Name
                // holds side A's id and ShortName side B's id. Payload and Tag keep the original
                // objects so a consumer can reach the full data of each side.
                yield return new ReferenceRecord
                {
                    Name = idObiektuA,
                    ShortName = idObiektuB,
                    Description = tozsamoscObiektu,
                    Note = atrybut.Note,
                    Reference = atrybut.Reference,
                    Key = atrybut.Key,
                    Payload = a1,
                    Tag = a2,
                };
            }

            //2. RodzajWladania
            foreach (var atrybut in CompareValues(a1?.RodzajWladania, a2?.RodzajWladania))
            {
                // From here on each section replaces the helper's Note with a fixed label for the
                // attribute being compared, keeping only Reference and Key from the helper's
                // result.
                yield return new ReferenceRecord
                {
                    Name = idObiektuA,
                    ShortName = idObiektuB,
                    Description = tozsamoscObiektu,
                    Note = StringDecoder.Text205(),
                    Reference = atrybut.Reference,
                    Key = atrybut.Key,
                    Payload = a1,
                    Tag = a2,
                };
            }

            //3. LicznikUdzialu
            foreach (var atrybut in CompareValues(a1?.LicznikUlamkaOkreslajacegoWartoscUdzialu, a2?.LicznikUlamkaOkreslajacegoWartoscUdzialu))
            {
                // No fraction arithmetic is done here. Numerator and denominator go to
                // CompareValues separately, so whether 1/2 versus 2/4 counts as a change depends
                // only on how it compares 1 with 2 and 2 with 4.
                yield return new ReferenceRecord
                {
                    Name = idObiektuA,
                    ShortName = idObiektuB,
                    Description = tozsamoscObiektu,
                    Note = StringDecoder.Text198(),
                    Reference = atrybut.Reference,
                    Key = atrybut.Key,
                    Payload = a1,
                    Tag = a2,
                };
            }

            //4. MianownikUdzialu
            foreach (var atrybut in CompareValues(a1?.MianownikUlamkaOkreslajacegoWartoscUdzialu, a2?.MianownikUlamkaOkreslajacegoWartoscUdzialu))
            {
                yield return new ReferenceRecord
                {
                    Name = idObiektuA,
                    ShortName = idObiektuB,
                    Description = tozsamoscObiektu,
                    Note = StringDecoder.Text199(),
                    Reference = atrybut.Reference,
                    Key = atrybut.Key,
                    Payload = a1,
                    Tag = a2,
                };
            }

            //5. DataWejsciaDoWladania
            foreach (var atrybut in CompareValues(a1?.DataWejsciaWPosiadanie, a2?.DataWejsciaWPosiadanie))
            {
                // The entry-into-possession dates are passed through unchanged, and a null on
                // either side is left for CompareValues to handle.
                yield return new ReferenceRecord
                {
                    Name = idObiektuA,
                    ShortName = idObiektuB,
                    Description = tozsamoscObiektu,
                    Note = StringDecoder.Text206(),
                    Reference = atrybut.Reference,
                    Key = atrybut.Key,
                    Payload = a1,
                    Tag = a2,
                };
            }

            //6. PodmiotUdzialu
            foreach (var atrybut in CompareValues(a1?.PodmiotUdzialuWeWladaniu, a2?.PodmiotUdzialuWeWladaniu))
            {
                // For the share's subject, the fixed label is prefixed to the helper's own Note,
                // so nested detail from comparing the referenced subject is kept. string.Concat
                // treats a null Note as empty, which leaves just the label.
                yield return new ReferenceRecord
                {
                    Name = idObiektuA,
                    ShortName = idObiektuB,
                    Description = tozsamoscObiektu,
                    Note = string.Concat(StringDecoder.Text207(), atrybut.Note),
                    Reference = atrybut.Reference,
                    Key = atrybut.Key,
                    Payload = a1,
                    Tag = a2,
                };
            }

            //7. PrzedmiotUdzialu
            foreach (var atrybut in CompareValues(a1?.PrzedmiotUdzialuWladania, a2?.PrzedmiotUdzialuWladania))
            {
                // The object of the share gets the same prefixing as the subject, so its nested
                // Note is kept behind the label.
                yield return new ReferenceRecord
                {
                    Name = idObiektuA,
                    ShortName = idObiektuB,
                    Description = tozsamoscObiektu,
                    Note = string.Concat(StringDecoder.Text208(), atrybut.Note),
                    Reference = atrybut.Reference,
                    Key = atrybut.Key,
                    Payload = a1,
                    Tag = a2,
                };
            }
        }
        

        // <summary>
        // Porównuje atrybuty dwóch prezentacji graficznych.
        // </summary>
        public static IEnumerable<ReferenceRecord> DiffPresentations(PrezentacjaGraficzna a1, PrezentacjaGraficzna a2)
        {
            // Presentations use their own description text and, unlike shares, identify themselves
            // by GmlId.
            var tozsamoscObiektu = StringDecoder.Text209();
            var idObiektuA = a1?.GmlId;
            var idObiektuB = a2?.GmlId;

            //1. KodObiektu
            foreach (var atrybut in CompareValues(a1?.KodObiektu, a2?.KodObiektu))
            {
                // Records here follow the same layout as in DiffOwnershipShares: both ids, the
                // shared description, a fixed attribute label, and the two presentations in
                // Payload and Tag.
                yield return new ReferenceRecord
                {
                    Name = idObiektuA,
                    ShortName = idObiektuB,
                    Description = tozsamoscObiektu,
                    Note = StringDecoder.Text210(),
                    Reference = atrybut.Reference,
                    Key = atrybut.Key,
                    Payload = a1,
                    Tag = a2,
                };
            }

            //2. Geometria
            foreach (var atrybut in CompareValues(a1?.Geometria, a2?.Geometria))
            {
                // Geometry goes through the same generic CompareValues call as the scalar
                // attributes.
                yield return new ReferenceRecord
                {
                    Name = idObiektuA,
                    ShortName = idObiektuB,
                    Description = tozsamoscObiektu,
                    Note = StringDecoder.Text68(),
                    Reference = atrybut.Reference,
                    Key = atrybut.Key,
                    Payload = a1,
                    Tag = a2,
                };
            }

            //3. KatObrotu
            foreach (var atrybut in CompareValues(a1?.KatObrotu, a2?.KatObrotu))
            {
                // Rotation angle and scaling parameter each get their own label and are reported
                // independently of each other.
                yield return new ReferenceRecord
                {
                    Name = idObiektuA,
                    ShortName = idObiektuB,
                    Description = tozsamoscObiektu,
                    Note = StringDecoder.Text211(),
                    Reference = atrybut.Reference,
                    Key = atrybut.Key,
                    Payload = a1,
                    Tag = a2,
                };
            }

            //4. ParametrPrzeskalowania
            foreach (var atrybut in CompareValues(a1?.ParametrPrzeskalowania, a2?.ParametrPrzeskalowania))
            {
                yield return new ReferenceRecord
                {
                    Name = idObiektuA,
                    ShortName = idObiektuB,
                    Description = tozsamoscObiektu,
                    Note = StringDecoder.Text212(),
                    Reference = atrybut.Reference,
                    Key = atrybut.Key,
                    Payload = a1,
                    Tag = a2,
                };
            }

            //5. Etykieta
            foreach (var atrybut in DiffLabels(a1?.Etykieta, a2?.Etykieta))
            {
                // Labels are compared by DiffLabels rather than CompareValues, but only its
                // Reference and Key are kept. Its Note is replaced by the fixed label, unlike the
                // subject and object sections of shares.
                yield return new ReferenceRecord
                {
                    Name = idObiektuA,
                    ShortName = idObiektuB,
                    Description = tozsamoscObiektu,
                    Note = StringDecoder.Text213(),
                    Reference = atrybut.Reference,
                    Key = atrybut.Key,
                    Payload = a1,
                    Tag = a2,
                };
            }

            //6. ObiektPrzedstawiany
            foreach (var atrybut in CompareValues(a1?.ObiektPrzedstawiany, a2?.ObiektPrzedstawiany))
            {
                // The represented object is the last section, so its differences always come after
                // all other attributes of the same pair.
                yield return new ReferenceRecord
                {
                    Name = idObiektuA,
                    ShortName = idObiektuB,
                    Description = tozsamoscObiektu,
                    Note = StringDecoder.Text5(),
                    Reference = atrybut.Reference,
                    Key = atrybut.Key,
                    Payload = a1,
                    Tag = a2,
                };
            }
        }
    }
}
