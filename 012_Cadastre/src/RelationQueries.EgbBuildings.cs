/*
 * Builds a lazily evaluated list of differences between two EGB_Budynek objects. It runs a fixed
 * series of per-attribute comparers and rewraps each record they yield: DiffObjects for the
 * base-object data, CompareValues for single values and DiffAreas for area figures. Each rewrapped
 * record carries both buildings' LokalnyId in Name and ShortName, StringDecoder.Text126() as
 * Description and the two buildings in Payload and Tag, while Reference and Key pass through
 * unchanged. The inner Note is kept, replaced by a per-attribute label, or prefixed with one,
 * depending on the block, and the output order follows the order of the blocks.
 */
using App.Geometry;
using App.Strings;
using GMLLib2.EGiB;
using System;
using System.Collections.Generic;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        /// <summary>
        /// Because the method uses yield return, none of its body runs when it is called;
        /// comparison starts on the first MoveNext of the returned sequence and runs again from the
        /// top on each new enumeration. Either argument may be null: every access goes through ?.,
        /// so a null building passes nulls to each comparer rather than throwing here. The number
        /// of records returned equals the sum of what the inner comparers yield, since each inner
        /// record produces exactly one outer record.
        /// </summary>
        public static IEnumerable<ReferenceRecord> CompareBuildings(this EGB_Budynek first, EGB_Budynek second)
        {
            // Both identifiers are read once per enumeration and reused in every record, so a
            // change to LokalnyId while the sequence is being consumed is not reflected; either
            // one is null if its building, IdIIP or LokalnyId is null.
            string id = first?.IdIIP?.LokalnyId;
            string id2 = second?.IdIIP?.LokalnyId;
            // The cast to EGB_OgolnyObiekt fixes the static type that overload resolution sees, so
            // the base-object comparison is chosen for the shared attributes; the using block
            // disposes the inner enumerator even if the consumer stops enumerating part way
            // through.
            using (IEnumerator<ReferenceRecord> enumerator = DiffObjects((EGB_OgolnyObiekt)first, (EGB_OgolnyObiekt)second).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    // This block is the only one that forwards the inner Note unchanged, so the
                    // base-object comparer's own wording reaches the caller, while Description
                    // still marks the record as belonging to a building.
                    ReferenceRecord wynik = enumerator.Current;
                    yield return new ReferenceRecord
                    {
                        Name = id,
                        ShortName = id2,
                        Description = StringDecoder.Text126(),
                        Note = wynik.Note,
                        Reference = wynik.Reference,
                        Key = wynik.Key,
                        Payload = first,
                        Tag = second
                    };
                }
            }
            // From here on every single-value block discards the inner Note and sets its own
            // label, so a caller can tell the attributes apart only by that label and not by the
            // inner comparer's text.
            using (IEnumerator<ReferenceRecord> enumerator = CompareValues(first?.IdBudynku, second?.IdBudynku).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ReferenceRecord wynik2 = enumerator.Current;
                    yield return new ReferenceRecord
                    {
                        Name = id,
                        ShortName = id2,
                        Description = StringDecoder.Text126(),
                        Note = StringDecoder.Text127(),
                        Reference = wynik2.Reference,
                        Key = wynik2.Key,
                        Payload = first,
                        Tag = second
                    };
                }
            }
            // Geometria is cast to Geometry2 so that the comparer overload for that type is
            // selected; when either building is null the cast receives null.
            using (IEnumerator<ReferenceRecord> enumerator = CompareValues((Geometry2)first?.Geometria, (Geometry2)second?.Geometria).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ReferenceRecord wynik3 = enumerator.Current;
                    yield return new ReferenceRecord
                    {
                        Name = id,
                        ShortName = id2,
                        Description = StringDecoder.Text126(),
                        Note = StringDecoder.Text68(),
                        Reference = wynik3.Reference,
                        Key = wynik3.Key,
                        Payload = first,
                        Tag = second
                    };
                }
            }
            // RodzajWgKST is converted to Enum so that one general enum overload of CompareValues
            // can be used; with a null building the null-conditional result is null and the
            // converted value is null as well.
            using (IEnumerator<ReferenceRecord> enumerator = CompareValues((Enum)first?.RodzajWgKST, (Enum)second?.RodzajWgKST).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ReferenceRecord wynik4 = enumerator.Current;
                    yield return new ReferenceRecord
                    {
                        Name = id,
                        ShortName = id2,
                        Description = StringDecoder.Text126(),
                        Note = StringDecoder.Text128(),
                        Reference = wynik4.Reference,
                        Key = wynik4.Key,
                        Payload = first,
                        Tag = second
                    };
                }
            }
            // The above-ground and below-ground floor counts are compared in separate blocks with
            // separate labels, Text129 and Text130, so a difference in one never hides or merges
            // with the other.
            using (IEnumerator<ReferenceRecord> enumerator = CompareValues(first?.LiczbaKondygnacjiNadziemnych, second?.LiczbaKondygnacjiNadziemnych).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ReferenceRecord wynik5 = enumerator.Current;
                    yield return new ReferenceRecord
                    {
                        Name = id,
                        ShortName = id2,
                        Description = StringDecoder.Text126(),
                        Note = StringDecoder.Text129(),
                        Reference = wynik5.Reference,
                        Key = wynik5.Key,
                        Payload = first,
                        Tag = second
                    };
                }
            }
            // This block follows the same pattern as the above-ground count: a null building
            // yields a null count for that side, which is passed on to CompareValues as it stands.
            using (IEnumerator<ReferenceRecord> enumerator = CompareValues(first?.LiczbaKondygnacjiPodziemnych, second?.LiczbaKondygnacjiPodziemnych).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ReferenceRecord wynik6 = enumerator.Current;
                    yield return new ReferenceRecord
                    {
                        Name = id,
                        ShortName = id2,
                        Description = StringDecoder.Text126(),
                        Note = StringDecoder.Text130(),
                        Reference = wynik6.Reference,
                        Key = wynik6.Key,
                        Payload = first,
                        Tag = second
                    };
                }
            }
            // Each area is cast to NumericValue so that the shared area comparer, which yields its own
            // note, handles all four area attributes the same way.
            using (IEnumerator<ReferenceRecord> enumerator = DiffAreas((NumericValue)first?.PowZabudowy, (NumericValue)second?.PowZabudowy).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ReferenceRecord wynik7 = enumerator.Current;
                    // Unlike the single-value blocks, the area blocks keep the inner Note and put
                    // the attribute label in front of it by plain concatenation. If the label is
                    // "L" and DiffAreas yields "N", the result is "LN", with no separator added
                    // here.
                    yield return new ReferenceRecord
                    {
                        Name = id,
                        ShortName = id2,
                        Description = StringDecoder.Text126(),
                        Note = StringDecoder.Text131() + wynik7.Note,
                        Reference = wynik7.Reference,
                        Key = wynik7.Key,
                        Payload = first,
                        Tag = second
                    };
                }
            }
            // This is the second of four area blocks; each differs from the others only in the
            // attribute read and the label prefixed to the Note (Text131 to Text134), so adding
            // another area means copying a block and choosing a new label.
            using (IEnumerator<ReferenceRecord> enumerator = DiffAreas((NumericValue)first?.LacznaPowUzytkowaLokaliWyodrebnionych, (NumericValue)second?.LacznaPowUzytkowaLokaliWyodrebnionych).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ReferenceRecord wynik8 = enumerator.Current;
                    yield return new ReferenceRecord
                    {
                        Name = id,
                        ShortName = id2,
                        Description = StringDecoder.Text126(),
                        Note = StringDecoder.Text132() + wynik8.Note,
                        Reference = wynik8.Reference,
                        Key = wynik8.Key,
                        Payload = first,
                        Tag = second
                    };
                }
            }
            // Text133 is the prefix for this area, the one for
            // LacznaPowUzytkowaLokaliNiewyodrebnionych, and like the others it is joined directly
            // to whatever Note DiffAreas yields.
            using (IEnumerator<ReferenceRecord> enumerator = DiffAreas((NumericValue)first?.LacznaPowUzytkowaLokaliNiewyodrebnionych, (NumericValue)second?.LacznaPowUzytkowaLokaliNiewyodrebnionych).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ReferenceRecord wynik9 = enumerator.Current;
                    yield return new ReferenceRecord
                    {
                        Name = id,
                        ShortName = id2,
                        Description = StringDecoder.Text126(),
                        Note = StringDecoder.Text133() + wynik9.Note,
                        Reference = wynik9.Reference,
                        Key = wynik9.Key,
                        Payload = first,
                        Tag = second
                    };
                }
            }
            // This is the last area block; after it the method returns to CompareValues blocks
            // whose Note is a fixed label with no text from the inner comparer.
            using (IEnumerator<ReferenceRecord> enumerator = DiffAreas((NumericValue)first?.LacznaPowUzytkowaPomieszczenPrzynaleznych, (NumericValue)second?.LacznaPowUzytkowaPomieszczenPrzynaleznych).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ReferenceRecord wynik10 = enumerator.Current;
                    yield return new ReferenceRecord
                    {
                        Name = id,
                        ShortName = id2,
                        Description = StringDecoder.Text126(),
                        Note = StringDecoder.Text134() + wynik10.Note,
                        Reference = wynik10.Reference,
                        Key = wynik10.Key,
                        Payload = first,
                        Tag = second
                    };
                }
            }
            // DokumentWlasnosci and NumerKW are compared separately and labelled Text117 and
            // Text118, so both can appear in the output for the same pair of buildings.
            using (IEnumerator<ReferenceRecord> enumerator = CompareValues(first?.DokumentWlasnosci, second?.DokumentWlasnosci).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ReferenceRecord wynik11 = enumerator.Current;
                    yield return new ReferenceRecord
                    {
                        Name = id,
                        ShortName = id2,
                        Description = StringDecoder.Text126(),
                        Note = StringDecoder.Text117(),
                        Reference = wynik11.Reference,
                        Key = wynik11.Key,
                        Payload = first,
                        Tag = second
                    };
                }
            }
            // The NumerKW values are passed to CompareValues as read, with no trimming or
            // normalisation in this method.
            using (IEnumerator<ReferenceRecord> enumerator = CompareValues(first?.NumerKW, second?.NumerKW).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ReferenceRecord wynik12 = enumerator.Current;
                    yield return new ReferenceRecord
                    {
                        Name = id,
                        ShortName = id2,
                        Description = StringDecoder.Text126(),
                        Note = StringDecoder.Text118(),
                        Reference = wynik12.Reference,
                        Key = wynik12.Key,
                        Payload = first,
                        Tag = second
                    };
                }
            }
            // DodatkoweInformacje is compared as a whole value; any difference is reported under
            // the single label Text75.
            using (IEnumerator<ReferenceRecord> enumerator = CompareValues(first?.DodatkoweInformacje, second?.DodatkoweInformacje).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ReferenceRecord wynik13 = enumerator.Current;
                    yield return new ReferenceRecord
                    {
                        Name = id,
                        ShortName = id2,
                        Description = StringDecoder.Text126(),
                        Note = StringDecoder.Text75(),
                        Reference = wynik13.Reference,
                        Key = wynik13.Key,
                        Payload = first,
                        Tag = second
                    };
                }
            }
            // DzialkaZabudowana is handed to CompareValues as it stands; which overload applies
            // depends on its declared type.
            using (IEnumerator<ReferenceRecord> enumerator = CompareValues(first?.DzialkaZabudowana, second?.DzialkaZabudowana).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ReferenceRecord wynik14 = enumerator.Current;
                    yield return new ReferenceRecord
                    {
                        Name = id,
                        ShortName = id2,
                        Description = StringDecoder.Text126(),
                        Note = StringDecoder.Text135(),
                        Reference = wynik14.Reference,
                        Key = wynik14.Key,
                        Payload = first,
                        Tag = second
                    };
                }
            }
            // AdresBudynku gets its own label, Text136, and its records follow those for the plot
            // value in the output order.
            using (IEnumerator<ReferenceRecord> enumerator = CompareValues(first?.AdresBudynku, second?.AdresBudynku).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ReferenceRecord wynik15 = enumerator.Current;
                    yield return new ReferenceRecord
                    {
                        Name = id,
                        ShortName = id2,
                        Description = StringDecoder.Text126(),
                        Note = StringDecoder.Text136(),
                        Reference = wynik15.Reference,
                        Key = wynik15.Key,
                        Payload = first,
                        Tag = second
                    };
                }
            }
            // JRBdlaBudynku is the last attribute compared, so its records, if any, always come at
            // the end of the sequence.
            using (IEnumerator<ReferenceRecord> enumerator = CompareValues(first?.JRBdlaBudynku, second?.JRBdlaBudynku).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ReferenceRecord wynik16 = enumerator.Current;
                    yield return new ReferenceRecord
                    {
                        Name = id,
                        ShortName = id2,
                        Description = StringDecoder.Text126(),
                        Note = StringDecoder.Text137(),
                        Reference = wynik16.Reference,
                        Key = wynik16.Key,
                        Payload = first,
                        Tag = second
                    };
                }
            }
        }
    }
}
