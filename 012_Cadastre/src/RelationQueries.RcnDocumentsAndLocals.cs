/*
 * Compares two cadastral document records, or two premises records, field by field and turns each
 * result of CompareValues or DiffAreas into a ReferenceRecord. Both methods are lazy iterators, so
 * no comparison runs until the caller enumerates, and each new enumeration runs them all again.
 * Records come out in the fixed order of the loops. Every record carries both GML ids, a label
 * shared by the whole method, a label for the field, and both source objects.
 */
using System.Collections.Generic;
using GMLLib2.GML;
using System.Xml.XPath;
using GMLLib2.RCN;
using App.Strings;

namespace Cadastre {
    public static partial class RelationQueries {
        #region Porównywanie danych dokumentów pomiędzy 2 obiektami klasy RCN_Dokument

        /// <summary>
        /// Either argument may be null, because every access uses the null-conditional operator;
        /// the GML id and fields of a missing side then become null before they reach
        /// CompareValues. The fields are compared in this order: designation, preparation date,
        /// creator.
        /// </summary>
        public static IEnumerable<ReferenceRecord> DiffDocuments(this RCN_Dokument dokument1, RCN_Dokument dokument2) {
            // Fetched once per enumeration and put in Description of every record from this
            // method. Only Note tells the three fields apart.
            var typ_referencji = StringDecoder.Text279();
            // Name always holds the first argument's id and ShortName the second's, so swapping
            // the arguments swaps the two fields in every record.
            var gmlid1         = dokument1?.GmlId;
            var gmlid2         = dokument2?.GmlId;
            foreach (var wynik in global::Cadastre.RelationQueries.CompareValues( dokument1?.OznaczenieDokumentu,  dokument2?.OznaczenieDokumentu)) {
                // Reference and Key are copied from the comparer's result. Payload and Tag keep
                // the compared objects themselves, so a consumer can reach the full records behind
                // a difference.
                yield return new ReferenceRecord { Name = gmlid1, ShortName = gmlid2, Description = typ_referencji, Note = StringDecoder.Text280(), Reference = wynik.Reference, Key = wynik.Key, Payload = dokument1, Tag = dokument2 };
            }

            foreach (var wynik in global::Cadastre.RelationQueries.CompareValues( dokument1?.DataSporzadzeniaDokumentu,  dokument2?.DataSporzadzeniaDokumentu)) {
                yield return new ReferenceRecord { Name = gmlid1, ShortName = gmlid2, Description = typ_referencji, Note = StringDecoder.Text281(), Reference = wynik.Reference, Key = wynik.Key, Payload = dokument1, Tag = dokument2 };
            }
            
            foreach (var wynik in global::Cadastre.RelationQueries.CompareValues( dokument1?.TworcaDokumentu,  dokument2?.TworcaDokumentu)) {
                yield return new ReferenceRecord { Name = gmlid1, ShortName = gmlid2, Description = typ_referencji, Note = StringDecoder.Text282(), Reference = wynik.Reference, Key = wynik.Key, Payload = dokument1, Tag = dokument2 };
            }
        }

        #endregion
        #region Porównywanie danych lokali pomiędzy 2 obiektami klasy RCN_Lokal

