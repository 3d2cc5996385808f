/*
 * Turns parsed GML feature objects from several data models into delimited text records for
 * export, one string per object. Each domain overload builds its record by calling the scalar
 * overloads on its properties and joining the results with the separator from
 * LookupTable.GetText004(). Overloads for derived types first call the overload for their base
 * type through a cast, so inherited fields always come before type-specific ones. Text goes
 * through Format(string), which wraps it in the marker from GetText002 and escapes inner markers,
 * while absent nullable numbers, booleans and dates come back as null and end up as empty pieces.
 * ExportAll is the entry point and runs four group exports in a fixed order.
 */
using App.Text;
using GMLLib2;
using GMLLib2.EGiB;
using GMLLib2.GML;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using H = App.Geometry.NumericValue;
using P = App.Geometry.PrecisionValue;
using V = App.Geometry.IGmlReferenceable;
using x = App.Geometry.Geometry2;

namespace Bdot.Shapefile
{
    public static partial class ValueFormatter
    {
        private const string FieldSeparator = ";";
        /// <summary>
        /// Booleans map to two fixed texts from LookupTable: false to GetText000 and true to
        /// GetText001. The result does not pass through Format(string), so it carries no wrapping
        /// markers.
        /// </summary>
        private static string Format(bool value)
        {
            if (!value) {
                return LookupTable.GetText000();
            }
            return LookupTable.GetText001();
        }
        /// <summary>
        /// Uses the same mapping as the bool overload, except that a missing value returns null.
        /// The callers' string concatenation turns that null into an empty piece between
        /// separators.
        /// </summary>
        private static string Format(bool? value)
        {
            if (!value.HasValue) {
                return null;
            }
            if (!value.Value) {
                return LookupTable.GetText000();
            }
            return LookupTable.GetText001();
        }
        /// <summary>
        /// int and double use parameterless ToString, so the digits, the sign and, for doubles, the
        /// decimal separator follow the current culture of the thread running the export.
        /// </summary>
        private static string Format(int value)
        {
            return value.ToString();
        }
        private static string Format(double value)
        {
            return value.ToString();
        }
        /// <summary>
        /// Nullable numbers return null when absent. Otherwise the value prints the same way as in
        /// the non-nullable overloads, so 12 and (int?)12 give the same text.
        /// </summary>
        private static string Format(int? value)
        {
            if (!value.HasValue) {
                return null;
            }
            return value.GetValueOrDefault().ToString();
        }
        private static string Format(double? value)
        {
            if (!value.HasValue) {
                return null;
            }
            return value.GetValueOrDefault().ToString();
        }
        /// <summary>
        /// Wraps text in the marker from GetText002 on both ends, after replacing every marker
        /// inside the text with GetText003, so a reader can tell where the field ends. With marker
        /// M and replacement R, "aMb" becomes "M" + "aRb" + "M". A null string does not return
        /// null: value?.Replace yields null, concatenation treats it as empty, and the result is
        /// two adjacent markers. Missing text is therefore an empty wrapped field, while a missing
        /// nullable number is an empty unwrapped piece.
        /// </summary>
        private static string Format(string value)
        {
            return LookupTable.GetText002() + value?.Replace(LookupTable.GetText002(), LookupTable.GetText003()) + LookupTable.GetText002();
        }
        /// <summary>
        /// Flattens a sequence into one wrapped field. The items are joined with the field
        /// separator first and the whole join is wrapped once, so those separators sit inside the
        /// markers and do not split the record. The sequence itself must not be null; null items
        /// join as empty text.
        /// </summary>
        private static string Format(IEnumerable<string> values)
        {
            return Format(string.Join (LookupTable.GetText004(), values));
        }
        /// <summary>
        /// Null gives null in both modes. With useCustomFormat false, the date prints through the
        /// culture-dependent default ToString. With true, it uses the format string from
        /// GetText005, which callers ask for by passing true.
        /// </summary>
        private static string Format(DateTime? value, bool useCustomFormat = false)
        {
            if (!useCustomFormat) {
                if (!value.HasValue) {
                    return null;
                }
                return value.GetValueOrDefault().ToString();
            }
            if (!value.HasValue) {
                return null;
            }
            return value.GetValueOrDefault().ToString(LookupTable.GetText005());
        }
        /// <summary>
        /// Emits two pieces for a quantity: first the bare Value, unwrapped, then a separator and
        /// the Uom as a wrapped string. A null quantity still produces both pieces: an empty one,
        /// then an empty wrapped unit. The field count is therefore the same whether or not the
        /// quantity is present.
        /// </summary>
        private static string Format(H value)
        {
            return (value?.Value?.ToString()) + LookupTable.GetText004() + Format(value?.Uom?.ToString());
        }
        /// <summary>
        /// Keeps only the element's InnerXml, wrapped as text. The element's own tag and attributes
        /// are dropped, and a null element gives an empty wrapped field.
        /// </summary>
        private static string Format(System.Xml.XmlElement value)
        {
            return Format(value?.InnerXml);
        }
        /// <summary>
        /// Joins the InnerXml of every element with the separator and wraps the join once, so any
        /// number of elements fills a single field. The sequence and each element in it must be
        /// non-null, because the lambda reads InnerXml directly.
        /// </summary>
        private static string Format(IEnumerable<System.Xml.XmlElement> values)
        {
            return Format(string.Join (LookupTable.GetText004(), values.Select(element => element.InnerXml)));
        }
        /// <summary>
        /// Writes a reference as the Href of its XLink, wrapped as text. A missing reference or
        /// XLink gives an empty wrapped field. The generic constraints only require both type
        /// arguments to be V.
        /// </summary>
        private static string Format<TOwner, TTarget>(Reference<TOwner, TTarget> value) where TOwner : V where TTarget : V
        {
            return Format(value?.XLink?.Href);
        }
        /// <summary>
        /// Writes geometry as the text returned by ToWkt, wrapped so that separators inside it
        /// cannot split the record. A null geometry gives an empty wrapped field.
        /// </summary>
        private static string Format(x value)
        {
            return Format(value?.ToWkt());
        }
        /// <summary>
        /// Joins the ToWkt text of every geometry with the separator and wraps the result once.
        /// Null geometries become empty segments, so two nulls and one geometry still give three
        /// segments inside the field.
        /// </summary>
        private static string Format(IEnumerable<x> values)
        {
            return Format(string.Join (LookupTable.GetText004(), values.Select(geometry => geometry?.ToWkt())));
        }
        /// <summary>
        /// Writes one Klasouzytek entry as three wrapped pieces for OFU, OZU and OZK, followed by
        /// Powierzchnia through the H overload, which adds value and unit as two more pieces. OFU,
        /// OZU and OZK are read with ?. and may be absent, but value itself must be non-null. The
        /// explicit cast to H selects the quantity overload.
        /// </summary>
        private static string Format(EGB_Klasouzytek value)
        {
            return Format(value.OFU?.ToString()) + LookupTable.GetText004() + Format(value.OZU?.ToString()) + LookupTable.GetText004() + Format(value.OZK?.ToString()) + LookupTable.GetText004() + Format((H)value.Powierzchnia);
        }
        /// <summary>
        /// The collection form does not reuse the single-item overload. Each entry is rendered by
        /// SelectLandUseClassFields as labelled text, the entries are joined with the separator,
        /// and the whole join is wrapped once, so all entries share one field.
        /// </summary>
        private static string Format(IEnumerable<EGB_Klasouzytek> values)
        {
            return Format(string.Join (LookupTable.GetText004(), values.Select(item => SelectLandUseClassFields(item))));
        }
        /// <summary>
        /// Produces two pieces: the wrapped geometry, then one wrapped string in which
        /// Justyfikacja, KatObrotu, Odnosnik, ParametrPrzeskalowania, Tekst and NazwaAtrybutu are
        /// joined by the separator. These six values are joined before Format(string) runs, so
        /// their separators sit inside the markers and the compound counts as a single field. Any
        /// marker already present in Tekst is escaped.
        /// </summary>
        private static string Format(Etykieta value)
        {
            return Format((x)value.Geometria) + LookupTable.GetText004() + Format(value.Justyfikacja.ToString() + LookupTable.GetText004() + value.KatObrotu.ToString() + LookupTable.GetText004() + value.Odnosnik?.ToString() + LookupTable.GetText004() + value.ParametrPrzeskalowania.ToString() + LookupTable.GetText004() + value.Tekst + LookupTable.GetText004() + value.NazwaAtrybutu);
        }
        /// <summary>
        /// Renders each label with SelectLabelText and joins the results with the separator, with
        /// no outer wrap. Unlike the other collection overloads, the list therefore adds one
        /// wrapped top-level piece per label instead of one field in total. An empty list adds a
        /// single empty piece.
        /// </summary>
        private static string Format(IEnumerable<Etykieta> values)
        {
            return string.Join (LookupTable.GetText004(), values.Select(label => SelectLabelText(label)));
        }
        /// <summary>
        /// Uses the same two-piece layout as the EGiB label overload, limited to Justyfikacja,
        /// KatObrotu, Odnosnik and ParametrPrzeskalowania. The compound string ends with a
        /// separator after ParametrPrzeskalowania, so its last segment inside the markers is empty.
        /// </summary>
        private static string Format(GMLLib2.GESUT.Etykieta value)
        {
            return Format((x)value.Geometria) + LookupTable.GetText004() + Format(value.Justyfikacja.ToString() + LookupTable.GetText004() + value.KatObrotu.ToString() + LookupTable.GetText004() + value.Odnosnik?.ToString() + LookupTable.GetText004() + value.ParametrPrzeskalowania.ToString() + LookupTable.GetText004());
        }
        /// <summary>
        /// Joined like the EGiB label list: one wrapped piece per label and no wrap around the
        /// whole list.
        /// </summary>
        private static string Format(IEnumerable<GMLLib2.GESUT.Etykieta> values)
        {
            return string.Join (LookupTable.GetText004(), values.Select(label => SelectLabelText(label)));
        }
        /// <summary>
        /// Follows the GESUT label layout but reads Justification and Reference. It also ends the
        /// compound string with a trailing separator.
        /// </summary>
        private static string Format(GMLLib2.BDOT500.Etykieta value)
        {
            return Format((x)value.Geometria) + LookupTable.GetText004() + Format(value.Justification.ToString() + LookupTable.GetText004() + value.KatObrotu.ToString() + LookupTable.GetText004() + value.Reference?.ToString() + LookupTable.GetText004() + value.ParametrPrzeskalowania.ToString() + LookupTable.GetText004());
        }
        private static string Format(IEnumerable<GMLLib2.BDOT500.Etykieta> values)
        {
            return string.Join (LookupTable.GetText004(), values.Select(label => SelectLabelText(label)));
        }
        /// <summary>
        /// Builds labelled text for one Klasouzytek entry. The five strings GetString704 to
        /// GetString708 are interleaved before OFU, OZU, OZK, the area value and the area unit.
        /// Nothing here is wrapped or escaped; the collection overload wraps the joined list.
        /// </summary>
        private static string SelectLandUseClassFields(EGB_Klasouzytek item)
        {
            P area = item.Powierzchnia;
            // The area is converted to H twice, once for Value and once for Uom. A null area is
            // checked first, which leaves both slots empty.
            return LookupTable.GetString704() + item.OFU?.ToString() + LookupTable.GetString705() + item.OZU?.ToString() + LookupTable.GetString706() + item.OZK?.ToString() + LookupTable.GetString707() + (area == null ? null : ((H)area).Value?.ToString()) + LookupTable.GetString708() + (area == null ? null : ((H)area).Uom?.ToString());
        }
        /// <summary>
        /// Fills the composite template from GetString709 with seven arguments. The first three are
        /// already formatted by their own overloads: the geometry, Justyfikacja and KatObrotu. The
        /// last four are raw objects: Odnosnik, ParametrPrzeskalowania, Tekst and NazwaAtrybutu.
        /// The filled text is wrapped again, so markers added by the inner calls are replaced with
        /// GetText003: a geometry that came back as M…M appears as R…R inside the outer markers.
        /// string.Format throws FormatException if the template refers to an index above 6.
        /// </summary>
        private static string SelectLabelText(Etykieta label)
        {
            return Format(string.Format(LookupTable.GetString709(), new object[] { Format((x)label.Geometria), Format(label.Justyfikacja), Format(label.KatObrotu), label.Odnosnik, label.ParametrPrzeskalowania, label.Tekst, label.NazwaAtrybutu }));
        }
        /// <summary>
        /// Follows the same scheme with the GetString710 template and five arguments, indices 0 to
        /// 4. The raw Odnosnik and ParametrPrzeskalowania are converted by string.Format itself,
        /// and a null argument becomes empty text.
        /// </summary>
        private static string SelectLabelText(GMLLib2.GESUT.Etykieta label)
        {
            return Format(string.Format(LookupTable.GetString710(), new object[] { Format((x)label.Geometria), Format(label.Justyfikacja), Format(label.KatObrotu), label.Odnosnik, label.ParametrPrzeskalowania }));
        }
        /// <summary>
        /// Uses GetString710, the same template as the GESUT overload, so both label kinds share
        /// one layout. Justification and Reference take the places of Justyfikacja and Odnosnik.
        /// </summary>
        private static string SelectLabelText(GMLLib2.BDOT500.Etykieta label)
        {
            return Format(string.Format(LookupTable.GetString710(), new object[] { Format((x)label.Geometria), Format(label.Justification), Format(label.KatObrotu), label.Reference, label.ParametrPrzeskalowania }));
        }
        /// <summary>
        /// Forms the leading block for every EGiB record built on EGB_OgolnyObiekt, made of twelve
        /// calls. They cover GmlId, the three IdIIP parts, StartObiekt, StartWersjaObiekt,
        /// KoniecWersjaObiekt, KoniecObiekt, Dokument2, OperatTechniczny2 and the two Podstawa
        /// values. IdIIP is read with ?., so a missing identifier still yields its three pieces and
        /// later columns stay aligned. The derived overloads below reach this method through an
        /// explicit cast.
        /// </summary>
        private static string Format(EGB_OgolnyObiekt value)
        {
            return Format(value.GmlId) + LookupTable.GetText004() + Format(value.IdIIP?.PrzestrzenNazw) + LookupTable.GetText004() + Format(value.IdIIP?.LokalnyId) + LookupTable.GetText004() + Format(value.IdIIP?.WersjaId) + LookupTable.GetText004() + Format(value.StartObiekt) + LookupTable.GetText004() + Format(value.StartWersjaObiekt) + LookupTable.GetText004() + Format(value.KoniecWersjaObiekt) + LookupTable.GetText004() + Format(value.KoniecObiekt) + LookupTable.GetText004() + Format(value.Dokument2) + LookupTable.GetText004() + Format(value.OperatTechniczny2) + LookupTable.GetText004() + Format(value.PodstawaUtworzeniaWersjiObiektu) + LookupTable.GetText004() + Format(value.PodstawaUsunieciaObiektu);
        }
        /// <summary>
        /// Does not build on EGB_OgolnyObiekt; it writes its own identifier block with only
        /// StartObiekt and KoniecObiekt. It passes true for DataPrzyjeciaDoPZGIK and
        /// DataSporzadzenia, so both use the fixed GetText005 pattern.
        /// </summary>
        private static string Format(EGB_OperatTechniczny value)
        {
            return Format(value.GmlId) + LookupTable.GetText004() + Format(value.IdIIP?.PrzestrzenNazw) + LookupTable.GetText004() + Format(value.IdIIP?.LokalnyId) + LookupTable.GetText004() + Format(value.IdIIP?.WersjaId) + LookupTable.GetText004() + Format(value.StartObiekt) + LookupTable.GetText004() + Format(value.KoniecObiekt) + LookupTable.GetText004() + Format(value.DataPrzyjeciaDoPZGIK, true) + LookupTable.GetText004() + Format(value.DataSporzadzenia, true) + LookupTable.GetText004() + Format(value.IdentyfikatorOperatuWgPZGIK) + LookupTable.GetText004() + Format(value.NazwaTworcy) + LookupTable.GetText004() + Format(value.OpisOperatu) + LookupTable.GetText004() + Format(value.ZasobSieciowy);
        }
        /// <summary>
        /// Uses the same identifier block as EGB_OperatTechniczny, and only DataDokumentu gets the
        /// fixed date pattern. RodzajDokumentu is cast to int?, so it is written as a bare number,
        /// or as an empty piece when the cast gives null.
        /// </summary>
        private static string Format(EGB_Dokument value)
        {
            return Format(value.GmlId) + LookupTable.GetText004() + Format(value.IdIIP?.PrzestrzenNazw) + LookupTable.GetText004() + Format(value.IdIIP?.LokalnyId) + LookupTable.GetText004() + Format(value.IdIIP?.WersjaId) + LookupTable.GetText004() + Format(value.StartObiekt) + LookupTable.GetText004() + Format(value.KoniecObiekt) + LookupTable.GetText004() + Format(value.Tytul) + LookupTable.GetText004() + Format(value.DataDokumentu, true) + LookupTable.GetText004() + Format(value.NazwaTworcyDokumentu) + LookupTable.GetText004() + Format(value.OpisDokumentu) + LookupTable.GetText004() + Format((int?)value.RodzajDokumentu) + LookupTable.GetText004() + Format(value.SygnaturaDokumentu) + LookupTable.GetText004() + Format(value.OznKancelaryjneDokumentu) + LookupTable.GetText004() + Format(value.ZasobSieciowy) + LookupTable.GetText004() + Format(value.ZalacznikDokumentu);
        }
        /// <summary>
        /// Follows the identifier block with the change values. No call here passes the
        /// custom-format flag.
        /// </summary>
        private static string Format(EGB_Zmiana value)
        {
            return Format(value.GmlId) + LookupTable.GetText004() + Format(value.IdIIP?.PrzestrzenNazw) + LookupTable.GetText004() + Format(value.IdIIP?.LokalnyId) + LookupTable.GetText004() + Format(value.IdIIP?.WersjaId) + LookupTable.GetText004() + Format(value.StartObiekt) + LookupTable.GetText004() + Format(value.KoniecObiekt) + LookupTable.GetText004() + Format(value.DataAkceptacjiZmiany) + LookupTable.GetText004() + Format(value.DataPrzyjeciaZgloszeniaZmiany) + LookupTable.GetText004() + Format(value.NrZmiany) + LookupTable.GetText004() + Format(value.OpisZmiany) + LookupTable.GetText004() + Format(value.Dokument1) + LookupTable.GetText004() + Format(value.OperatTechniczny1);
        }
        /// <summary>
        /// The cast to EGB_OgolnyObiekt is what selects the shared overload. Overloads are chosen
        /// from the static type, so Format(value) here would call this same method again and never
        /// return. After the twelve shared calls come the geometry and point values.
        /// SposobPozyskania, SpelnienieWarunkowDokl and RodzajStabilizacji are cast to int? so they
        /// are written as numbers.
        /// </summary>
        private static string Format(EGB_PunktGraniczny value)
        {
            return Format((EGB_OgolnyObiekt)value) + LookupTable.GetText004() + Format((x)value.Geometria) + LookupTable.GetText004() + Format(value.IdPunktu) + LookupTable.GetText004() + Format((int?)value.SposobPozyskania) + LookupTable.GetText004() + Format((int?)value.SpelnienieWarunkowDokl) + LookupTable.GetText004() + Format((int?)value.RodzajStabilizacji) + LookupTable.GetText004() + Format(value.OznWMaterialeZrodlowym) + LookupTable.GetText004() + Format(value.NumerOperatuTechnicznego) + LookupTable.GetText004() + Format(value.DodatkoweInformacje);
        }
        /// <summary>
        /// Writes the shared block, then Geometria, IdJednostkiEwid, NazwaWlasna and
        /// PunktGranicyJednEwid. The concatenation order fixes the column order, so reordering it
        /// shifts every later column in the output.
        /// </summary>
        private static string Format(EGB_JednostkaEwidencyjna value)
        {
            return Format((EGB_OgolnyObiekt)value) + LookupTable.GetText004() + Format((x)value.Geometria) + LookupTable.GetText004() + Format(value.IdJednostkiEwid) + LookupTable.GetText004() + Format(value.NazwaWlasna) + LookupTable.GetText004() + Format(value.PunktGranicyJednEwid);
        }
        /// <summary>
        /// Has the same shape as the EGB_JednostkaEwidencyjna overload, with one more trailing
        /// value, LokalizacjaObrebu.
        /// </summary>
        private static string Format(EGB_ObrebEwidencyjny value)
        {
            return Format((EGB_OgolnyObiekt)value) + LookupTable.GetText004() + Format((x)value.Geometria) + LookupTable.GetText004() + Format(value.IdObrebu) + LookupTable.GetText004() + Format(value.NazwaWlasna) + LookupTable.GetText004() + Format(value.PunktGranicyObrebu) + LookupTable.GetText004() + Format(value.LokalizacjaObrebu);
        }
        /// <summary>
        /// OFU is turned into text with ToString before wrapping, so its string form is written
        /// rather than a number. A missing OFU gives an empty wrapped field.
        /// </summary>
        private static string Format(EGB_KonturUzytkuGruntowego value)
        {
            return Format((EGB_OgolnyObiekt)value) + LookupTable.GetText004() + Format((x)value.Geometria) + LookupTable.GetText004() + Format(value.IdUzytku) + LookupTable.GetText004() + Format(value.OFU?.ToString()) + LookupTable.GetText004() + Format(value.LokalizacjaUzytku);
        }
        /// <summary>
        /// OZU and OZK follow the same ToString-then-wrap rule as OFU in the
        /// EGB_KonturUzytkuGruntowego overload.
        /// </summary>
        private static string Format(EGB_KonturKlasyfikacyjny value)
        {
            return Format((EGB_OgolnyObiekt)value) + LookupTable.GetText004() + Format((x)value.Geometria) + LookupTable.GetText004() + Format(value.IdKonturu) + LookupTable.GetText004() + Format(value.OZU?.ToString()) + LookupTable.GetText004() + Format(value.OZK?.ToString()) + LookupTable.GetText004() + Format(value.LokalizacjaKonturu);
        }
        /// <summary>
        /// GrupaRejestrowa is cast to int? and written as a bare number. No geometry is written for
        /// this record.
        /// </summary>
        private static string Format(EGB_JednostkaRejestrowaGruntow value)
        {
            return Format((EGB_OgolnyObiekt)value) + LookupTable.GetText004() + Format(value.IdJednostkiRejestrowej) + LookupTable.GetText004() + Format((int?)value.GrupaRejestrowa) + LookupTable.GetText004() + Format(value.LokalizacjaJRG);
        }
        /// <summary>
        /// Adds JRGZwiazanaZJRB between GrupaRejestrowa and LokalizacjaJRB, so from that point the
        /// columns differ from the EGB_JednostkaRejestrowaGruntow layout.
        /// </summary>
        private static string Format(EGB_JednostkaRejestrowaBudynkow value)
        {
            return Format((EGB_OgolnyObiekt)value) + LookupTable.GetText004() + Format(value.IdJednostkiRejestrowej) + LookupTable.GetText004() + Format((int?)value.GrupaRejestrowa) + LookupTable.GetText004() + Format(value.JRGZwiazanaZJRB) + LookupTable.GetText004() + Format(value.LokalizacjaJRB);
        }
        /// <summary>
        /// LicznikUdzialuWNieruchomWspolnej and MianownikUdzialuWNieruchomWspolnej are written as
        /// two separate pieces, in that order, ahead of GrupaRejestrowa.
        /// </summary>
        private static string Format(EGB_JednostkaRejestrowaLokali value)
        {
            return Format((EGB_OgolnyObiekt)value) + LookupTable.GetText004() + Format(value.IdJednostkiRejestrowej) + LookupTable.GetText004() + Format(value.LicznikUdzialuWNieruchomWspolnej) + LookupTable.GetText004() + Format(value.MianownikUdzialuWNieruchomWspolnej) + LookupTable.GetText004() + Format((int?)value.GrupaRejestrowa) + LookupTable.GetText004() + Format(value.JRGZwiazanaZJRL) + LookupTable.GetText004() + Format(value.CzescWspolnaDlaLokalu) + LookupTable.GetText004() + Format(value.LokalizacjaJRL);
        }
        /// <summary>
        /// Writes six pieces after the shared block, in the order Kraj, Miejscowosc, KodPocztowy,
        /// Ulica, NumerPorzadkowy, NumerLokalu. No geometry is written.
        /// </summary>
        private static string Format(EGB_AdresPodmiotu value)
        {
            return Format((EGB_OgolnyObiekt)value) + LookupTable.GetText004() + Format(value.Kraj) + LookupTable.GetText004() + Format(value.Miejscowosc) + LookupTable.GetText004() + Format(value.KodPocztowy) + LookupTable.GetText004() + Format(value.Ulica) + LookupTable.GetText004() + Format(value.NumerPorzadkowy) + LookupTable.GetText004() + Format(value.NumerLokalu);
        }
        /// <summary>
        /// Places the geometry last, after NumerLokalu, whereas several other records put it right
        /// after the shared block.
        /// </summary>
        private static string Format(EGB_AdresNieruchomosci value)
        {
            return Format((EGB_OgolnyObiekt)value) + LookupTable.GetText004() + Format(value.NazwaMiejscowosci) + LookupTable.GetText004() + Format(value.IdMiejscowosci) + LookupTable.GetText004() + Format(value.NazwaUlicy) + LookupTable.GetText004() + Format(value.IdNazwyUlicy) + LookupTable.GetText004() + Format(value.NumerPorzadkowy) + LookupTable.GetText004() + Format(value.NumerLokalu) + LookupTable.GetText004() + Format((x)value.Geometria);
        }
        /// <summary>
        /// Writes IdDzialki before the geometry. PoleEwidencyjne is cast to H, so it adds value and
        /// unit as two pieces, and DokladnoscReprezentacjiPola is cast to int? for a bare number.
        /// </summary>
        private static string Format(EGB_DzialkaEwidencyjna value)
        {
            return Format((EGB_OgolnyObiekt)value) + LookupTable.GetText004() + Format(value.IdDzialki) + LookupTable.GetText004() + Format((x)value.Geometria) + LookupTable.GetText004() + Format(value.DokumentWlasnosci) + LookupTable.GetText004() + Format(value.NumerKW) + LookupTable.GetText004() + Format((H)value.PoleEwidencyjne) + LookupTable.GetText004() + Format((int?)value.DokladnoscReprezentacjiPola) + LookupTable.GetText004() + Format(value.Klasouzytek) + LookupTable.GetText004() + Format(value.DodatkoweInformacje) + LookupTable.GetText004() + Format(value.JRG2) + LookupTable.GetText004() + Format(value.AdresDzialki) + LookupTable.GetText004() + Format(value.PunktGranicyDzialki) + LookupTable.GetText004() + Format(value.LokalizacjaDzialki);
        }
        /// <summary>
        /// Casts four areas to H, so each adds two pieces, value then unit. RodzajWgKST is
        /// converted with ToString before wrapping. IdBudynku comes before the geometry, as in the
        /// EGB_DzialkaEwidencyjna overload.
        /// </summary>
        private static string Format(EGB_Budynek value)
        {
            return Format((EGB_OgolnyObiekt)value) + LookupTable.GetText004() + Format(value.IdBudynku) + LookupTable.GetText004() + Format((x)value.Geometria) + LookupTable.GetText004() + Format(value.RodzajWgKST?.ToString()) + LookupTable.GetText004() + Format(value.LiczbaKondygnacjiNadziemnych) + LookupTable.GetText004() + Format(value.LiczbaKondygnacjiPodziemnych) + LookupTable.GetText004() + Format((H)value.PowZabudowy) + LookupTable.GetText004() + Format((H)value.LacznaPowUzytkowaLokaliWyodrebnionych) + LookupTable.GetText004() + Format((H)value.LacznaPowUzytkowaLokaliNiewyodrebnionych) + LookupTable.GetText004() + Format((H)value.LacznaPowUzytkowaPomieszczenPrzynaleznych) + LookupTable.GetText004() + Format(value.DokumentWlasnosci) + LookupTable.GetText004() + Format(value.NumerKW) + LookupTable.GetText004() + Format(value.DodatkoweInformacje) + LookupTable.GetText004() + Format(value.DzialkaZabudowana) + LookupTable.GetText004() + Format(value.AdresBudynku) + LookupTable.GetText004() + Format(value.JRBdlaBudynku);
        }
        /// <summary>
        /// RodzajBloku is written through ToString. OznaczenieBloku, NumerNajwyzszejKondygnacji,
        /// NumerNajnizszejKondygnacji and BudynekZBlokiemBud follow in that order.
        /// </summary>
        private static string Format(EGB_BlokBudynku value)
        {
            return Format((EGB_OgolnyObiekt)value) + LookupTable.GetText004() + Format((x)value.Geometria) + LookupTable.GetText004() + Format(value.RodzajBloku?.ToString()) + LookupTable.GetText004() + Format(value.OznaczenieBloku) + LookupTable.GetText004() + Format(value.NumerNajwyzszejKondygnacji) + LookupTable.GetText004() + Format(value.NumerNajnizszejKondygnacji) + LookupTable.GetText004() + Format(value.BudynekZBlokiemBud);
        }
        /// <summary>
        /// Writes two geometries, Geometria and then PoliliniaKierunkowa, each cast to x so both go
        /// through ToWkt.
        /// </summary>
        private static string Format(EGB_ObiektTrwaleZwiazanyZBudynkiem value)
        {
            return Format((EGB_OgolnyObiekt)value) + LookupTable.GetText004() + Format((x)value.Geometria) + LookupTable.GetText004() + Format((x)value.PoliliniaKierunkowa) + LookupTable.GetText004() + Format(value.RodzajObiektuZwiazanegoZBudynkiem?.ToString()) + LookupTable.GetText004() + Format(value.BudynekZElementamiZwiazanymi);
        }
        /// <summary>
        /// Writes no geometry. The area is cast to H for two pieces, and IdBudynku is written
        /// before BudynekZPomieszczeniemPrzynaleznym.
        /// </summary>
        private static string Format(EGB_PomieszczeniePrzynalezneDoLokalu value)
        {
            return Format((EGB_OgolnyObiekt)value) + LookupTable.GetText004() + Format((int?)value.RodzajPomieszczeniaPrzynaleznego) + LookupTable.GetText004() + Format((H)value.PowierzchniaPomieszczeniaPrzynaleznego) + LookupTable.GetText004() + Format(value.DodatkoweInformacje) + LookupTable.GetText004() + Format(value.IdBudynku) + LookupTable.GetText004() + Format(value.BudynekZPomieszczeniemPrzynaleznym);
        }
        /// <summary>
        /// Makes fourteen calls after the shared block. RodzajLokalu is cast to int?, and both
        /// areas are cast to H, so each adds a unit piece after its value.
        /// </summary>
        private static string Format(EGB_LokalSamodzielny value)
        {
            return Format((EGB_OgolnyObiekt)value) + LookupTable.GetText004() + Format(value.IdLokalu) + LookupTable.GetText004() + Format(value.NumerPorzadkowyLokalu) + LookupTable.GetText004() + Format((int?)value.RodzajLokalu) + LookupTable.GetText004() + Format(value.DokumentWlasnosci) + LookupTable.GetText004() + Format(value.NumerKW) + LookupTable.GetText004() + Format((H)value.PowUzytkowaLokalu) + LookupTable.GetText004() + Format(value.LiczbaPomieszczenPrzynaleznych) + LookupTable.GetText004() + Format((H)value.PowPomieszczenPrzynaleznychDoLokalu) + LookupTable.GetText004() + Format(value.NrKondygnacji) + LookupTable.GetText004() + Format(value.DodatkoweInformacje) + LookupTable.GetText004() + Format(value.PomPrzynalezne) + LookupTable.GetText004() + Format(value.JrDlaLokalu) + LookupTable.GetText004() + Format(value.BudynekZWyodrebnionymLokalem) + LookupTable.GetText004() + Format(value.AdresLokalu);
        }
        /// <summary>
        /// Writes the person values after the shared block in a fixed order. Plec and Status are
        /// cast to int? and written as numbers.
        /// </summary>
        private static string Format(EGB_OsobaFizyczna value)
        {
            return Format((EGB_OgolnyObiekt)value) + LookupTable.GetText004() + Format(value.PierwszeImie) + LookupTable.GetText004() + Format(value.PierwszyCzlonNazwiska) + LookupTable.GetText004() + Format(value.DrugiCzlonNazwiska) + LookupTable.GetText004() + Format(value.DrugieImie) + LookupTable.GetText004() + Format(value.ImieOjca) + LookupTable.GetText004() + Format(value.ImieMatki) + LookupTable.GetText004() + Format(value.Pesel) + LookupTable.GetText004() + Format((int?)value.Plec) + LookupTable.GetText004() + Format((int?)value.Status) + LookupTable.GetText004() + Format(value.InformacjaOSmierci) + LookupTable.GetText004() + Format(value.AdresZameldowania) + LookupTable.GetText004() + Format(value.AdresStalegoPobytu);
        }
        /// <summary>
        /// Writes OsobaFizyczna2 and OsobaFizyczna3 through the overloads for their own types, then
        /// Status as a number.
        /// </summary>
        private static string Format(EGB_Malzenstwo value)
        {
            return Format((EGB_OgolnyObiekt)value) + LookupTable.GetText004() + Format(value.OsobaFizyczna2) + LookupTable.GetText004() + Format(value.OsobaFizyczna3) + LookupTable.GetText004() + Format((int?)value.Status);
        }
        /// <summary>
        /// Status is cast to int?, and CzlonekZarzaduWspolnoty and AdresSiedziby follow it.
        /// </summary>
        private static string Format(EGB_Instytucja value)
        {
            return Format((EGB_OgolnyObiekt)value) + LookupTable.GetText004() + Format(value.NazwaPelna) + LookupTable.GetText004() + Format(value.NazwaSkrocona) + LookupTable.GetText004() + Format(value.Regon) + LookupTable.GetText004() + Format((int?)value.Status) + LookupTable.GetText004() + Format(value.CzlonekZarzaduWspolnoty) + LookupTable.GetText004() + Format(value.AdresSiedziby);
        }
        /// <summary>
        /// Starts with the same values as EGB_Instytucja, then writes Instytucja, OsobaFizyczna4,
        /// Malzenstwo3 and AdresSiedziby.
        /// </summary>
        private static string Format(EGB_PodmiotGrupowy value)
        {
            return Format((EGB_OgolnyObiekt)value) + LookupTable.GetText004() + Format(value.NazwaPelna) + LookupTable.GetText004() + Format(value.NazwaSkrocona) + LookupTable.GetText004() + Format(value.Regon) + LookupTable.GetText004() + Format((int?)value.Status) + LookupTable.GetText004() + Format(value.Instytucja) + LookupTable.GetText004() + Format(value.OsobaFizyczna4) + LookupTable.GetText004() + Format(value.Malzenstwo3) + LookupTable.GetText004() + Format(value.AdresSiedziby);
        }
        private static string Format(EGB_WspolnotaGruntowa value)
        {
            return Format((EGB_OgolnyObiekt)value) + LookupTable.GetText004() + Format(value.Nazwa) + LookupTable.GetText004() + Format((int?)value.Status) + LookupTable.GetText004() + Format(value.SpolkaZarzadajaca) + LookupTable.GetText004() + Format(value.PodmiotUprawniony) + LookupTable.GetText004() + Format(value.MalzenstwoUprawnione) + LookupTable.GetText004() + Format(value.OsobaFizycznaUprawniona);
        }
        /// <summary>
        /// RodzajPrawa is cast to int?. LicznikUlamkaOkreslajacegoWartoscUdzialu and
        /// MianownikUlamkaOkreslajacegoWartoscUdzialu are written as separate pieces ahead of the
        /// subject and object values.
        /// </summary>
        private static string Format(EGB_UdzialWeWlasnosci value)
        {
            return Format((EGB_OgolnyObiekt)value) + LookupTable.GetText004() + Format((int?)value.RodzajPrawa) + LookupTable.GetText004() + Format(value.LicznikUlamkaOkreslajacegoWartoscUdzialu) + LookupTable.GetText004() + Format(value.MianownikUlamkaOkreslajacegoWartoscUdzialu) + LookupTable.GetText004() + Format(value.PodmiotUdzialuWlasnosci) + LookupTable.GetText004() + Format(value.PrzedmiotUdzialuWlasnosci) + LookupTable.GetText004() + Format(value.UdzialWNieruchomosciWspolnej);
        }
        /// <summary>
        /// Uses the same layout as the EGB_UdzialWeWlasnosci overload, with RodzajWladania in place
        /// of RodzajPrawa and no UdzialWNieruchomosciWspolnej at the end.
        /// </summary>
        private static string Format(EGB_UdzialWeWladaniu value)
        {
            return Format((EGB_OgolnyObiekt)value) + LookupTable.GetText004() + Format((int?)value.RodzajWladania) + LookupTable.GetText004() + Format(value.LicznikUlamkaOkreslajacegoWartoscUdzialu) + LookupTable.GetText004() + Format(value.MianownikUlamkaOkreslajacegoWartoscUdzialu) + LookupTable.GetText004() + Format(value.PodmiotUdzialuWeWladaniu) + LookupTable.GetText004() + Format(value.PrzedmiotUdzialuWladania);
        }
        /// <summary>
        /// Does not build on EGB_OgolnyObiekt. Geometria, KatObrotu, ParametrPrzeskalowania and
        /// Etykieta are passed without casts, so their property types alone decide which overloads
        /// run.
        /// </summary>
        private static string Format(PrezentacjaGraficzna value)
        {
            return Format(value.GmlId) + LookupTable.GetText004() + Format(value.KodObiektu) + LookupTable.GetText004() + Format(value.Geometria) + LookupTable.GetText004() + Format(value.KatObrotu) + LookupTable.GetText004() + Format(value.ParametrPrzeskalowania) + LookupTable.GetText004() + Format(value.Etykieta) + LookupTable.GetText004() + Format(value.ObiektPrzedstawiany);
        }
        /// <summary>
        /// RCN records start from GmlId rather than a shared block. value must be non-null, because
        /// the following properties are read directly.
        /// </summary>
        private static string Format(GMLLib2.RCN.RCN_Adres value)
        {
            return Format(value?.GmlId) + LookupTable.GetText004() + Format(value.Miejscowosc) + LookupTable.GetText004() + Format(value.Ulica) + LookupTable.GetText004() + Format(value.NumerPorzadkowy);
        }
        /// <summary>
        /// DataSporzadzeniaDokumentu is written with the fixed GetText005 pattern.
        /// </summary>
        private static string Format(GMLLib2.RCN.RCN_Dokument value)
        {
            return Format(value?.GmlId) + LookupTable.GetText004() + Format(value.OznaczenieDokumentu) + LookupTable.GetText004() + Format(value.DataSporzadzeniaDokumentu, true) + LookupTable.GetText004() + Format(value.TworcaDokumentu);
        }
        /// <summary>
        /// Georeferencja is cast to x for ToWkt output and FunkcjaLokalu to int?. Both areas are
        /// cast to H, each adding value and unit.
        /// </summary>
        private static string Format(GMLLib2.RCN.RCN_Lokal value)
        {
            return Format(value?.GmlId) + LookupTable.GetText004() + Format(value.IdLokalu) + LookupTable.GetText004() + Format((x)value.Georeferencja) + LookupTable.GetText004() + Format((int?)value.FunkcjaLokalu) + LookupTable.GetText004() + Format(value.LiczbaIzb) + LookupTable.GetText004() + Format(value.NrKondygnacji) + LookupTable.GetText004() + Format((H)value.PowUzytkowaLokalu) + LookupTable.GetText004() + Format((H)value.PowUzytkowaPomieszczenPrzynal) + LookupTable.GetText004() + Format(value.CenaLokaluBrutto) + LookupTable.GetText004() + Format(value.KwotaPodatkuVAT) + LookupTable.GetText004() + Format(value.DodatkoweInformacje) + LookupTable.GetText004() + Format(value.AdresBudynkuZLokalem);
        }
        /// <summary>
        /// RodzajBudynku is cast to int?, and PowierzchniaUzytkowaBudynku is cast to H for two
        /// pieces.
        /// </summary>
        private static string Format(GMLLib2.RCN.RCN_Budynek value)
        {
            return Format(value?.GmlId) + LookupTable.GetText004() + Format(value.IdBudynku) + LookupTable.GetText004() + Format((x)value.Geometria) + LookupTable.GetText004() + Format((int?)value.RodzajBudynku) + LookupTable.GetText004() + Format((H)value.PowierzchniaUzytkowaBudynku) + LookupTable.GetText004() + Format(value.CenaBudynkuBrutto) + LookupTable.GetText004() + Format(value.KwotaPodatkuVAT) + LookupTable.GetText004() + Format(value.DodatkoweInformacje) + LookupTable.GetText004() + Format(value.AdresBudynku);
        }
        /// <summary>
        /// PrzeznaczenieWMPZP is written through ToString, and PolePowierzchniEwidencyjnej is cast
        /// to H.
        /// </summary>
        private static string Format(GMLLib2.RCN.RCN_Dzialka value)
        {
            return Format(value?.GmlId) + LookupTable.GetText004() + Format(value.IdDzialki) + LookupTable.GetText004() + Format((x)value.Geometria) + LookupTable.GetText004() + Format(value.PrzeznaczenieWMPZP?.ToString()) + LookupTable.GetText004() + Format((H)value.PolePowierzchniEwidencyjnej) + LookupTable.GetText004() + Format(value.CenaDzialkiEwidencyjnejBrutto) + LookupTable.GetText004() + Format(value.KwotaPodatkuVAT) + LookupTable.GetText004() + Format(value.DodatkoweInformacje) + LookupTable.GetText004() + Format(value.AdresDzialki);
        }
        /// <summary>
        /// Writes Dzialka, Budynek and Lokal last through the overloads for their types. If those
        /// are the RCN overloads above, their pieces are inlined here.
        /// </summary>
        private static string Format(GMLLib2.RCN.RCN_Nieruchomosc value)
        {
            return Format(value?.GmlId) + LookupTable.GetText004() + Format((int?)value.RodzajNieruchomosci) + LookupTable.GetText004() + Format((int?)value.RodzajPrawaDoNieruchomosci) + LookupTable.GetText004() + Format(value.UdzialWPrawieDoNieruchomosci) + LookupTable.GetText004() + Format((H)value.PolePowierzchniNieruchomosciGruntowej) + LookupTable.GetText004() + Format(value.Opis) + LookupTable.GetText004() + Format(value.CenaNieruchomosciBrutto) + LookupTable.GetText004() + Format(value.KwotaPodatkuVAT) + LookupTable.GetText004() + Format(value.Dzialka) + LookupTable.GetText004() + Format(value.Budynek) + LookupTable.GetText004() + Format(value.Lokal);
        }
        /// <summary>
        /// Uses IdRCN for the three identifier parts where other models use IdIIP. Four values are
        /// cast to int?, and Nieruchomosc comes last.
        /// </summary>
        private static string Format(GMLLib2.RCN.RCN_Transakcja value)
        {
            return Format(value?.GmlId) + LookupTable.GetText004() + Format(value.IdRCN?.PrzestrzenNazw) + LookupTable.GetText004() + Format(value.IdRCN?.LokalnyId) + LookupTable.GetText004() + Format(value.IdRCN?.WersjaId) + LookupTable.GetText004() + Format(value.OznaczenieTransakcji) + LookupTable.GetText004() + Format((int?)value.RodzajTransakcji) + LookupTable.GetText004() + Format((int?)value.RodzajRynku) + LookupTable.GetText004() + Format((int?)value.StronaSprzedajaca) + LookupTable.GetText004() + Format((int?)value.StronaKupujaca) + LookupTable.GetText004() + Format(value.CenaTransakcjiBrutto) + LookupTable.GetText004() + Format(value.KwotaPodatkuVAT) + LookupTable.GetText004() + Format(value.PodstawaPrawna) + LookupTable.GetText004() + Format(value.Nieruchomosc);
        }
        /// <summary>
        /// Forms the GESUT shared block of eleven calls. Zrodlo is written through ToString and
        /// DataPrzyjeciaDoZasobu uses the fixed date pattern.
        /// </summary>
        private static string Format(GMLLib2.GESUT.GES_OgolnyObiekt value)
        {
            return Format(value.GmlId) + LookupTable.GetText004() + Format(value.IdIIP?.PrzestrzenNazw) + LookupTable.GetText004() + Format(value.IdIIP?.LokalnyId) + LookupTable.GetText004() + Format(value.IdIIP?.WersjaId) + LookupTable.GetText004() + Format(value.StartObiekt) + LookupTable.GetText004() + Format(value.StartWersjaObiekt) + LookupTable.GetText004() + Format(value.KoniecWersjaObiekt) + LookupTable.GetText004() + Format(value.KoniecObiekt) + LookupTable.GetText004() + Format(value.Zrodlo?.ToString()) + LookupTable.GetText004() + Format(value.DataPrzyjeciaDoZasobu, true) + LookupTable.GetText004() + Format(value.NumerOperatu);
        }
        /// <summary>
        /// Adds six values to the GESUT shared block; each GESUT overload below, apart from
        /// GES_Rzedna, reaches the shared block through this one.
        /// </summary>
        private static string Format(GMLLib2.GESUT.GES_ObiektGESUT value)
        {
            return Format((GMLLib2.GESUT.GES_OgolnyObiekt)value) + LookupTable.GetText004() + Format(value.Status?.ToString()) + LookupTable.GetText004() + Format(value.Eksploatacja?.ToString()) + LookupTable.GetText004() + Format(value.Wladajacy) + LookupTable.GetText004() + Format(value.IdBranzowy) + LookupTable.GetText004() + Format(value.InformacjaDodatkowa) + LookupTable.GetText004() + Format(value.RzednaObiektu);
        }
        /// <summary>
        /// A GES_Przewod record is the eleven shared values, the six from GES_ObiektGESUT, then
        /// Geometria, Function and Przebieg.
        /// </summary>
        private static string Format(GMLLib2.GESUT.GES_Przewod value)
        {
            return Format((GMLLib2.GESUT.GES_ObiektGESUT)value) + LookupTable.GetText004() + Format((x)value.Geometria) + LookupTable.GetText004() + Format(value.Function?.ToString()) + LookupTable.GetText004() + Format(value.Przebieg?.ToString());
        }
        /// <summary>
        /// Geometria is passed without a cast, so its property type decides the overload.
        /// KsztaltUrzadzenia is written through ToString.
        /// </summary>
        private static string Format(GMLLib2.GESUT.GES_UrzadzenieZwiazaneZPrzewodami value)
        {
            return Format((GMLLib2.GESUT.GES_ObiektGESUT)value) + LookupTable.GetText004() + Format(value.Geometria) + LookupTable.GetText004() + Format(value.KsztaltUrzadzenia?.ToString());
        }
        /// <summary>
        /// Builds directly on the shared block and skips the GES_ObiektGESUT values. Rzedna,
        /// RzednaGory and RzednaDolu are cast to H, so each gives value and unit.
        /// </summary>
        private static string Format(GMLLib2.GESUT.GES_Rzedna value)
        {
            return Format((GMLLib2.GESUT.GES_OgolnyObiekt)value) + LookupTable.GetText004() + Format((x)value.Geometria) + LookupTable.GetText004() + Format((H)value.Rzedna) + LookupTable.GetText004() + Format((H)value.RzednaGory) + LookupTable.GetText004() + Format((H)value.RzednaDolu);
        }
        /// <summary>
        /// As a worked order: 11 shared calls, 6 from GES_ObiektGESUT and 3 from GES_Przewod, then
        /// TypPrzewodu and Srednica, making 22 calls before counting the extra pieces that compound
        /// values add.
        /// </summary>
        private static string Format(GMLLib2.GESUT.GES_PrzewodCieplowniczy value)
        {
            return Format((GMLLib2.GESUT.GES_Przewod)value) + LookupTable.GetText004() + Format(value.TypPrzewodu?.ToString()) + LookupTable.GetText004() + Format(value.Srednica);
        }
        /// <summary>
        /// Adds only TypPrzewodu; no Srednica is written for this kind.
        /// </summary>
        private static string Format(GMLLib2.GESUT.GES_PrzewodElektroenergetyczny value)
        {
            return Format((GMLLib2.GESUT.GES_Przewod)value) + LookupTable.GetText004() + Format(value.TypPrzewodu?.ToString());
        }
        private static string Format(GMLLib2.GESUT.GES_PrzewodGazowy value)
        {
            return Format((GMLLib2.GESUT.GES_Przewod)value) + LookupTable.GetText004() + Format(value.TypPrzewodu?.ToString()) + LookupTable.GetText004() + Format(value.Srednica);
        }
        /// <summary>
        /// Adds five values: TypPrzewodu, Rodzaj, Srednica, WymiarPoziomy and WymiarPionowy.
        /// </summary>
        private static string Format(GMLLib2.GESUT.GES_PrzewodKanalizacyjny value)
        {
            return Format((GMLLib2.GESUT.GES_Przewod)value) + LookupTable.GetText004() + Format(value.TypPrzewodu?.ToString()) + LookupTable.GetText004() + Format(value.Rodzaj?.ToString()) + LookupTable.GetText004() + Format(value.Srednica) + LookupTable.GetText004() + Format(value.WymiarPoziomy) + LookupTable.GetText004() + Format(value.WymiarPionowy);
        }
        /// <summary>
        /// Adds only Srednica, with no TypPrzewodu.
        /// </summary>
        private static string Format(GMLLib2.GESUT.GES_PrzewodNiezidentyfikowany value)
        {
            return Format((GMLLib2.GESUT.GES_Przewod)value) + LookupTable.GetText004() + Format(value.Srednica);
        }
        private static string Format(GMLLib2.GESUT.GES_PrzewodSpecjalny value)
        {
            return Format((GMLLib2.GESUT.GES_Przewod)value) + LookupTable.GetText004() + Format(value.TypPrzewodu?.ToString()) + LookupTable.GetText004() + Format(value.Srednica);
        }
        /// <summary>
        /// Writes Wiazka in the place where sibling overloads write Srednica.
        /// </summary>
        private static string Format(GMLLib2.GESUT.GES_PrzewodTelekomunikacyjny value)
        {
            return Format((GMLLib2.GESUT.GES_Przewod)value) + LookupTable.GetText004() + Format(value.TypPrzewodu?.ToString()) + LookupTable.GetText004() + Format(value.Wiazka);
        }
        /// <summary>
        /// Reads PipeType where the sibling overloads read TypPrzewodu.
        /// </summary>
        private static string Format(GMLLib2.GESUT.GES_PrzewodWodociagowy value)
        {
            return Format((GMLLib2.GESUT.GES_Przewod)value) + LookupTable.GetText004() + Format(value.PipeType?.ToString()) + LookupTable.GetText004() + Format(value.Srednica);
        }
        /// <summary>
        /// Builds on GES_ObiektGESUT directly rather than on GES_UrzadzenieZwiazaneZPrzewodami. Its
        /// own Geometria comes first, then RodzajUrzadzenia, then KsztaltUrzadzenia.
        /// </summary>
        private static string Format(GMLLib2.GESUT.GES_InneUrzadzeniaTowarzyszace value)
        {
            return Format((GMLLib2.GESUT.GES_ObiektGESUT)value) + LookupTable.GetText004() + Format(value.Geometria) + LookupTable.GetText004() + Format(value.RodzajUrzadzenia?.ToString()) + LookupTable.GetText004() + Format(value.KsztaltUrzadzenia?.ToString());
        }
        /// <summary>
        /// Also builds on GES_ObiektGESUT. It adds Geometria, RodzajUrzadzenia and the three
        /// dimension values Srednica, WymiarPoziomy and WymiarPionowy.
        /// </summary>
        private static string Format(GMLLib2.GESUT.GES_UrzadzeniaTowarzyszczaceLiniowe value)
        {
            return Format((GMLLib2.GESUT.GES_ObiektGESUT)value) + LookupTable.GetText004() + Format(value.Geometria) + LookupTable.GetText004() + Format(value.RodzajUrzadzenia?.ToString()) + LookupTable.GetText004() + Format(value.Srednica) + LookupTable.GetText004() + Format(value.WymiarPoziomy) + LookupTable.GetText004() + Format(value.WymiarPionowy);
        }
        /// <summary>
        /// This overload and the six after it reuse GES_UrzadzenieZwiazaneZPrzewodami and append
        /// RodzajUrzadzenia as text.
        /// </summary>
        private static string Format(GMLLib2.GESUT.GES_UrzadzeniaSiecCieplownicza value)
        {
            return Format((GMLLib2.GESUT.GES_UrzadzenieZwiazaneZPrzewodami)value) + LookupTable.GetText004() + Format(value.RodzajUrzadzenia?.ToString());
        }
        private static string Format(GMLLib2.GESUT.GES_UrzadzeniaSiecElektroenergetyczna value)
        {
            return Format((GMLLib2.GESUT.GES_UrzadzenieZwiazaneZPrzewodami)value) + LookupTable.GetText004() + Format(value.RodzajUrzadzenia?.ToString());
        }
        private static string Format(GMLLib2.GESUT.GES_UrzadzeniaSiecGazowa value)
        {
            return Format((GMLLib2.GESUT.GES_UrzadzenieZwiazaneZPrzewodami)value) + LookupTable.GetText004() + Format(value.RodzajUrzadzenia?.ToString());
        }
        private static string Format(GMLLib2.GESUT.GES_UrzadzeniaSiecKanalizacyjna value)
        {
            return Format((GMLLib2.GESUT.GES_UrzadzenieZwiazaneZPrzewodami)value) + LookupTable.GetText004() + Format(value.RodzajUrzadzenia?.ToString());
        }
        private static string Format(GMLLib2.GESUT.GES_UrzadzeniaSiecTelekomunikacyjna value)
        {
            return Format((GMLLib2.GESUT.GES_UrzadzenieZwiazaneZPrzewodami)value) + LookupTable.GetText004() + Format(value.RodzajUrzadzenia?.ToString());
        }
        private static string Format(GMLLib2.GESUT.GES_UrzadzeniaSiecWodociagowa value)
        {
            return Format((GMLLib2.GESUT.GES_UrzadzenieZwiazaneZPrzewodami)value) + LookupTable.GetText004() + Format(value.RodzajUrzadzenia?.ToString());
        }
        private static string Format(GMLLib2.GESUT.GES_UrzadzeniaTechniczneSieciSpecjalnej value)
        {
            return Format((GMLLib2.GESUT.GES_UrzadzenieZwiazaneZPrzewodami)value) + LookupTable.GetText004() + Format(value.RodzajUrzadzenia?.ToString());
        }
        /// <summary>
        /// Adds nothing beyond the GES_UrzadzenieZwiazaneZPrzewodami values, so this record has one
        /// column fewer than the sibling device overloads.
        /// </summary>
        private static string Format(GMLLib2.GESUT.GES_UrzadzenieNiezidentyfikowane value)
        {
            return Format((GMLLib2.GESUT.GES_UrzadzenieZwiazaneZPrzewodami)value);
        }
        /// <summary>
        /// Writes the same seven calls as the EGiB PrezentacjaGraficzna overload, in the same
        /// order.
        /// </summary>
        private static string Format(GMLLib2.GESUT.PrezentacjaGraficzna value)
        {
            return Format(value.GmlId) + LookupTable.GetText004() + Format(value.KodObiektu) + LookupTable.GetText004() + Format(value.Geometria) + LookupTable.GetText004() + Format(value.KatObrotu) + LookupTable.GetText004() + Format(value.ParametrPrzeskalowania) + LookupTable.GetText004() + Format(value.Etykieta) + LookupTable.GetText004() + Format(value.ObiektPrzedstawiany);
        }
        /// <summary>
        /// Forms the BDOT500 shared block of twelve calls. It includes InformacjaDodatkowa, which
        /// the GESUT model writes in GES_ObiektGESUT instead.
        /// </summary>
        private static string Format(GMLLib2.BDOT500.OT_ObiektBDOT500 value)
        {
            return Format(value.GmlId) + LookupTable.GetText004() + Format(value.IdIIP?.PrzestrzenNazw) + LookupTable.GetText004() + Format(value.IdIIP?.LokalnyId) + LookupTable.GetText004() + Format(value.IdIIP?.WersjaId) + LookupTable.GetText004() + Format(value.StartObiekt) + LookupTable.GetText004() + Format(value.StartWersjaObiekt) + LookupTable.GetText004() + Format(value.KoniecWersjaObiekt) + LookupTable.GetText004() + Format(value.KoniecObiekt) + LookupTable.GetText004() + Format(value.Zrodlo?.ToString()) + LookupTable.GetText004() + Format(value.DataPrzyjeciaDoZasobu, true) + LookupTable.GetText004() + Format(value.InformacjaDodatkowa) + LookupTable.GetText004() + Format(value.NumerOperatu);
        }
        /// <summary>
        /// RodzajRzednej is written as text, then Rzedna is cast to H for value and unit.
        /// </summary>
        private static string Format(GMLLib2.BDOT500.OT_Rzedna value)
        {
            return Format((GMLLib2.BDOT500.OT_ObiektBDOT500)value) + LookupTable.GetText004() + Format((x)value.Geometria) + LookupTable.GetText004() + Format(value.RodzajRzednej?.ToString()) + LookupTable.GetText004() + Format((H)value.Rzedna);
        }
        /// <summary>
        /// RodzajKST and Status are written through ToString, followed by the two storey counts.
        /// </summary>
        private static string Format(GMLLib2.BDOT500.OT_BudynekNiewykazanyWEGIB value)
        {
            return Format((GMLLib2.BDOT500.OT_ObiektBDOT500)value) + LookupTable.GetText004() + Format((x)value.Geometria) + LookupTable.GetText004() + Format(value.RodzajKST?.ToString()) + LookupTable.GetText004() + Format(value.Status?.ToString()) + LookupTable.GetText004() + Format(value.LiczbaKondygnacjiNadziemnych) + LookupTable.GetText004() + Format(value.LiczbaKondygnacjiPodziemnych);
        }
        /// <summary>
        /// Has the same layout as the EGiB EGB_BlokBudynku overload, ending with BlokZBudynkiem.
        /// </summary>
        private static string Format(GMLLib2.BDOT500.OT_BlokBudynku value)
        {
            return Format((GMLLib2.BDOT500.OT_ObiektBDOT500)value) + LookupTable.GetText004() + Format((x)value.Geometria) + LookupTable.GetText004() + Format(value.RodzajBloku?.ToString()) + LookupTable.GetText004() + Format(value.OznaczenieBloku) + LookupTable.GetText004() + Format(value.NumerNajwyzszejKondygnacji) + LookupTable.GetText004() + Format(value.NumerNajnizszejKondygnacji) + LookupTable.GetText004() + Format(value.BlokZBudynkiem);
        }
        /// <summary>
        /// Geometria is passed uncast, while PoliliniaKierunkowa is cast to x.
        /// </summary>
        private static string Format(GMLLib2.BDOT500.OT_ObiektTrwaleZwiazanyZBudynkami value)
        {
            return Format((GMLLib2.BDOT500.OT_ObiektBDOT500)value) + LookupTable.GetText004() + Format(value.Geometria) + LookupTable.GetText004() + Format((x)value.PoliliniaKierunkowa) + LookupTable.GetText004() + Format(value.RodzajObiektu?.ToString()) + LookupTable.GetText004() + Format(value.BudynekZObiektami);
        }
        private static string Format(GMLLib2.BDOT500.OT_Budowle value)
        {
            return Format((GMLLib2.BDOT500.OT_ObiektBDOT500)value) + LookupTable.GetText004() + Format(value.Geometria) + LookupTable.GetText004() + Format((x)value.PoliliniaKierunkowa) + LookupTable.GetText004() + Format(value.RodzajBudowli?.ToString());
        }
        private static string Format(GMLLib2.BDOT500.OT_Komunikacja value)
        {
            // Three values are written through ToString after the two geometries: RodzajObiektu,
            // RodzajNawierzchni and Polozenie.
            return Format((GMLLib2.BDOT500.OT_ObiektBDOT500)value) + LookupTable.GetText004() + Format(value.Geometria) + LookupTable.GetText004() + Format((x)value.PoliliniaKierunkowa) + LookupTable.GetText004() + Format(value.RodzajObiektu?.ToString()) + LookupTable.GetText004() + Format(value.RodzajNawierzchni?.ToString()) + LookupTable.GetText004() + Format(value.Polozenie?.ToString());
        }
        private static string Format(GMLLib2.BDOT500.OT_Ogrodzenia value)
        {
            return Format((GMLLib2.BDOT500.OT_ObiektBDOT500)value) + LookupTable.GetText004() + Format((x)value.Geometria) + LookupTable.GetText004() + Format(value.RodzajOgrodzenia?.ToString());
        }
        private static string Format(GMLLib2.BDOT500.OT_Skarpa value)
        {
            // Writes three geometries, Geometria, PoczatekGorySkarpy and KoniecGorySkarpy, all
            // cast to x, before RodzajSkarpy.
            return Format((GMLLib2.BDOT500.OT_ObiektBDOT500)value) + LookupTable.GetText004() + Format((x)value.Geometria) + LookupTable.GetText004() + Format((x)value.PoczatekGorySkarpy) + LookupTable.GetText004() + Format((x)value.KoniecGorySkarpy) + LookupTable.GetText004() + Format(value.RodzajSkarpy?.ToString());
        }
        private static string Format(GMLLib2.BDOT500.OT_SportIRekreacja value)
        {
            return Format((GMLLib2.BDOT500.OT_ObiektBDOT500)value) + LookupTable.GetText004() + Format(value.Geometria) + LookupTable.GetText004() + Format(value.RodzajObiektu?.ToString());
        }
        private static string Format(GMLLib2.BDOT500.OT_Wody value)
        {
            // Geometria is uncast here, while PoczatekGorySkarpy and KoniecGorySkarpy are cast to
            // x.
            return Format((GMLLib2.BDOT500.OT_ObiektBDOT500)value) + LookupTable.GetText004() + Format(value.Geometria) + LookupTable.GetText004() + Format((x)value.PoczatekGorySkarpy) + LookupTable.GetText004() + Format((x)value.KoniecGorySkarpy) + LookupTable.GetText004() + Format(value.RodzajObiektu?.ToString());
        }
        private static string Format(GMLLib2.BDOT500.OT_ZagospodarowanieTerenu value)
        {
            return Format((GMLLib2.BDOT500.OT_ObiektBDOT500)value) + LookupTable.GetText004() + Format(value.Geometria) + LookupTable.GetText004() + Format(value.RodzajObiektu?.ToString());
        }
        /// <summary>
        /// Passes the same collection, output path, encoding and flag to four group exports, in
        /// order. encoding defaults to null and flag to true, and both are forwarded unchanged. If
        /// one group throws, the later groups do not run, so output from the earlier groups may
        /// exist without the rest.
        /// </summary>
        public static void ExportAll(GMLLib2.GML.FeatureCollection data, string outputPath, Encoding encoding = null, bool flag = true)
        {
            ExportFirstGroup(data, outputPath, encoding, flag);
            ExportSecondGroup(data, outputPath, encoding, flag);
            ExportThirdGroup(data, outputPath, encoding, flag);
            ExportFourthGroup(data, outputPath, encoding, flag);
        }
    }
}