        /// <summary>
        /// Follows the same pattern as DiffDocuments over eleven premises fields. Nine go through
        /// CompareValues and two through DiffAreas, and they are yielded in the order written. A
        /// null premises object passes null for every field.
        /// </summary>
        public static IEnumerable<ReferenceRecord> DiffLocals(this RCN_Lokal lokal1, RCN_Lokal lokal2) {
            // The label is shared by all eleven field loops. The Note of each loop names its
            // field.
            var typ_referencji = StringDecoder.Text283();
            var gmlid1         = lokal1?.GmlId;
            var gmlid2         = lokal2?.GmlId;
            // Each loop yields as many records as its comparer returns for that field, so one
            // field may add several records or none.
            foreach (var wynik in global::Cadastre.RelationQueries.CompareValues( lokal1?.IdLokalu,  lokal2?.IdLokalu)) {
                yield return new ReferenceRecord { Name = gmlid1, ShortName = gmlid2, Description = typ_referencji, Note = StringDecoder.Text153(), Reference = wynik.Reference, Key = wynik.Key, Payload = lokal1, Tag = lokal2 };
            }
            
            foreach (var wynik in global::Cadastre.RelationQueries.CompareValues( lokal1?.Georeferencja,  lokal2?.Georeferencja)) {
                yield return new ReferenceRecord { Name = gmlid1, ShortName = gmlid2, Description = typ_referencji, Note = StringDecoder.Text284(), Reference = wynik.Reference, Key = wynik.Key, Payload = lokal1, Tag = lokal2 };
            }
            
            foreach (var wynik in global::Cadastre.RelationQueries.CompareValues( lokal1?.FunkcjaLokalu,  lokal2?.FunkcjaLokalu)) {
                yield return new ReferenceRecord { Name = gmlid1, ShortName = gmlid2, Description = typ_referencji, Note = StringDecoder.Text285(), Reference = wynik.Reference, Key = wynik.Key, Payload = lokal1, Tag = lokal2 };
            }
            
            foreach (var wynik in global::Cadastre.RelationQueries.CompareValues( lokal1?.LiczbaIzb,  lokal2?.LiczbaIzb)) {
                yield return new ReferenceRecord { Name = gmlid1, ShortName = gmlid2, Description = typ_referencji, Note = StringDecoder.Text286(), Reference = wynik.Reference, Key = wynik.Key, Payload = lokal1, Tag = lokal2 };
            }
            
            foreach (var wynik in global::Cadastre.RelationQueries.CompareValues( lokal1?.NrKondygnacji,  lokal2?.NrKondygnacji)) {
                yield return new ReferenceRecord { Name = gmlid1, ShortName = gmlid2, Description = typ_referencji, Note = StringDecoder.Text159(), Reference = wynik.Reference, Key = wynik.Key, Payload = lokal1, Tag = lokal2 };
            }
            
            // Both usable-area fields of a premises go through DiffAreas rather than
            // CompareValues.
            foreach (var wynik in global::Cadastre.RelationQueries.DiffAreas( lokal1?.PowUzytkowaLokalu,  lokal2?.PowUzytkowaLokalu)) {
                yield return new ReferenceRecord { Name = gmlid1, ShortName = gmlid2, Description = typ_referencji, Note = StringDecoder.Text287(), Reference = wynik.Reference, Key = wynik.Key, Payload = lokal1, Tag = lokal2 };
            }
            
            foreach (var wynik in global::Cadastre.RelationQueries.DiffAreas( lokal1?.PowUzytkowaPomieszczenPrzynal,  lokal2?.PowUzytkowaPomieszczenPrzynal)) {
                yield return new ReferenceRecord { Name = gmlid1, ShortName = gmlid2, Description = typ_referencji, Note = StringDecoder.Text288(), Reference = wynik.Reference, Key = wynik.Key, Payload = lokal1, Tag = lokal2 };
            }
            
            // The gross price and the VAT amount are compared with CompareValues, not with the
            // area routine used just above.
            foreach (var wynik in global::Cadastre.RelationQueries.CompareValues( lokal1?.CenaLokaluBrutto,  lokal2?.CenaLokaluBrutto)) {
                yield return new ReferenceRecord { Name = gmlid1, ShortName = gmlid2, Description = typ_referencji, Note = StringDecoder.Text289(), Reference = wynik.Reference, Key = wynik.Key, Payload = lokal1, Tag = lokal2 };
            }
            
            foreach (var wynik in global::Cadastre.RelationQueries.CompareValues( lokal1?.KwotaPodatkuVAT,  lokal2?.KwotaPodatkuVAT)) {
                yield return new ReferenceRecord { Name = gmlid1, ShortName = gmlid2, Description = typ_referencji, Note = StringDecoder.Text290(), Reference = wynik.Reference, Key = wynik.Key, Payload = lokal1, Tag = lokal2 };
            }
            
            foreach (var wynik in global::Cadastre.RelationQueries.CompareValues( lokal1?.DodatkoweInformacje,  lokal2?.DodatkoweInformacje)) {
                yield return new ReferenceRecord { Name = gmlid1, ShortName = gmlid2, Description = typ_referencji, Note = StringDecoder.Text75(), Reference = wynik.Reference, Key = wynik.Key, Payload = lokal1, Tag = lokal2 };
            }
            
            // The building address is the last field compared. After this loop the iterator ends.
            foreach (var wynik in global::Cadastre.RelationQueries.CompareValues( lokal1?.AdresBudynkuZLokalem,  lokal2?.AdresBudynkuZLokalem)) {
                yield return new ReferenceRecord { Name = gmlid1, ShortName = gmlid2, Description = typ_referencji, Note = StringDecoder.Text291(), Reference = wynik.Reference, Key = wynik.Key, Payload = lokal1, Tag = lokal2 };
            }
        }

        #endregion
    }
}
